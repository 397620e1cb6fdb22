/*
 * Holds auction window placement, row colours with their on/off flags, trickle feed timing and
 * load and balance switches as public fields with constructor defaults. Dispose only calls an
 * empty virtual Dispose(bool), so an instance owns nothing to free.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

using AuctionManagerResources;


public class AuctionOptions : IDisposable
{
	public int window_top;
	public int window_left;
	public int window_height;
	public int window_width;

	public bool colour_loadingtoday_enabled;
	public bool colour_cannotload_enabled;
	public bool colour_limitedsales_enabled;
	public Color colour_loadingtoday;
	public Color colour_cannotload;
	public Color colour_limitedsales;

	public bool trickle_feed_enabled;
	public int trickle_feed_minutes;

	public bool check_balance;
	public bool update_schedule_if_skipped;

	public int max_free_listing_option;

	public DateTime last_load_time;

	public AuctionOptions()
	{
		// All four placement values start at int.MinValue, which no real size or position takes,
		// so a saved value can be told from an untouched one.
		window_width = int.MinValue;
		window_height = int.MinValue;
		window_left = int.MinValue;
		window_top = int.MinValue;

		colour_loadingtoday_enabled = true;
		colour_cannotload_enabled = true;
		colour_limitedsales_enabled = true;
		colour_loadingtoday = Colour.Green;
		colour_cannotload = Colour.Red;
		colour_limitedsales = Colour.Blue;
		trickle_feed_enabled = false;
		trickle_feed_minutes = 2;

		update_schedule_if_skipped = false;

		max_free_listing_option = 0;

		// Set to the local time at construction rather than a fixed value, so two fresh instances
		// can differ.
		last_load_time = DateTime.Now;
		check_balance = true;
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
