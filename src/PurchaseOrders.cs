/*
 * Holds purchase order window placement, seven column widths and two splitter distances. Dispose
 * frees nothing.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

using AuctionManagerResources;


public class PurchaseOrders : IDisposable
{
	public int window_top;
	public int window_left;
	public int window_height;
	public int window_width;

	public int column_width_pn;
	public int column_width_spn;
	public int column_width_desc;
	public int column_width_quantity;
	public int column_width_received;
	public int column_width_price;
	public int column_width_subtotal;

	public int parts_splitter_distance;
	public int notes_splitter_distance;

	public PurchaseOrders()
	{
		// Placement starts at int.MinValue, which no real size or position takes, unlike the
		// widths and splitters, which get usable positive defaults.
		window_width = int.MinValue;
		window_height = int.MinValue;
		window_left = int.MinValue;
		window_top = int.MinValue;

		// The seven widths total 806 (140+120+270+58+58+80+80); quantity and received share 58.
		column_width_pn = 140;
		column_width_spn = 120;
		column_width_desc = 270;
		column_width_quantity = 58;
		column_width_received = 58;
		column_width_price = 80;
		column_width_subtotal = 80;

		parts_splitter_distance = 400;
		notes_splitter_distance = 400;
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
