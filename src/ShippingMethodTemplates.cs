/// <summary>
/// Six static arrays, each with six entries and read by a shared index, so the same position in
/// every array describes one shipping method: its label, tracking address pattern, delivered marker
/// text, tracking prefix, web shop search text and field value. An empty string marks a method with
/// no value for that item.
/// </summary>
public class ShippingMethodTemplates
{
    public static string[] label={ "Courier Post","Fastway", "NZ Couriers", "Post Haste","NZ Post Courier", "Post"};
	public static string[] tracking_url={
		"http://www.trackandtrace.courierpost.co.nz/search/<#>",
		"http://www.fastway.co.nz/Magic94Scripts/mgrqispi94.dll?APPNAME=FW&PRGNAME=PodResultNew&ARGUMENTS=TAG,-N6&TAG=<#>", 
		"", 
		"http://www.posthaste.co.nz/servlet/TAndTServlet?page=1&product_code=xxxx& serial_number=<#>&request_id=1",
		"http://www.nzpost.co.nz/tools/tracking?trackid=<#>",""};
	public static string[] delivered_search_term={
		"<span class='status statusGreen'>Delivered</span>",
		"Signature Obtained", 
		"",
		"",
		"Delivery Complete",""};
	public static string[] tracking_prefix={"SA","FA","LH","NE","EP",""};
	public static string[] webshop_search_text={"Courier","","","","","Postage"};
	public static string[] MYOB_field={"Courier","Courier","Courier","Courier","Courier","Post"};
}
