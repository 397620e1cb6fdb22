/*
 * Holds web shop link settings: a shop type, database login strings, download day counts, update
 * intervals, product window placement, quantity sync timing, order status colours with on/off
 * flags, and admin login strings. Dispose frees nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

using AuctionManagerResources;


public class Webshop : IDisposable
{
	public int type;
	public String oscom_ddb_server;
	public String oscom_ddb_name;
	public String oscom_ddb_username;
	public String oscom_ddb_password;
	public int download_order_days;
	public int download_customer_days;
	public bool auto_update_enabled;
	public int auto_update_interval;
	public DateTime filter_date_from;
	public DateTime filter_date_to;

	public int product_window_width;
	public int product_window_height;
	public int product_window_top;
	public int product_window_left;
	public int product_window_splitter;

	public bool update_quantities;
	public bool update_quantities_daily;
	public int update_quantities_minuterate;
	public DateTime update_quantities_daytime;
	public DateTime update_quantities_lastupdate;

	public bool update_order_status;
	public bool set_sale_status;
	public bool colour_pending_enabled;
	public bool colour_processing_enabled;
	public bool colour_delivered_enabled;
	public Color colour_pending;
	public Color colour_processing;
	public Color colour_delivered;

	public bool slave_local_quantities;
	public String preview_css_filename;

	public String admin_login_url;
	public String admin_username;
	public String admin_password;

	/// <summary>
	/// temp_enabled and temp_name get no value in the constructor, so they start false and null,
	/// unlike the empty strings elsewhere.
	/// </summary>
	public bool temp_enabled;
	public String temp_name;

	public Webshop()
	{
		// type is an int; WebshopType.osCommerce supplies its default.
		type = WebshopType.osCommerce;
		oscom_ddb_server = "";
		oscom_ddb_name = "";
		oscom_ddb_username = "";
		oscom_ddb_password = "";
		download_order_days = 30;
		download_customer_days = 30;
		auto_update_enabled = true;
		auto_update_interval = 60;
		filter_date_to = DateTime.Now;
		// Day 1 of the month six months before filter_date_to, at midnight; month 1 gives month 7
		// of the previous year.
		filter_date_from = new DateTime(filter_date_to.AddMonths(-6).Year, filter_date_to.AddMonths(-6).Month, 1);

		// Unlike the int.MinValue and -1 unset markers used elsewhere, the product window gets
		// real size and position defaults.
		product_window_width = 680;
		product_window_height = 620;
		product_window_top = 80;
		product_window_left = 80;
		product_window_splitter = 250;

		update_quantities = true;
		update_quantities_daily = false;
		update_quantities_minuterate = 30;
		// A constant date at 09:00:00, the same for every instance, unlike
		// update_quantities_lastupdate below, which takes the current time.
		update_quantities_daytime = new DateTime(2008, 1, 1, 9, 0, 0);
		update_quantities_lastupdate = DateTime.Now;

		update_order_status = true;
		set_sale_status = false;
		colour_pending_enabled = true;
		colour_processing_enabled = true;
		colour_delivered_enabled = true;

		colour_pending = Colour.Red;
		colour_processing = Colour.Blue;
		colour_delivered = Colour.Green;

		slave_local_quantities = false;

		preview_css_filename = "";

		admin_login_url = "";
		admin_username = "";
		admin_password = "";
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
