/*
 * Holds sale automation switches, scheduler login strings and the daily sale email time, each
 * given a default in the parameterless constructor. Dispose frees nothing.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class AutomationOptions : IDisposable
{
	public bool update_card_address;
	public bool send_shipping_email;
	public bool combine_sales;
	public bool auto_complete_sales;
	public bool auto_complete_trademe_sales;
	public bool auto_complete_trademe_sales_without_sold_listings;

	public bool scheduler_enabled;
	public String scheduler_username;
	public String scheduler_password;

	public bool enable_auction_scheduling;
	public bool enable_automatic_fpo;

	public bool auto_sale_emails_enabled;
	public DateTime auto_sale_email_time;

	public AutomationOptions()
	{
		update_card_address = true;
		send_shipping_email = false;
		combine_sales = true;
		auto_complete_sales = false;
		auto_complete_trademe_sales = false;
		auto_complete_trademe_sales_without_sold_listings = false;

		scheduler_enabled = false;
		// Scheduler credentials start as empty strings, not null.
		scheduler_username = "";
		scheduler_password = "";

		enable_auction_scheduling = true;
		enable_automatic_fpo = true;

		auto_sale_emails_enabled = true;
		// Today's local date at 10:00:00, built from DateTime.Now's year, month and day, so the
		// date part depends on the day the object is created.
		auto_sale_email_time = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 10, 00, 0);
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
