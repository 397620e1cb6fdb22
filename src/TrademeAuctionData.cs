/*
 * Plain value holders for listing records: Auction, CurrentAuction, SoldAuction and UnsoldAuction
 * each expose public fields and two constructors. The parameterless constructor sets strings to
 * empty, numbers and flags to zero or false, and dates to the current time. The copy constructor
 * copies from another instance field by field. The Dispose methods release nothing, so disposing
 * an instance has no effect on its values.
 */
using System;

internal class Auction : IDisposable
{
	public string number;
	public string title;
	public DateTime date;
	public int bids;
	public int watchers;
	public int views;
	public int questions;
	public decimal top_bid;
	public decimal reserve;
	public decimal buy_now;
	public bool gallery;
	public bool bold;
	public bool feature;
	public bool home_page;
	public string buyer_number;
	public string buyer_name;
	public string buyer_email;
	public string buyer_address;
	public string buyer_message;
	public string type;
	public string shipping;
	public bool multiple_buyers;
	public bool fb_placed;
	public bool fb_received;
	public decimal listing_fees, promotion_fees;

	/// <summary>
	/// Field-by-field copy; a null argument throws. listing_fees and promotion_fees are not
	/// assigned here, so the copy starts with both at zero.
	/// </summary>
	public Auction(Auction a)
	{
		title = a.title;
		number = a.number;
		date = a.date;
		bids = a.bids;
		watchers = a.watchers;
		views = a.views;
		questions = a.questions;
		top_bid = a.top_bid;
		reserve = a.reserve;
		buy_now = a.buy_now;
		gallery = a.gallery;
		bold = a.bold;
		feature = a.feature;
		home_page = a.home_page;
		buyer_number = a.buyer_number;
		buyer_name = a.buyer_name;
		buyer_email = a.buyer_email;
		buyer_address = a.buyer_address;
		buyer_message = a.buyer_message;
		type = a.type;
		shipping = a.shipping;
		multiple_buyers = a.multiple_buyers;
		fb_placed = a.fb_placed;
		fb_received = a.fb_received;
	}
	public Auction()
	{
		// The int zero converts implicitly to decimal 0 for the money fields, and date takes the
		// time of construction. The two fee fields are not set here and stay at zero.
		int zero = 0;
		title = "";
		number = "";
		date = DateTime.Now;
		bids = 0;
		watchers = 0;
		views = 0;
		questions = 0;
		top_bid = zero;
		reserve = zero;
		buy_now = zero;
		gallery = false;
		bold = false;
		feature = false;
		home_page = false;
		buyer_number = "";
		buyer_name = "";
		buyer_email = "";
		buyer_address = "";
		buyer_message = "";
		type = "";
		shipping = "";
		multiple_buyers = false;
		fb_placed = false;
		fb_received = false;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

internal class CurrentAuction : IDisposable
{
	public string number;
	public string title;
	public DateTime date;
	public int bids;
	public int watchers;
	public int views;
	public int questions;
	public decimal current_bid;
	public decimal start;
	public decimal reserve;
	public decimal buy_now;
	public bool gallery;
	public bool bold;
	public bool feature;
	public bool home_page;
	public decimal listing_fees, promotion_fees;

	/// <summary>
	/// start, listing_fees and promotion_fees are not assigned here, so all three are zero in the
	/// copy whatever the source holds.
	/// </summary>
	public CurrentAuction(CurrentAuction a)
	{
		title = a.title;
		number = a.number;
		date = a.date;
		bids = a.bids;
		watchers = a.watchers;
		views = a.views;
		questions = a.questions;
		current_bid = a.current_bid;
		reserve = a.reserve;
		buy_now = a.buy_now;
		gallery = a.gallery;
		bold = a.bold;
		feature = a.feature;
		home_page = a.home_page;
	}
	public CurrentAuction()
	{
		// start and the two fee fields are left at their default of zero.
		int zero = 0;
		title = "";
		number = "";
		date = DateTime.Now;
		bids = 0;
		watchers = 0;
		views = 0;
		questions = 0;
		current_bid = zero;
		reserve = zero;
		buy_now = zero;
		gallery = false;
		bold = false;
		feature = false;
		home_page = false;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

internal class SoldAuction : IDisposable
{
	public string title;
	public string number;
	public DateTime date;
	public decimal price;
	public string buyer_number;
	public string buyer_name;
	public string buyer_email;
	public string buyer_address;
	public string buyer_message;
	public string buyer_phone;
	public string type;
	public string shipping;
	public string reference;
	public bool multiple_buyers;
	public bool fb_placed;
	public bool fb_received;
	public bool offered;
	public bool funds_received;
	public decimal fees;

	/// <summary>
	/// reference and funds_received are not assigned here, so the copy has reference null and
	/// funds_received false. The parameterless constructor instead gives reference an empty string.
	/// </summary>
	public SoldAuction(SoldAuction a)
	{
		title = a.title;
		number = a.number;
		date = a.date;
		price = a.price;
		buyer_number = a.buyer_number;
		buyer_name = a.buyer_name;
		buyer_email = a.buyer_email;
		buyer_address = a.buyer_address;
		buyer_message = a.buyer_message;
		buyer_phone = a.buyer_phone;
		type = a.type;
		shipping = a.shipping;
		multiple_buyers = a.multiple_buyers;
		fb_placed = a.fb_placed;
		fb_received = a.fb_received;
		offered = a.offered;
		fees = a.fees;
	}
	public SoldAuction()
	{
		int zero = 0;
		title = "";
		number = "";
		date = DateTime.Now;
		price = zero;
		buyer_number = "";
		buyer_name = "";
		buyer_email = "";
		buyer_address = "";
		buyer_message = "";
		buyer_phone = "";
		type = "";
		shipping = "";
		reference = "";
		multiple_buyers = false;
		fb_placed = false;
		fb_received = false;
		offered = false;
		fees = zero;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}

internal class UnsoldAuction : IDisposable
{
	public string number;
	public string title;
	public DateTime date;
	public decimal reserve;
	public decimal fpo;
	public bool haswatchers;
	public decimal topbid;
	public string status;
	public DateTime offer_expiry_date;

	/// <summary>
	/// Copies all nine fields, including offer_expiry_date.
	/// </summary>
	public UnsoldAuction(UnsoldAuction a)
	{
		number = a.number;
		title = a.title;
		date = a.date;
		reserve = a.reserve;
		fpo = a.fpo;
		haswatchers = a.haswatchers;
		topbid = a.topbid;
		status = a.status;
		offer_expiry_date = a.offer_expiry_date;
	}
	public UnsoldAuction()
	{
		int zero = 0;
		number = "";
		title = "";
		date = DateTime.Now;
		reserve = zero;
		fpo = zero;
		haswatchers = false;
		topbid = zero;
		status = "";
		// Both dates take the current time at construction, so offer_expiry_date starts at about
		// the same moment as date.
		offer_expiry_date = DateTime.Now;
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
