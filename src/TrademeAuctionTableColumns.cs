/*
 * Holds two helpers for auction views. UpdateAuctionStruct pairs a DataRow with a listing-number
 * string, empty by default. CurrentAuctionTableColumns describes the fourteen columns of a
 * current-listings grid, with static position indices and per-instance arrays of titles, DataTypes
 * codes and default widths. It maps those codes to .NET types, dataSet-prefixed names and initial
 * values the same way as SoldAuctionTableColumns.
 */
using System;

internal class UpdateAuctionStruct : IDisposable
{
    public System.Data.DataRow auction;
    public string number;

    public UpdateAuctionStruct()
    {
        // Null until a caller assigns a row; readers must handle the unset case.
        auction = null;
        number = "";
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

internal class CurrentAuctionTableColumns : IDisposable
{
	public static int i_pn                     = 0;
	public static int i_number                 = 1;
	public static int i_title                  = 2;
	public static int i_bid                    = 3;
	public static int i_start                  = 4;
	public static int i_reserve                = 5;
	public static int i_buynow                 = 6;
	public static int i_watchers               = 7;
	public static int i_promotions             = 8;
	public static int i_fees                   = 9;
	public static int i_views                  = 10;
	public static int i_date                   = 11;
	public static int i_questions              = 12;
	public static int i_id                     = 13;
	/// <summary>
	/// i_id must stay the highest index: 13 + 1 gives 14 slots.
	/// </summary>
	public static int num_columns              = i_id + 1;
	/// <summary>
	/// Default sort is by closing date, latest first.
	/// </summary>
	public static int sort_column              = i_date;
	public static System.ComponentModel.ListSortDirection sort_direction  = System.ComponentModel.ListSortDirection.Descending;

	public string[] title;
	public int[] type;
	public int[] default_width;

	#region Constructor

	public CurrentAuctionTableColumns()
	{
		// Resize allocates each array from null. All 14 indices are then assigned; any slot left
		// unassigned would stay null or 0.
		System.Array.Resize < string >  (ref title,         num_columns);
		title[i_pn               ] = "Part Number";
		title[i_number           ] = "Listing Number";
		title[i_title            ] = "Listing Title";
		title[i_bid              ] = "Current Bid";
		title[i_start            ] = "Start Price";
		title[i_reserve          ] = "Reserve Price";
		title[i_buynow           ] = "Buy Now Price";
		title[i_watchers         ] = "Watchers";
		title[i_views            ] = "Views";
		title[i_date             ] = "Closing Date";
		title[i_promotions       ] = "Promotions";
		title[i_fees             ] = "Fees";
		title[i_questions        ] = "Questions";
		title[i_id               ] = "ID";

		System.Array.Resize < int >  (ref type,          num_columns);
		type[i_pn                ] = DataTypes.STRING;
		type[i_number            ] = DataTypes.STRING;
		type[i_title             ] = DataTypes.STRING;
		type[i_bid               ] = DataTypes.DOUBLE;
		type[i_start             ] = DataTypes.DOUBLE;
		type[i_reserve           ] = DataTypes.DOUBLE;
		type[i_buynow            ] = DataTypes.DOUBLE;
		type[i_watchers          ] = DataTypes.INTEGER;
		type[i_views             ] = DataTypes.INTEGER;
		// Promotions is a text column, so it gets the string type and an empty-string default.
		type[i_promotions        ] = DataTypes.STRING;
		type[i_fees              ] = DataTypes.DOUBLE;
		type[i_date              ] = DataTypes.DATE;
		type[i_questions         ] = DataTypes.INTEGER;
		type[i_id                ] = DataTypes.INTEGER;

		System.Array.Resize < int >  (ref default_width, num_columns);
		default_width[i_pn       ] = 125;
		default_width[i_number   ] = 90;
		default_width[i_title    ] = 250;
		default_width[i_bid      ] = 80;
		default_width[i_start    ] = 80;
		default_width[i_reserve  ] = 80;
		default_width[i_buynow   ] = 80;
		default_width[i_watchers ] = 70;
		default_width[i_views    ] = 45;
		default_width[i_promotions] = 70;
		default_width[i_fees     ] = 80;
		default_width[i_date     ] = 100;
		default_width[i_questions] = 70;
		default_width[i_id       ] = 10;
	}

	#endregion Constructor

	public System.Type get_data_type(int i)
	{
		// DOUBLE maps to decimal, so the bid, price and fee columns hold decimals.
		if      (type[i] == DataTypes.INTEGER) return typeof(int);
		else if (type[i] == DataTypes.STRING) return typeof(string);
		else if (type[i] == DataTypes.DOUBLE) return typeof(decimal);
		else if (type[i] == DataTypes.BOOL) return typeof(bool);
		else if (type[i] == DataTypes.DATE) return typeof(DateTime);
		else return typeof(string);
	}

	public string label(int index)
	{
		// label(i_bid) gives 'dataSetCurrent Bid'. Any index of 14 or more gives '', and a
		// negative index throws.
		if (index >= num_columns) return "";
		else return "dataSet" + this.title[index];
	}

	public object default_value(int i)
	{
		// Decimal zero keeps DOUBLE defaults the same type as their decimal column. DATE columns
		// default to the time of the call.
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
		Dispose(true);
		GC.SuppressFinalize(this);
	}
};
