/*
 * Holds one set of contact and address fields. Every string starts non-null, so a fresh instance
 * has no null text. Dispose frees nothing.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class Cards : IDisposable
{
	public bool business;
	public String first_name;
	public String last_name;
	public String contact;
	public String address;
	public String email;
	public String phone;
	public String alias;
	public String cell;
	public String fax;
	public String city;
	public String post_code;
	public String country;
	public String note;
	public bool Flag;
	public bool rural;
	public bool show_new_addresses;

	public Cards()
	{
		business = false;
		first_name = "";
		last_name = "";
		contact = "";
		address = "";
		email = "";
		phone = "";
		alias = "";
		cell = "";
		fax = "";
		city = "";
		post_code = "";
		// Country is the only string with a non-empty default.
		country = "New Zealand";
		rural = false;

		note = "";
		Flag = false;
		// The only bool here that defaults to true.
		show_new_addresses = true;
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	protected virtual void Dispose(bool disposing)
	{
	}
}
