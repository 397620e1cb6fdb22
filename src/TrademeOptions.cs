/*
 * Holds marketplace account options: startup and update switches with their intervals, a session
 * id, listing colours each paired with an _enabled bool, a low-stock comment, feedback counts and
 * an access token pair. Every field gets a value in the constructor. Dispose frees nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Serialization;

using AuctionManagerResources;


public class TrademeOptions : IDisposable
{
	public bool startup_login;
	public bool auto_update;
	public bool update_account_on_startup;
	public int update_interval;

	public bool auto_update_categories;
	public int update_categories_interval;
	public DateTime last_categories_update;

	public bool auto_clean_unsold;

	public String session_id;

	public bool use_reserve_as_fpo_when_smaller;

	// tm colouring
	public bool colour_currentclosing_enabled;
	public bool colour_currentbid_enabled;
	public bool colour_currentquestions_enabled;
	public bool colour_soldaddress_enabled;
	public bool colour_soldfeedback_enabled;
	public bool colour_unsoldexpired_enabled;
	public Color colour_currentclosing;
	public Color colour_currentbid;
	public Color colour_currentquestions;
	public Color colour_soldaddress;
	public Color colour_soldfeedback;
	public Color colour_unsoldexpired;

	public bool low_stock_comment_enabled;
	public String low_stock_comment_text;

	// number of feedback received for dashboard
	public int fb_received_count_good;
	public int fb_received_count_neutral;
	public int fb_received_count_bad;

  // new OAuth handling for private API access
  public String access_token_token;
  public String access_token_secret;

  public TrademeOptions()
	{
		startup_login = true;
		auto_update = true;
		update_account_on_startup = true;
		update_interval = 30;

		auto_update_categories = true;
		update_categories_interval = 14;
		// Set to construction time, so a fresh instance records a category update at the moment it
		// was made.
		last_categories_update = DateTime.Now;

		auto_clean_unsold = false;

		// session_id starts empty, not null, like the token strings below.
		session_id = "";

		use_reserve_as_fpo_when_smaller = true;
		colour_currentclosing_enabled = true;
		colour_currentbid_enabled = true;
		colour_currentquestions_enabled = true;
		colour_soldaddress_enabled = true;
		colour_soldfeedback_enabled = true;
		colour_unsoldexpired_enabled = true;
		// Colours repeat across states: blue for closing and unsold expired, green for bid and
		// sold address, red for questions and sold feedback.
		colour_currentclosing = Colour.Blue;
		colour_currentbid = Colour.Green;
		colour_currentquestions = Colour.Red;
		colour_soldaddress = Colour.Green;
		colour_soldfeedback = Colour.Red;
		colour_unsoldexpired = Colour.Blue;

		low_stock_comment_enabled = false;
		// The text is preset even though its switch starts off.
		low_stock_comment_text = "Sorry, but we have sold the last of these items so they are now out of stock. Please contact us about lead times.";

		fb_received_count_good = 0;
		fb_received_count_neutral = 0;
		fb_received_count_bad = 0;
		// Token and secret start empty, not null.
		access_token_token = "";
		access_token_secret = "";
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
