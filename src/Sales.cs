/*
 * Holds sales window settings: main and new-sale window placement, nine column widths, splitters,
 * status colours each paired with an _enabled bool, a date and bit filter, message switches and
 * template file names. Dispose frees nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

using AuctionManagerResources;


public class Sales : IDisposable
{
	public int window_width;
	public int window_height;
	public int window_top;
	public int window_left;

	public int new_sale_window_width;
	public int new_sale_window_height;
	public int new_sale_window_top;
	public int new_sale_window_left;

	public int column_width_pn;
	public int column_width_desc_so;
	public int column_width_reason;
	public int column_width_desc;
	public int column_width_quantity;
	public int column_width_units;
	public int column_width_price;
	public int column_width_discount;
	public int column_width_subtotal;

	public int notes_splitter_distance;
	public int parts_splitter_distance;
	public bool restock_part_quantities;

	public bool colour_pending_enabled;
	public bool colour_funds_enabled;
	public bool colour_shipped_enabled;
	public bool colour_quote_enabled;
	public bool colour_service_order_enabled;
	public Color colour_pending;
	public Color colour_funds;
	public Color colour_shipped;
	public Color colour_quote;
	public Color colour_service_order;

	public DateTime filter_date_from;
	public DateTime filter_date_to;
	public int filter_bits;
	public bool show_buyer_messages;
	public bool add_buyer_messages;

	public String qif_date_format;
	public String invoice_template_filename;
	public String commercial_invoice_template_filename;
	public String packing_list_template_filename;
	public String quotation_template_filename;
	public String service_order_template_filename;

	public int splitter_distance_1;
	public int splitter_distance_2;
	public int splitter_distance_3;

	public Sales()
	{
		// Every placement value for both windows starts at int.MinValue, which no real size or
		// position takes.
		window_left = int.MinValue;
		window_top = int.MinValue;
		window_height = int.MinValue;
		window_width = int.MinValue;

		new_sale_window_left = int.MinValue;
		new_sale_window_top = int.MinValue;
		new_sale_window_height = int.MinValue;
		new_sale_window_width = int.MinValue;

		column_width_pn = 140;
		column_width_desc_so = 350;
		column_width_reason = 100;
		column_width_desc = 250;
		column_width_quantity = 60;
		column_width_units = 40;
		column_width_price = 70;
		column_width_discount = 60;
		column_width_subtotal = 75;

		// These two splitters start at -1 rather than a distance. splitter_distance_1 to 3 are
		// never assigned, so they start at 0.
		notes_splitter_distance = -1;
		parts_splitter_distance = -1;
		restock_part_quantities = true;

		colour_pending_enabled = true;
		colour_funds_enabled = true;
		colour_shipped_enabled = true;
		colour_quote_enabled = true;
		colour_service_order_enabled = true;

		colour_pending = Colour.Red;
		colour_funds = Colour.Blue;
		colour_shipped = Colour.Green;
		colour_quote = Colour.Yellow;
		colour_service_order = Colour.Purple;

		filter_date_to = DateTime.Now;
		// Day 1 of the month six months before filter_date_to, at midnight. Both AddMonths calls
		// read the same stored value, so month 1 gives month 7 of the previous year.
		filter_date_from = new DateTime(filter_date_to.AddMonths(-6).Year, filter_date_to.AddMonths(-6).Month, 1);
		// 0xffff sets the low 16 bits and leaves the high 16 clear.
		filter_bits = 0xffff;
		show_buyer_messages = true;
		add_buyer_messages = true;

		// Template names start empty, not null.
		invoice_template_filename = "";
		commercial_invoice_template_filename = "";
		packing_list_template_filename = "";
		quotation_template_filename = "";
		service_order_template_filename = "";
		// A .NET custom format: dd is the day, MM the month (capital, since mm means minutes) and
		// yy a two-digit year. Each / is replaced by the current culture's date separator.
		qif_date_format = "dd/MM/yy";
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
