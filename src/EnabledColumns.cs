/*
 * Holds one int for each named area (sales, cards, webshop, tm and others). Each is preset to
 * 0xffffff, which sets the low 24 bits and leaves the top 8 clear.
 */
using System;
using System.Windows.Forms;

using System.Xml.Serialization;

public class EnabledColumns : IDisposable
{
	public int sales;
	public int cards;
	public int emails;

	public int auctions;
	public int stock;

	public int webshop_orders;
	public int webshop_products;
	public int webshop_customers;

	public int tm_current;
	public int tm_sold;
	public int tm_unsold;

	public int listing_answers;

	public EnabledColumns()
	{
		// A field given no value here would start at 0, with no bits set.
		sales = 0xffffff;
		cards = 0xffffff;
		emails = 0xffffff;
		auctions = 0xffffff;
		stock = 0xffffff;
		webshop_orders = 0xffffff;
		webshop_products = 0xffffff;
		webshop_customers = 0xffffff;
		tm_current = 0xffffff;
		tm_sold = 0xffffff;
		tm_unsold = 0xffffff;
		listing_answers = 0xffffff;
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
