/*
 * Holds mail server settings, sender details, an HTML start and end fragment, placement for three
 * windows and a date filter. Dispose frees nothing.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class EmailOptions : IDisposable
{
	public String host;
	public String username;
	public String password;
	public int port;
	public bool enable_ssl;

	public String name;
	public String address;
	public String start;
	public String end;

	public int templates_window_width;
	public int templates_window_height;
	public int templates_window_top;
	public int templates_window_left;
	public int templates_window_splitter;

	public int send_window_width;
	public int send_window_height;
	public int send_window_top;
	public int send_window_left;
	public int send_window_splitter;

	public int preview_window_width;
	public int preview_window_height;
	public int preview_window_top;
	public int preview_window_left;

	public DateTime filter_date_from;
	public DateTime filter_date_to;

	public EmailOptions()
	{
		host = "";
		username = "";
		password = "";
		port = 25;
		enable_ssl = false;

		name = "";
		address = "";
		// allow this to be independently changable
		start = "<style>a {font-family:Verdana; color:#0066FF;} .text {font-family:Verdana; font-size: 12px; color:black}</style><span class=\"text\">";
		// Closes the span that start opens, so the two form a pair and changing only one leaves
		// unbalanced markup.
		end = "<br>\r\nFrom,\r\n  Auction Manager User</span>";

		// The templates window uses int.MinValue as its unset value, while the send and preview
		// windows below use -1.
		templates_window_splitter = int.MinValue;
		templates_window_left = int.MinValue;
		templates_window_top = int.MinValue;
		templates_window_height = int.MinValue;
		templates_window_width = int.MinValue;

		send_window_left = -1;
		send_window_top = -1;
		send_window_height = -1;
		send_window_width = -1;
		send_window_splitter = -1;

		preview_window_left = -1;
		preview_window_top = -1;
		preview_window_height = -1;
		preview_window_width = -1;

		filter_date_to = DateTime.Now;
		// Day 1 of the month six months before filter_date_to, at midnight. Both AddMonths calls
		// use the stored filter_date_to, so for month 3 the result is month 9 of the previous
		// year.
		filter_date_from = new DateTime(filter_date_to.AddMonths(-6).Year, filter_date_to.AddMonths(-6).Month, 1);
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
