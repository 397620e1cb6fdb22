/// <summary>
/// Maps export header names to fixed positions: each static column_labels array lists the header
/// names in the order set by its class's i_ constants, so column_labels[i_title] is 'title' in both
/// classes.
/// </summary>
internal class CurrentCSVColumns
{
    public int[] csv_index;
    /// <summary>
    /// Eighteen entries, and the last three are null with no i_ constant. For example, index 8,
    /// 'bidders_watchers', backs i_watchers, and index 10, 'as_at', backs i_bid_date.
    /// </summary>
    public static string[] column_labels =
		{
			"listing_id", "title", "listing_fees", "promotion_fees", "start_price", "reserve_price",
			"buy_now_price", "end_date", "bidders_watchers", "max_bid_amount", "as_at", 
			"featured", "gallery", "bold", "homepage", null, null, null
		};
	public static int i_number       = 0;
	public static int i_title        = 1;
	public static int i_listing_fees = 2;
	public static int i_promo_fees   = 3;
	public static int i_start        = 4;
	public static int i_reserve      = 5;
	public static int i_buynow       = 6;
	public static int i_date         = 7;
	public static int i_watchers     = 8;
	public static int i_bid          = 9;
	public static int i_bid_date     = 10;
	public static int i_featured     = 11;
	public static int i_gallery      = 12;
	public static int i_bold         = 13;
	public static int i_homepage     = 14;
}

internal class SoldCSVColumns
{
    public int[] csv_index;

    /// <summary>
    /// Fourteen labels, one for each constant from 0 to 13; for example, i_buyer_phone at 9 is
    /// 'buyer_contact_ph'.
    /// </summary>
    public static string[] column_labels =
		{
			"listing_id", "title", "sold_date", "sold_type", "sale_price", "selected_shipping",
			"buyer_name", "buyer_delivery_address", "message_from_buyer", "buyer_contact_ph",
			"buyer_email", "listing_fees", "promotion_fees", "success_fees"
		};
	public static int i_number       =  0;
	public static int i_title        =  1;
	public static int i_date         =  2;
	public static int i_type         =  3;
	public static int i_price        =  4;
	public static int i_shipping     =  5;
	public static int i_name         =  6;
	public static int i_address      =  7;
	public static int i_message      =  8;
	public static int i_buyer_phone  =  9;
	public static int i_email        = 10;
	public static int i_listing_fees = 11;
	public static int i_promo_fees   = 12;
	public static int i_success_fees = 13;
}
