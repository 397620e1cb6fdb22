/*
 * Describes the columns of a sold-listings grid. Static index constants fix each column's
 * position, and each instance builds three arrays indexed by those constants, holding a header
 * title, a DataTypes code and a default width. get_data_type, label and default_value read the
 * type and title arrays to give the .NET column type, a dataSet-prefixed name and an initial cell
 * value, so a caller can build a table and its grid from one place. Column order comes only from
 * the index values, not from the order of assignments in the constructor.
 */
using System;

internal class SoldAuctionTableColumns : IDisposable
{
	/// <summary>
	/// Indices 0 to 20 are each used exactly once. These are public mutable statics, so any change
	/// to one affects every instance.
	/// </summary>
	public static int i_pn           =  0;
	public static int i_number       =  1;
	public static int i_title        =  2;
	public static int i_price        =  3;
	public static int i_date         =  4;
	public static int i_type         =  5;
	public static int i_fees         =  6;
	public static int i_shipping     =  7;
	public static int i_fb_placed    =  8;
	public static int i_fb_received  =  9;
	public static int i_fb_text      = 10;
	public static int i_fb_type      = 11;
	public static int i_name         = 12;
	public static int i_email        = 13;
	public static int i_address      = 14;
	public static int i_message      = 15;
	public static int i_on_website   = 16;
	public static int i_buyerid      = 17;
	public static int i_offered      = 18;
	public static int i_processed    = 19;
	public static int i_id           = 20;
	/// <summary>
	/// Depends on i_id being the highest index: 20 + 1 gives 21 slots in each array.
	/// </summary>
	public static int num_columns    = i_id + 1;
	/// <summary>
	/// Default sort is by sold date, newest first.
	/// </summary>
	public static int sort_column    = i_date;
	public static System.ComponentModel.ListSortDirection sort_direction  = System.ComponentModel.ListSortDirection.Descending;

	public string[] title;
	public int[] type;
	public int[] default_width;

	#region Constructor

	public SoldAuctionTableColumns()
	{
		// Array.Resize on a null array allocates a new one with num_columns elements; every slot
		// is then filled by index.
		System.Array.Resize < string >  (ref title,         num_columns);
		title[i_pn               ] = "Part Number";
		title[i_number           ] = "Listing Number";
		title[i_title            ] = "Listing Title";
		title[i_price            ] = "Sale Price";
		title[i_date             ] = "Sold Date";
		title[i_type             ] = "Sold By";
		title[i_fees             ] = "Fees";
		title[i_shipping         ] = "Shipping Method";
		title[i_name             ] = "Buyer Name";
		title[i_buyerid          ] = "Buyer ID";
		title[i_email            ] = "Buyer Email";
		title[i_address          ] = "Buyer Address";
		title[i_message          ] = "Buyer Message";
		title[i_fb_placed        ] = "Feedback Placed";
		title[i_fb_received      ] = "Feedback Received";
		title[i_fb_text          ] = "Feedback Text";
		title[i_fb_type          ] = "Feedback Type";
		title[i_on_website       ] = "Still On Trademe";
		title[i_offered          ] = "Offered Fixed Price";
		title[i_processed        ] = "Processed";
		title[i_id               ] = "ID";

		System.Array.Resize < int >  (ref type,          num_columns);
		type[i_pn                ] = DataTypes.STRING;
		type[i_number            ] = DataTypes.STRING;
		type[i_title             ] = DataTypes.STRING;
		type[i_price             ] = DataTypes.DOUBLE;
		type[i_date              ] = DataTypes.DATE;
		type[i_type              ] = DataTypes.STRING;
		type[i_fees              ] = DataTypes.DOUBLE;
		type[i_shipping          ] = DataTypes.STRING;
		type[i_name              ] = DataTypes.STRING;
		type[i_buyerid           ] = DataTypes.STRING;
		type[i_email             ] = DataTypes.STRING;
		type[i_address           ] = DataTypes.STRING;
		type[i_message           ] = DataTypes.STRING;
		type[i_fb_placed         ] = DataTypes.BOOL;
		type[i_fb_received       ] = DataTypes.BOOL;
		type[i_fb_text           ] = DataTypes.STRING;
		type[i_fb_type           ] = DataTypes.INTEGER;
		type[i_on_website        ] = DataTypes.BOOL;
		type[i_offered           ] = DataTypes.BOOL;
		type[i_processed         ] = DataTypes.BOOL;
		type[i_id                ] = DataTypes.INTEGER;

		System.Array.Resize < int >  (ref default_width, num_columns);
		default_width[i_pn       ] = 125;
		default_width[i_number   ] = 90;
		default_width[i_title    ] = 250;
		default_width[i_price    ] = 85;
		default_width[i_date     ] = 90;
		default_width[i_type     ] = 85;
		default_width[i_fees     ] = 85;
		default_width[i_shipping ] = 120;
		default_width[i_name     ] = 95;
		default_width[i_buyerid  ] = 100;
		default_width[i_email    ] = 110;
		default_width[i_address  ] = 110;
		default_width[i_message  ] = 125;
		default_width[i_fb_placed] = 58;
		default_width[i_fb_received] = 58;
		default_width[i_fb_text] = 170;
		default_width[i_fb_type] = 70;
		default_width[i_on_website] = 50;
		default_width[i_offered] = 100;
		default_width[i_processed] = 80;
		default_width[i_id       ] = 10;
	}

	#endregion Constructor

	public System.Type get_data_type(int i)
	{
		// DOUBLE columns are typed decimal, not double. Any code not listed here falls back to
		// string.
		if      (type[i] == DataTypes.INTEGER) return typeof(int);
		else if (type[i] == DataTypes.STRING) return typeof(string);
		else if (type[i] == DataTypes.DOUBLE) return typeof(decimal);
		else if (type[i] == DataTypes.BOOL) return typeof(bool);
		else if (type[i] == DataTypes.DATE) return typeof(DateTime);
		else return typeof(string);
	}

	public string label(int index)
	{
		// Only the upper bound is checked, so a negative index throws. For example, label(i_price)
		// is 'dataSetSale Price' and label(21) is ''.
		if (index >= num_columns) return "";
		else return "dataSet" + this.title[index];
	}

	public object default_value(int i)
	{
		// Declared decimal so that DOUBLE and MONEY columns get a boxed decimal 0, matching the
		// decimal type given by get_data_type; a literal 0 would box as an int. DATE columns
		// default to DateTime.Now at the moment of the call.
		decimal j = 0;
		if      (type[i] == DataTypes.STRING) return "";
		else if (type[i] == DataTypes.INTEGER) return 0;
		else if (type[i] == DataTypes.DOUBLE) return j;
		else if (type[i] == DataTypes.MONEY) return j;
		else if (type[i] == DataTypes.BOOL) return false;
		else if (type[i] == DataTypes.DATE) return DateTime.Now;
		else return "";
	}

	protected virtual void Dispose(bool disposing)
	{
	}

	public void Dispose()
	{
		// Dispose(bool) is empty; the instance holds nothing to release.
		Dispose(true);
		GC.SuppressFinalize(this);
	}
};
