/*
 * Defines the column layouts for several data grids: unsold auctions, listing questions, sales,
 * sale parts, contact cards, sent e-mails, auction products and stock. Each layout class names
 * every column by a static index constant, and its constructor sizes three per-instance arrays
 * (titles, type codes, default widths) to num_columns and fills each slot through those constants.
 * get_data_type turns a slot's type code into a .NET Type. label joins a class-specific prefix to
 * the title. The two auction and question layouts also give a starting cell value through
 * default_value. Sort column and direction are static per class, and MyProductsCSVColumns only
 * records field positions in a products CSV row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

using System.Xml.Serialization;

using Microsoft.Office.Interop;


namespace AuctionManager
{
    /// <summary>
    /// Column layout for the unsold-auction list. The constructor writes each column's title, type
    /// code and width into the slot named by its index constant. get_data_type, label and
    /// default_value then read the same slots back by index.
    /// </summary>
    class UnsoldAuctionTableColumns : IDisposable
    {
        /// <summary>
        /// Indices run from 0 to 12 with no gaps or repeats, so each array slot gets exactly one
        /// assignment. If two constants shared a value, the later assignment would overwrite the
        /// earlier one and leave another slot null or 0.
        /// </summary>
        public static int i_pn = 0;
        public static int i_number = 1;
        public static int i_title = 2;
        public static int i_reserve = 3;
        public static int i_fpo = 4;
        public static int i_offer_expiry = 5;
        public static int i_date = 6;
        public static int i_view_count = 7;
        public static int i_haswatchers = 8;
        public static int i_bidders_and_watchers = 9;
        public static int i_topbid = 10;
        public static int i_status = 11;
        /// <summary>
        /// Static initializers run in textual order, so i_id is set before num_columns reads it.
        /// num_columns is computed once, and reassigning i_id later at run time does not resize
        /// anything.
        /// </summary>
        public static int i_id = 12;

        /// <summary>
        /// Column count is one past the highest index, so i_id must stay the last column. A new
        /// column needs an index below i_id, i_id moved up, and an entry added to title, type and
        /// default_width.
        /// </summary>
        public static int num_columns = i_id + 1;

        /// <summary>
        /// Title, type code and default width of column k are title[k], type[k] and
        /// default_width[k]. All three start null and get num_columns slots in the constructor.
        /// </summary>
        public string[] title;
        public int[] type;
        public int[] default_width;

        /// <summary>
        /// Fills the arrays in three passes, one array at a time. Any index constant left out of a
        /// pass leaves its slot null for title, or 0 for type and default_width.
        /// </summary>
        public UnsoldAuctionTableColumns()
        {
            // Array.Resize on a null array allocates a fresh array of the given length. So title
            // starts with num_columns null slots, and each slot is filled below by its index
            // constant.
            Array.Resize<string>(ref this.title, UnsoldAuctionTableColumns.num_columns);


            // Each array is resized before it is written. Writing title[i_pn] first would throw a
            // NullReferenceException, because the field starts null.
            title[i_pn] = "Part Number";
            title[i_number] = "Listing Number";
            title[i_title] = "Listing Title";
            title[i_reserve] = "Reserve Price";
            title[i_fpo] = "Offered Price";
            title[i_offer_expiry] = "Offer Expires";
            title[i_date] = "Closed Date";
            title[i_view_count] = "Views";
            title[i_haswatchers] = "Has Watchers";
            title[i_bidders_and_watchers] = "Watchers";
            title[i_topbid] = "Top Bid";
            title[i_status] = "Status";
            title[i_id] = "ID";




            // Same resize-then-fill step for the type codes. Each value comes from a DataTypes
            // constant, and get_data_type and default_value read it back by the same index.
            Array.Resize<int>(ref this.type, UnsoldAuctionTableColumns.num_columns);

            // Type codes are read by get_data_type and default_value: 0 bool, 1 int, 2 string, 3
            // decimal, 4 DateTime. Any other code maps to string.
            type[i_pn] = DataTypes.STRING;
            type[i_number] = DataTypes.STRING;
            type[i_title] = DataTypes.STRING;
            // Reserve, Offered Price and Top Bid all use the MONEY code. So get_data_type gives
            // decimal for each, and default_value gives decimal 0.
            type[i_reserve] = DataTypes.MONEY;
            type[i_fpo] = DataTypes.MONEY;
            // Both date columns map to DateTime, so default_value fills a new cell in either with
            // the current time rather than a blank.
            type[i_offer_expiry] = DataTypes.DATE;
            type[i_date] = DataTypes.DATE;
            type[i_view_count] = DataTypes.INTEGER;
            // Has Watchers is the only bool column in this layout, and its default value is false.
            type[i_haswatchers] = DataTypes.BOOL;
            type[i_bidders_and_watchers] = DataTypes.INTEGER;
            type[i_topbid] = DataTypes.MONEY;
            type[i_status] = DataTypes.STRING;
            type[i_id] = DataTypes.INTEGER;



            // Widths are filled in the same index order as the titles. Each value is the starting
            // width for that column.
            Array.Resize<int>(ref this.default_width, UnsoldAuctionTableColumns.num_columns);

            default_width[i_pn] = 125;
            default_width[i_number] = 90;
            // Listing Title gets the largest default width in this layout, 250.
            default_width[i_title] = 250;
            default_width[i_reserve] = 80;
            default_width[i_fpo] = 80;
            default_width[i_offer_expiry] = 100;
            default_width[i_date] = 100;
            default_width[i_view_count] = 70;
            default_width[i_haswatchers] = 60;
            default_width[i_bidders_and_watchers] = 70;
            default_width[i_topbid] = 85;
            default_width[i_status] = 100;
            // The ID column gets a width of only 10 so it sits almost hidden while still being
            // part of the grid.
            default_width[i_id] = 10;
        }

        /// <summary>
        /// Called only by Dispose(bool), and only when disposing is true. It therefore never runs
        /// on a finalizer path.
        /// </summary>
        void release_resources()
        {

        }


        /// <summary>
        /// Maps a column's type code to the .NET type used for the grid or table column. Unknown
        /// codes fall back to string rather than throwing. An index outside the type array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Type get_data_type(int i)
        {
            // The branches are tested top to bottom, and the first DataTypes constant that equals
            // type[i] decides the result.
            Type t;

            // Example: for i_reserve (index 3), type[3] is MONEY. The first two tests fail and the
            // third returns typeof(decimal).
            if (type[i] == DataTypes.INTEGER)
            {
                t = typeof(int);
            }
            else if (type[i] == DataTypes.STRING)
            {
                t = typeof(string);
            }
            else if (type[i] == DataTypes.MONEY)
            {
                t = typeof(decimal);
            }
            else if (type[i] == DataTypes.BOOL)
            {
                t = typeof(bool);
            }
            else if (type[i] == DataTypes.DATE)
            {
                t = typeof(DateTime);
            }
            else
            {
                t = typeof(string);
            }



            return t;
        }

        /// <summary>
        /// The result is only as distinct as the titles are. Two columns with the same title would
        /// get the same label.
        /// </summary>
        public string label(int index)
        {
            // Only the upper bound is checked. An index at or past num_columns returns an empty
            // string, but a negative index still throws when title is read.
            if (index >= UnsoldAuctionTableColumns.num_columns)
                return "";

            // The result is the prefix joined directly to the column title, with no separator. For
            // example, index 2 gives "dataSetListing Title", spaces included.
            return "dataSet" + this.title[index];
        }

        /// <summary>
        /// Gives the value a new cell of this column starts with. It uses the same type codes as
        /// get_data_type and also accepts code 5 as decimal.
        /// </summary>
        public object default_value(int i)
        {
            // zero is read only by the two decimal branches below, where it is cast to a decimal
            // 0.
            int zero = 0;
            object o;

            if (type[i] == DataTypes.INTEGER)
            {
                // An INTEGER column such as Views or ID gets a boxed int 0, the same type
                // get_data_type reports for it.
                o = 0;
            }
            else if (type[i] == DataTypes.STRING)
            {
                // STRING columns start as an empty string, not null, so a new cell never holds a
                // null reference.
                o = "";
            }
            else if (type[i] == DataTypes.MONEY)
            {
                // MONEY gives a decimal 0, matching the decimal type that get_data_type reports
                // for Reserve Price, Offered Price and Top Bid.
                o = (decimal)zero;
            }
            else if (type[i] == DataTypes.DOUBLE)
            {
                // The DOUBLE code also yields a decimal 0 here, not a double.
                o = (decimal)zero;
            }
            else if (type[i] == DataTypes.BOOL)
            {
                // A BOOL column such as Has Watchers starts as false.
                o = false;
            }
            else if (type[i] == DataTypes.DATE)
            {
                // DateTime columns default to the current local time at the moment of the call,
                // not to a fixed value. Two calls give different values.
                o = System.DateTime.Now;
            }
            else
            {
                // A code matching none of the tested constants gets an empty string, the same as
                // the string fallback in get_data_type.
                o = "";
            }



            return o;

        }


        /// <summary>
        /// release_resources is empty, so Dispose currently frees nothing. It only keeps the
        /// standard disposable pattern, so callers can use the class in a using block.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // disposing is true only when the public Dispose calls in. Dispose(false) does nothing
            // here.
            if (disposing)
            {
                this.release_resources();
            }
        }
        /// <summary>
        /// Public entry point of the disposable pattern. Calling it more than once just runs the
        /// empty cleanup again.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Calling SuppressFinalize stops a finalizer that a derived class might add from
            // running again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sort settings are static, so they are shared by every instance and every grid that uses
        /// this layout. A change made at run time carries over to all of them.
        /// </summary>
        public static ListSortDirection sort_direction = ListSortDirection.Descending;
        /// <summary>
        /// By default the list sorts by Closed Date, newest first.
        /// </summary>
        public static int sort_column = i_date;
    }



    /// <summary>
    /// Column layout for the listing-questions list, built like UnsoldAuctionTableColumns. It has
    /// seven indices from 0 to 6, three parallel arrays filled in the constructor, and the same
    /// type mapping and default values.
    /// </summary>
    class ListingQuestionsTableColumns : IDisposable
    {
        /// <summary>
        /// Indices are contiguous from 0 to 6, so i_id at 6 gives seven slots in each array.
        /// </summary>
        public static int i_number = 0;
        public static int i_date = 1;
        public static int i_asked_by = 2;
        public static int i_answered_by = 3;
        public static int i_question = 4;
        public static int i_answer = 5;
        public static int i_id = 6;

        /// <summary>
        /// As above, num_columns depends on i_id being the highest index. The arrays are sized from
        /// it.
        /// </summary>
        public static int num_columns = i_id + 1;

        /// <summary>
        /// Parallel per-instance arrays, indexed by the constants above and allocated only in the
        /// constructor.
        /// </summary>
        public string[] title;
        public int[] type;
        public int[] default_width;

        /// <summary>
        /// Resizes each array to seven slots before filling it, one array per pass. A slot left
        /// unassigned keeps null or 0.
        /// </summary>
        public ListingQuestionsTableColumns()
        {
            Array.Resize<string>(ref this.title, ListingQuestionsTableColumns.num_columns);


            title[i_number] = "Listing";
            title[i_date] = "Date";
            title[i_asked_by] = "Asked By";
            title[i_answered_by] = "Answered By";
            title[i_question] = "Question";
            title[i_answer] = "Answer";
            title[i_id] = "ID";




            Array.Resize<int>(ref this.type, ListingQuestionsTableColumns.num_columns);

            type[i_number] = DataTypes.STRING;
            // Date is the only DATE column here. It is also the only one whose default_value is
            // the current time rather than a fixed value.
            type[i_date] = DataTypes.DATE;
            type[i_asked_by] = DataTypes.STRING;
            type[i_answered_by] = DataTypes.STRING;
            type[i_question] = DataTypes.STRING;
            type[i_answer] = DataTypes.STRING;
            // ID is the only INTEGER column. Every other column except Date is a string.
            type[i_id] = DataTypes.INTEGER;



            Array.Resize<int>(ref this.default_width, ListingQuestionsTableColumns.num_columns);

            default_width[i_number] = 100;
            default_width[i_date] = 100;
            default_width[i_asked_by] = 120;
            default_width[i_answered_by] = 120;
            // Question and Answer share the largest default width, 250, because both hold free
            // text.
            default_width[i_question] = 250;
            default_width[i_answer] = 250;
            // ID again gets a width of 10, the same as in every layout in this file.
            default_width[i_id] = 10;
        }

        /// <summary>
        /// Called only by Dispose(bool) when disposing is true.
        /// </summary>
        void release_resources()
        {

        }


        /// <summary>
        /// Same five-branch mapping as the unsold layout. Example: index 1 (Date) gives
        /// typeof(DateTime), and index 6 (ID) gives typeof(int).
        /// </summary>
        public Type get_data_type(int i)
        {
            Type t;

            if (type[i] == DataTypes.INTEGER)
            {
                t = typeof(int);
            }
            else if (type[i] == DataTypes.STRING)
            {
                t = typeof(string);
            }
            else if (type[i] == DataTypes.MONEY)
            {
                t = typeof(decimal);
            }
            else if (type[i] == DataTypes.BOOL)
            {
                t = typeof(bool);
            }
            else if (type[i] == DataTypes.DATE)
            {
                t = typeof(DateTime);
            }
            else
            {
                t = typeof(string);
            }



            return t;
        }

        public string label(int index)
        {
            // Any index of 7 or more returns an empty string before title is read.
            if (index >= ListingQuestionsTableColumns.num_columns)
                return "";

            // For example, index 4 gives "dataSetQuestion". This uses the same "dataSet" prefix as
            // UnsoldAuctionTableColumns, so labels for columns whose titles match (such as "ID")
            // come out equal in both layouts.
            return "dataSet" + this.title[index];
        }

        /// <summary>
        /// Example: index 0 (Listing, STRING) gives an empty string, index 6 (ID) gives a boxed 0,
        /// and index 1 (Date) gives DateTime.Now at the moment of the call.
        /// </summary>
        public object default_value(int i)
        {
            // Read only by the MONEY and DOUBLE branches, as a decimal 0.
            int zero = 0;
            object o;

            if (type[i] == DataTypes.INTEGER)
            {
                o = 0;
            }
            else if (type[i] == DataTypes.STRING)
            {
                o = "";
            }
            else if (type[i] == DataTypes.MONEY)
            {
                o = (decimal)zero;
            }
            else if (type[i] == DataTypes.DOUBLE)
            {
                o = (decimal)zero;
            }
            else if (type[i] == DataTypes.BOOL)
            {
                o = false;
            }
            else if (type[i] == DataTypes.DATE)
            {
                o = System.DateTime.Now;
            }
            else
            {
                o = "";
            }



            return o;

        }


        /// <summary>
        /// Runs release_resources only when called with true from Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release_resources();
            }
        }
        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization, in that order.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static ListSortDirection sort_direction = ListSortDirection.Descending;
        /// <summary>
        /// By default questions sort by Date, newest first.
        /// </summary>
        public static int sort_column = i_date;
    }



    /// <summary>
    /// Holds fixed positions of fields in a products CSV row. Numbering starts at 2, so positions 0
    /// and 1 have no named field here. csv_index is never allocated in the constructor, so it stays
    /// null until assigned elsewhere.
    /// </summary>
    class MyProductsCSVColumns
    {
        /// <summary>
        /// Positions run contiguously from 2 to 32, one per named field. A row needs at least 33
        /// fields for i_gallery to be a valid position.
        /// </summary>
        public static int i_part_number = 2;
        public static int i_stock_count = 3;
        public static int i_unlimited = 4;
        public static int i_category = 5;
        public static int i_title = 6;
        public static int i_subtitle = 7;
        public static int i_body = 8;
        public static int i_isnew = 9;
        /// <summary>
        /// The four price positions sit together at 10 to 13: start, reserve, buy-now and
        /// fixed-price offer.
        /// </summary>
        public static int i_start_price = 10;
        public static int i_reserve_price = 11;
        public static int i_buynow_price = 12;
        public static int i_fpo_price = 13;
        public static int i_fpo_duration = 14;
        public static int i_fpo_to = 15;
        public static int i_av_only = 16;
        public static int i_length = 17;
        public static int i_end_time = 18;
        public static int i_canpickup = 19;
        public static int i_mustpickup = 20;
        public static int i_freedelivery = 21;
        public static int i_delivery_options = 22;
        /// <summary>
        /// The five payment fields occupy positions 23 to 27.
        /// </summary>
        public static int i_payment_bank = 23;
        public static int i_payment_credit = 24;
        public static int i_payment_cash = 25;
        public static int i_payment_safetrader = 26;
        public static int i_payment_other = 27;
        public static int i_send_instructions = 28;
        public static int i_photo_id_list = 29;
        public static int i_feature = 30;
        public static int i_bold = 31;
        public static int i_gallery = 32;

        public int[] csv_index;



        /// <summary>
        /// The constructor sets nothing. The field positions are static and are read through the
        /// class itself, not through an instance.
        /// </summary>
        public MyProductsCSVColumns()
        {

        }
    }







    /// <summary>
    /// Column layout for the sales list, with 13 columns. It has a Flag slot at index 0 whose type
    /// code 7 gets its own branch in get_data_type, and it has no default_value method.
    /// </summary>
    class SaleTableColumns : IDisposable
    {
        /// <summary>
        /// Flag has index 0, so it is the first slot of each array, and ID stays last at 12.
        /// </summary>
        public static int i_flag = 0;
        public static int i_date = 1;
        public static int i_label = 2;
        public static int i_amount = 3;
        public static int i_status = 4;
        public static int i_name = 5;
        public static int i_email = 6;
        public static int i_tracking_num = 7;
        public static int i_source = 8;
        public static int i_shipping = 9;
        public static int i_low_stock = 10;
        public static int i_service_order = 11;
        public static int i_id = 12;

        /// <summary>
        /// i_flag is index 0 and i_id is the highest, so num_columns is 13 here.
        /// </summary>
        public static int num_columns = i_id + 1;

        public string[] title;
        public int[] type;
        public int[] default_width;

        public SaleTableColumns()
        {
            // Allocates 13 title slots before any are written.
            Array.Resize<string>(ref this.title, SaleTableColumns.num_columns);


            // Titles are assigned in a different order than the indices. Each slot still matters
            // only through its index constant.
            title[i_date] = "Date";
            title[i_label] = "Label";
            title[i_amount] = "Sale Total";
            title[i_status] = "Status";
            title[i_name] = "Name";
            title[i_email] = "Email";
            title[i_tracking_num] = "Tracking Number";
            title[i_flag] = "Flag";
            title[i_source] = "Source";
            title[i_shipping] = "Shipping Method";
            title[i_low_stock] = "Low Stock";
            title[i_service_order] = "Service Order";
            title[i_id] = "ID";




            // Allocates 13 type slots. Each index constant is assigned exactly once below.
            Array.Resize<int>(ref this.type, SaleTableColumns.num_columns);

            type[i_date] = DataTypes.DATE;
            type[i_label] = DataTypes.STRING;
            type[i_amount] = DataTypes.MONEY;
            type[i_status] = DataTypes.STRING;
            type[i_name] = DataTypes.STRING;
            type[i_email] = DataTypes.STRING;
            type[i_tracking_num] = DataTypes.STRING;
            // Code 7 maps to Object in this class's get_data_type, so the Flag column can hold a
            // value of any type.
            type[i_flag] = 7;
            type[i_source] = DataTypes.STRING;
            type[i_shipping] = DataTypes.STRING;
            // Low Stock and Service Order are the two bool columns in this layout.
            type[i_low_stock] = DataTypes.BOOL;
            type[i_service_order] = DataTypes.BOOL;
            type[i_id] = DataTypes.INTEGER;



            Array.Resize<int>(ref this.default_width, SaleTableColumns.num_columns);

            // Widths follow the same assignment order as the titles and types above.
            default_width[i_date] = 70;
            default_width[i_label] = 250;
            default_width[i_amount] = 85;
            default_width[i_status] = 80;
            default_width[i_name] = 200;
            default_width[i_email] = 150;
            default_width[i_tracking_num] = 100;
            // Flag gets a narrow width of 30.
            default_width[i_flag] = 30;
            default_width[i_source] = 90;
            default_width[i_shipping] = 100;
            // Low Stock, Service Order and ID all get a width of 10, the near-hidden width that ID
            // uses in every layout.
            default_width[i_low_stock] = 10;
            default_width[i_service_order] = 10;
            default_width[i_id] = 10;
        }

        /// <summary>
        /// Called only by Dispose(bool) when disposing is true.
        /// </summary>
        void release_resources()
        {

        }


        /// <summary>
        /// This version adds code 7 as Object. It is the only type mapping that lets the Flag
        /// column carry non-scalar content.
        /// </summary>
        public Type get_data_type(int i)
        {
            // Example: index 3 (Sale Total, MONEY) returns typeof(decimal), and index 10 (Low
            // Stock, BOOL) returns typeof(bool).
            Type t;

            if (type[i] == DataTypes.INTEGER)
            {
                t = typeof(int);
            }
            else if (type[i] == DataTypes.STRING)
            {
                t = typeof(string);
            }
            else if (type[i] == DataTypes.MONEY)
            {
                t = typeof(decimal);
            }
            else if (type[i] == DataTypes.BOOL)
            {
                t = typeof(bool);
            }
            else if (type[i] == DataTypes.DATE)
            {
                t = typeof(DateTime);
            }
            else if (type[i] == 7)
            {
                t = typeof(Object);
            }
            else
            {
                t = typeof(string);
            }



            return t;
        }

        /// <summary>
        /// The prefix is "Sale", not "dataSet". So the shared ID title gives "SaleID" here but
        /// "dataSetID" in the unsold layout.
        /// </summary>
        public string label(int index)
        {
            if (index >= SaleTableColumns.num_columns)
                return "";

            // Sale labels use the "Sale" prefix and have no default_value method. For example,
            // index 3 gives "SaleSale Total".
            return "Sale" + this.title[index];
        }



        /// <summary>
        /// Runs the empty cleanup only for the explicit Dispose path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release_resources();
            }
        }
        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static ListSortDirection sort_direction = ListSortDirection.Descending;
        /// <summary>
        /// By default sales sort by Date, newest first.
        /// </summary>
        public static int sort_column = i_date;
    }

















    /// <summary>
    /// Column layout for the line items of one sale, with ten columns. It has a Discount column
    /// with its own type code and three near-hidden integer columns: PartID, PriceType and ID.
    /// </summary>
    class SalePartsTableColumns : IDisposable
    {
        /// <summary>
        /// Indices are contiguous from 0 to 9, so each array gets ten slots.
        /// </summary>
        public static int i_pn = 0;
        public static int i_desc = 1;
        public static int i_reason = 2;
        public static int i_quantity = 3;
        public static int i_price = 4;
        public static int i_discount = 5;
        public static int i_subtotal = 6;
        public static int i_part_id = 7;
        public static int i_price_type = 8;
        public static int i_id = 9;

        /// <summary>
        /// Computed once, when the class is initialized, from i_id (9), which gives 10.
        /// </summary>
        public static int num_columns = i_id + 1;

        public string[] title;
        public int[] type;
        public int[] default_width;

        public SalePartsTableColumns()
        {
            // Allocates ten title slots before writing them.
            Array.Resize<string>(ref this.title, SalePartsTableColumns.num_columns);



            title[i_pn] = "Part Number";
            title[i_desc] = "Description";
            title[i_reason] = "Reason";
            title[i_quantity] = "Quantity";
            title[i_price] = "Price";
            title[i_discount] = "Discount";
            title[i_subtotal] = "Subtotal";
            // PartID and PriceType have no space in their titles, so their labels come out as
            // "SalePartsPartID" and "SalePartsPriceType".
            title[i_part_id] = "PartID";
            title[i_price_type] = "PriceType";
            title[i_id] = "ID";







            Array.Resize<int>(ref this.type, SalePartsTableColumns.num_columns);

            type[i_pn] = DataTypes.STRING;
            type[i_desc] = DataTypes.STRING;
            type[i_reason] = DataTypes.STRING;
            // Quantity is an integer column, while Price and Subtotal are decimal columns.
            type[i_quantity] = DataTypes.INTEGER;
            type[i_price] = DataTypes.MONEY;
            // Code 8 is used only here for Discount. get_data_type maps it to string, while the
            // other price columns use decimal.
            type[i_discount] = 8;
            type[i_subtotal] = DataTypes.MONEY;
            // PartID, PriceType and ID are integers, and each gets a width of 10 below.
            type[i_part_id] = DataTypes.INTEGER;
            type[i_price_type] = DataTypes.INTEGER;
            type[i_id] = DataTypes.INTEGER;



            // Widths are filled in the same index order as the types.
            Array.Resize<int>(ref this.default_width, SalePartsTableColumns.num_columns);

            default_width[i_pn] = 100;
            default_width[i_desc] = 150;
            default_width[i_reason] = 100;
            default_width[i_quantity] = 70;
            default_width[i_price] = 80;
            default_width[i_discount] = 70;
            default_width[i_subtotal] = 80;
            default_width[i_part_id] = 10;
            default_width[i_price_type] = 10;
            default_width[i_id] = 10;
        }

        /// <summary>
        /// Called only by Dispose(bool) when disposing is true.
        /// </summary>
        void release_resources()
        {

        }


        /// <summary>
        /// Code 8 maps to string, the same as the fallback branch below.
        /// </summary>
        public Type get_data_type(int i)
        {
            // Example: index 4 (Price, MONEY) returns typeof(decimal), and index 3 (Quantity,
            // INTEGER) returns typeof(int).
            Type t;

            if (type[i] == DataTypes.INTEGER)
            {
                t = typeof(int);
            }
            else if (type[i] == DataTypes.STRING)
            {
                t = typeof(string);
            }
            else if (type[i] == DataTypes.MONEY)
            {
                t = typeof(decimal);
            }
            else if (type[i] == DataTypes.BOOL)
            {
                t = typeof(bool);
            }
            else if (type[i] == DataTypes.DATE)
            {
                t = typeof(DateTime);
            }
            else if (type[i] == 8)
            {
                t = typeof(string);
            }
            else
            {
                t = typeof(string);
            }



            return t;
        }

        public string label(int index)
        {
            // Any index of 10 or more returns an empty string.
            if (index >= SalePartsTableColumns.num_columns)
                return "";

            // For example, index 0 gives "SalePartsPart Number". This class has no sort defaults
            // of its own.
            return "SaleParts" + this.title[index];
        }



        /// <summary>
        /// Runs the empty cleanup only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release_resources();
            }
        }
        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }


    }

















    /// <summary>
    /// Column layout for the contact-card list, with 17 columns. Most are strings, four are bool
    /// (Rural, Account, Wholesale, Flag) and the last is the integer ID.
    /// </summary>
    class CardTableColumns : IDisposable
    {
        /// <summary>
        /// Indices are contiguous from 0 to 16, so each array has 17 slots.
        /// </summary>
        public static int i_firstname = 0;
        public static int i_lastname = 1;
        public static int i_contact = 2;
        public static int i_alias = 3;
        public static int i_email = 4;
        public static int i_phone = 5;
        public static int i_cell = 6;
        public static int i_fax = 7;
        public static int i_address = 8;
        public static int i_city = 9;
        public static int i_country = 10;
        public static int i_rural = 11;
        public static int i_note = 12;
        public static int i_account = 13;
        public static int i_wholesale = 14;
        public static int i_flag = 15;
        public static int i_id = 16;

        public static int num_columns = i_id + 1;

        public string[] title;
        public int[] type;
        public int[] default_width;

        public CardTableColumns()
        {
            // Allocates 17 title slots before writing them.
            Array.Resize<string>(ref this.title, CardTableColumns.num_columns);



            title[i_firstname] = "First Name";
            title[i_lastname] = "Last Name";
            title[i_contact] = "Contact";
            title[i_alias] = "Alias";
            // The title "Email Address" also appears in EmailTableColumns. The labels still differ
            // because the prefixes differ: "CardEmail Address" here and "EmailEmail Address"
            // there.
            title[i_email] = "Email Address";
            title[i_phone] = "Phone Number";
            title[i_cell] = "Cell Number";
            title[i_fax] = "Fax Number";
            title[i_address] = "Address";
            title[i_city] = "City";
            title[i_country] = "Country";
            title[i_rural] = "Rural";
            title[i_note] = "Note";
            title[i_account] = "Account";
            title[i_wholesale] = "Wholesale";
            title[i_flag] = "Flag";
            title[i_id] = "ID";






            // Allocates 17 type slots.
            Array.Resize<int>(ref this.type, CardTableColumns.num_columns);

            type[i_firstname] = DataTypes.STRING;
            type[i_lastname] = DataTypes.STRING;
            type[i_contact] = DataTypes.STRING;
            type[i_alias] = DataTypes.STRING;
            type[i_email] = DataTypes.STRING;
            type[i_phone] = DataTypes.STRING;
            type[i_cell] = DataTypes.STRING;
            type[i_fax] = DataTypes.STRING;
            type[i_address] = DataTypes.STRING;
            type[i_city] = DataTypes.STRING;
            type[i_country] = DataTypes.STRING;
            // Rural, Account and Wholesale are bool columns, like Flag below.
            type[i_rural] = DataTypes.BOOL;
            type[i_note] = DataTypes.STRING;
            type[i_account] = DataTypes.BOOL;
            type[i_wholesale] = DataTypes.BOOL;
            // In this layout the Flag column is a plain bool, unlike the Flag column in
            // SaleTableColumns.
            type[i_flag] = DataTypes.BOOL;
            type[i_id] = DataTypes.INTEGER;


            // Allocates 17 width slots.
            Array.Resize<int>(ref this.default_width, CardTableColumns.num_columns);

            default_width[i_firstname] = 125;
            default_width[i_lastname] = 140;
            default_width[i_contact] = 90;
            default_width[i_alias] = 80;
            default_width[i_email] = 140;
            default_width[i_phone] = 100;
            default_width[i_cell] = 100;
            default_width[i_fax] = 100;
            default_width[i_address] = 160;
            default_width[i_city] = 90;
            default_width[i_country] = 90;
            // Each of the four bool columns gets a width of 35.
            default_width[i_rural] = 35;
            default_width[i_note] = 200;
            default_width[i_account] = 35;
            default_width[i_wholesale] = 35;
            default_width[i_flag] = 35;
            default_width[i_id] = 10;
        }

        /// <summary>
        /// Called only by Dispose(bool) when disposing is true.
        /// </summary>
        void release_resources()
        {

        }


        /// <summary>
        /// Example: index 11 (Rural, BOOL) returns typeof(bool), and index 16 (ID) returns
        /// typeof(int). Every other column here maps to string.
        /// </summary>
        public Type get_data_type(int i)
        {
            Type t;

            if (type[i] == DataTypes.INTEGER)
            {
                t = typeof(int);
            }
            else if (type[i] == DataTypes.STRING)
            {
                t = typeof(string);
            }
            else if (type[i] == DataTypes.MONEY)
            {
                t = typeof(decimal);
            }
            else if (type[i] == DataTypes.BOOL)
            {
                t = typeof(bool);
            }
            else if (type[i] == DataTypes.DATE)
            {
                t = typeof(DateTime);
            }
            else
            {
                t = typeof(string);
            }



            return t;
        }

        public string label(int index)
        {
            // Any index of 17 or more returns an empty string.
            if (index >= CardTableColumns.num_columns)
                return "";

            // For example, index 1 gives "CardLast Name".
            return "Card" + this.title[index];
        }



        /// <summary>
        /// Runs the empty cleanup only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release_resources();
            }
        }
        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static ListSortDirection sort_direction = ListSortDirection.Ascending;
        /// <summary>
        /// By default contacts sort by last name, A to Z. This is one of the few layouts that sort
        /// ascending.
        /// </summary>
        public static int sort_column = i_lastname;
    }
















    /// <summary>
    /// Column layout for the log of sent e-mails, with seven columns. Time is the only date column,
    /// ID is an integer and the rest are strings.
    /// </summary>
    class EmailTableColumns : IDisposable
    {
        /// <summary>
        /// Indices are contiguous from 0 to 6, so each array has seven slots.
        /// </summary>
        public static int i_time = 0;
        public static int i_recipient = 1;
        public static int i_address = 2;
        public static int i_subject = 3;
        public static int i_attachments = 4;
        public static int i_sent_by = 5;
        public static int i_id = 6;

        public static int num_columns = i_id + 1;

        public string[] title;
        public int[] type;
        public int[] default_width;

        public EmailTableColumns()
        {
            // Allocates seven title slots before writing them.
            Array.Resize<string>(ref this.title, EmailTableColumns.num_columns);


            title[i_time] = "Time";
            title[i_recipient] = "Recipient";
            title[i_address] = "Email Address";
            title[i_subject] = "Subject";
            // Attachments is typed as a string, not as an integer.
            title[i_attachments] = "Attachments";
            title[i_sent_by] = "Sent By";
            title[i_id] = "ID";




            // Allocates seven type slots.
            Array.Resize<int>(ref this.type, EmailTableColumns.num_columns);

            type[i_time] = DataTypes.DATE;
            type[i_recipient] = DataTypes.STRING;
            type[i_address] = DataTypes.STRING;
            type[i_subject] = DataTypes.STRING;
            type[i_attachments] = DataTypes.STRING;
            type[i_sent_by] = DataTypes.STRING;
            type[i_id] = DataTypes.INTEGER;



            // Allocates seven width slots.
            Array.Resize<int>(ref this.default_width, EmailTableColumns.num_columns);

            default_width[i_time] = 100;
            default_width[i_recipient] = 150;
            default_width[i_address] = 200;
            // Subject gets the largest default width in this layout, 250.
            default_width[i_subject] = 250;
            default_width[i_attachments] = 200;
            default_width[i_sent_by] = 120;
            default_width[i_id] = 10;
        }

        /// <summary>
        /// Called only by Dispose(bool) when disposing is true.
        /// </summary>
        void release_resources()
        {

        }


        /// <summary>
        /// Example: index 0 (Time) returns typeof(DateTime), and index 4 (Attachments) returns
        /// typeof(string).
        /// </summary>
        public Type get_data_type(int i)
        {
            Type t;

            if (type[i] == DataTypes.INTEGER)
            {
                t = typeof(int);
            }
            else if (type[i] == DataTypes.STRING)
            {
                t = typeof(string);
            }
            else if (type[i] == DataTypes.MONEY)
            {
                t = typeof(decimal);
            }
            else if (type[i] == DataTypes.BOOL)
            {
                t = typeof(bool);
            }
            else if (type[i] == DataTypes.DATE)
            {
                t = typeof(DateTime);
            }
            else
            {
                t = typeof(string);
            }



            return t;
        }

        public string label(int index)
        {
            // Any index of 7 or more returns an empty string.
            if (index >= EmailTableColumns.num_columns)
                return "";

            // For example, index 3 gives "EmailSubject".
            return "Email" + this.title[index];
        }



        /// <summary>
        /// Runs the empty cleanup only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release_resources();
            }
        }
        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static ListSortDirection sort_direction = ListSortDirection.Descending;
        /// <summary>
        /// By default sent e-mails sort by Time, newest first.
        /// </summary>
        public static int sort_column = i_time;
    }









    /// <summary>
    /// Column layout for the product list, with 16 columns. It has an Image slot at index 0, four
    /// listing prices plus a webshop value, stock figures, and the Next Schedule date it sorts by.
    /// </summary>
    class AuctionTableColumns : IDisposable
    {
        /// <summary>
        /// Indices are contiguous from 0 to 15, so each array has 16 slots.
        /// </summary>
        public static int i_image = 0;
        public static int i_pn = 1;
        public static int i_group = 2;
        public static int i_title = 3;
        public static int i_start = 4;
        public static int i_reserve = 5;
        public static int i_buynow = 6;
        public static int i_fpo = 7;
        public static int i_listings = 8;
        public static int i_length = 9;
        public static int i_next_schedule = 10;
        public static int i_stock = 11;
        public static int i_stockmin = 12;
        public static int i_images = 13;
        public static int i_webshop_value = 14;
        public static int i_id = 15;

        public static int num_columns = i_id + 1;

        public string[] title;
        public int[] type;
        public int[] default_width;

        public AuctionTableColumns()
        {
            // Allocates 16 title slots before writing them.
            Array.Resize<string>(ref this.title, AuctionTableColumns.num_columns);



            title[i_image] = "Image";
            title[i_pn] = "Part Number";
            title[i_group] = "Product Group";
            title[i_title] = "Title";
            title[i_start] = "Start Price";
            title[i_reserve] = "Reserve Price";
            title[i_buynow] = "Buy Now Price";
            title[i_fpo] = "Fixed Price Offer";
            title[i_listings] = "Current Listings";
            title[i_length] = "Auction Length";
            title[i_next_schedule] = "Next Schedule";
            title[i_stock] = "Stock Sum";
            title[i_stockmin] = "Stock Min";
            title[i_images] = "Images";
            title[i_webshop_value] = "Webshop Value";
            title[i_id] = "ID";






            // Allocates 16 type slots.
            Array.Resize<int>(ref this.type, AuctionTableColumns.num_columns);

            // The Image column is typed int (code 1), not code 7. So the Byte branch in
            // get_data_type is not reached by any column this layout defines.
            type[i_image] = DataTypes.INTEGER;
            type[i_pn] = DataTypes.STRING;
            type[i_group] = DataTypes.STRING;
            type[i_title] = DataTypes.STRING;
            // Start, Reserve, Buy Now, Fixed Price Offer and Webshop Value are the five MONEY
            // columns, so all five map to decimal.
            type[i_start] = DataTypes.MONEY;
            type[i_reserve] = DataTypes.MONEY;
            type[i_buynow] = DataTypes.MONEY;
            type[i_fpo] = DataTypes.MONEY;
            type[i_listings] = DataTypes.INTEGER;
            type[i_length] = DataTypes.INTEGER;
            // Next Schedule is the only DATE column here, and it is also the default sort column.
            type[i_next_schedule] = DataTypes.DATE;
            type[i_stock] = DataTypes.INTEGER;
            type[i_stockmin] = DataTypes.INTEGER;
            type[i_images] = DataTypes.INTEGER;
            type[i_webshop_value] = DataTypes.MONEY;
            type[i_id] = DataTypes.INTEGER;



            // Allocates 16 width slots.
            Array.Resize<int>(ref this.default_width, AuctionTableColumns.num_columns);

            // Image gets a narrow width of 35.
            default_width[i_image] = 35;
            default_width[i_pn] = 110;
            default_width[i_group] = 110;
            // Title gets the largest default width in this layout, 280.
            default_width[i_title] = 280;
            default_width[i_start] = 75;
            default_width[i_reserve] = 75;
            default_width[i_buynow] = 75;
            default_width[i_fpo] = 75;
            default_width[i_listings] = 50;
            default_width[i_length] = 65;
            default_width[i_next_schedule] = 100;
            default_width[i_stock] = 50;
            default_width[i_stockmin] = 50;
            default_width[i_images] = 45;
            default_width[i_webshop_value] = 75;
            default_width[i_id] = 10;
        }

        /// <summary>
        /// Called only by Dispose(bool) when disposing is true.
        /// </summary>
        void release_resources()
        {

        }


        /// <summary>
        /// This version maps code 7 to Byte. The same code maps to Object in SaleTableColumns, so a
        /// code's meaning depends on which class reads it.
        /// </summary>
        public Type get_data_type(int i)
        {
            // Example: index 0 (Image) carries the INTEGER code and returns typeof(int), and index
            // 10 (Next Schedule) returns typeof(DateTime).
            Type t;

            if (type[i] == DataTypes.INTEGER)
            {
                t = typeof(int);
            }
            else if (type[i] == DataTypes.STRING)
            {
                t = typeof(string);
            }
            else if (type[i] == DataTypes.MONEY)
            {
                t = typeof(decimal);
            }
            else if (type[i] == DataTypes.BOOL)
            {
                t = typeof(bool);
            }
            else if (type[i] == DataTypes.DATE)
            {
                t = typeof(DateTime);
            }
            else if (type[i] == 7)
            {
                t = typeof(System.Byte);
            }
            else
            {
                t = typeof(string);
            }



            return t;
        }

        public string label(int index)
        {
            // Any index of 16 or more returns an empty string.
            if (index >= AuctionTableColumns.num_columns)
                return "";

            // For example, index 3 gives "AuctionTitle".
            return "Auction" + this.title[index];
        }



        /// <summary>
        /// Runs the empty cleanup only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release_resources();
            }
        }
        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static ListSortDirection sort_direction = ListSortDirection.Descending;
        /// <summary>
        /// By default products sort by Next Schedule, latest first.
        /// </summary>
        public static int sort_column = i_next_schedule;
    }



    /// <summary>
    /// Column layout for the stock list, the largest here with 23 columns. It covers identity and
    /// grouping, stock and ordering figures, sales counts over three periods, average prices and
    /// profit, and an Active flag.
    /// </summary>
    class StockTableColumns : IDisposable
    {
        /// <summary>
        /// Indices are contiguous from 0 to 22, so each array has 23 slots.
        /// </summary>
        public static int i_pn = 0;
        public static int i_desc = 1;
        public static int i_group = 2;
        public static int i_built = 3;
        public static int i_count = 4;
        public static int i_operating = 5;
        public static int i_min = 6;
        public static int i_moq = 7;
        public static int i_on_order = 8;
        public static int i_leadtime = 9;
        public static int i_supplier = 10;
        public static int i_sell_quantity = 11;
        /// <summary>
        /// The 12-, 6- and 3-month sales counts sit at 12, 13 and 14, and all three are INTEGER.
        /// </summary>
        public static int i_sales12 = 12;
        public static int i_sales6 = 13;
        public static int i_sales3 = 14;
        public static int i_avg_sale_price = 15;
        public static int i_avg_purchase_price = 16;
        public static int i_avg_profit = 17;
        public static int i_avg_profit_percent = 18;
        public static int i_total_value = 19;
        public static int i_months_till_sold = 20;
        public static int i_active = 21;
        public static int i_id = 22;

        public static int num_columns = i_id + 1;

        public string[] title;
        public int[] type;
        public int[] default_width;

        public StockTableColumns()
        {
            // Allocates 23 title slots before writing them.
            Array.Resize<string>(ref this.title, StockTableColumns.num_columns);



            title[i_pn] = "Part Number";
            title[i_desc] = "Description";
            title[i_group] = "Product Group";
            title[i_built] = "Is Built";
            title[i_count] = "Current Stock";
            title[i_operating] = "Min Operating";
            title[i_min] = "Min Stock";
            title[i_moq] = "MOQ";
            title[i_on_order] = "On Order";
            title[i_leadtime] = "Lead Time";
            title[i_supplier] = "Supplier";
            title[i_sell_quantity] = "Sell Quantity";
            title[i_sales12] = "12 Month Sales";
            title[i_sales6] = "6 Month Sales";
            title[i_sales3] = "3 Month Sales";
            title[i_avg_sale_price] = "Sale Price";
            title[i_avg_purchase_price] = "Purchase Price";
            title[i_avg_profit] = "Avg Profit";
            title[i_avg_profit_percent] = "Avg Margin";
            title[i_total_value] = "Total Value";
            title[i_months_till_sold] = "Months Till Sold";
            title[i_active] = "Active";
            title[i_id] = "ID";






            // Allocates 23 type slots.
            Array.Resize<int>(ref this.type, StockTableColumns.num_columns);

            type[i_pn] = DataTypes.STRING;
            type[i_desc] = DataTypes.STRING;
            type[i_group] = DataTypes.STRING;
            // Is Built and Active are the two bool columns in this layout.
            type[i_built] = DataTypes.BOOL;
            type[i_count] = DataTypes.INTEGER;
            type[i_operating] = DataTypes.INTEGER;
            type[i_min] = DataTypes.INTEGER;
            type[i_moq] = DataTypes.INTEGER;
            type[i_on_order] = DataTypes.INTEGER;
            type[i_leadtime] = DataTypes.INTEGER;
            type[i_supplier] = DataTypes.STRING;
            type[i_sell_quantity] = DataTypes.INTEGER;
            type[i_sales12] = DataTypes.INTEGER;
            type[i_sales6] = DataTypes.INTEGER;
            type[i_sales3] = DataTypes.INTEGER;
            // Sale Price, Purchase Price, Avg Profit and Total Value are MONEY and map to decimal.
            type[i_avg_sale_price] = DataTypes.MONEY;
            type[i_avg_purchase_price] = DataTypes.MONEY;
            type[i_avg_profit] = DataTypes.MONEY;
            // Avg Margin is typed string (code 2), unlike the decimal money columns. So sorting on
            // it compares text, not numbers.
            type[i_avg_profit_percent] = DataTypes.STRING;
            type[i_total_value] = DataTypes.MONEY;
            type[i_months_till_sold] = DataTypes.INTEGER;
            type[i_active] = DataTypes.BOOL;
            type[i_id] = DataTypes.INTEGER;



            // Allocates 23 width slots.
            Array.Resize<int>(ref this.default_width, StockTableColumns.num_columns);

            default_width[i_pn] = 110;
            // Description gets the largest default width in this layout, 220.
            default_width[i_desc] = 220;
            default_width[i_group] = 100;
            default_width[i_built] = 40;
            default_width[i_count] = 60;
            default_width[i_operating] = 60;
            default_width[i_min] = 60;
            default_width[i_moq] = 55;
            default_width[i_on_order] = 60;
            default_width[i_leadtime] = 60;
            default_width[i_supplier] = 80;
            default_width[i_sell_quantity] = 60;
            default_width[i_sales12] = 65;
            default_width[i_sales6] = 65;
            default_width[i_sales3] = 65;
            default_width[i_avg_sale_price] = 80;
            default_width[i_avg_purchase_price] = 80;
            default_width[i_avg_profit] = 80;
            default_width[i_avg_profit_percent] = 100;
            default_width[i_total_value] = 100;
            default_width[i_months_till_sold] = 80;
            default_width[i_active] = 40;
            default_width[i_id] = 10;
        }

        /// <summary>
        /// Called only by Dispose(bool) when disposing is true.
        /// </summary>
        void release_resources()
        {

        }


        /// <summary>
        /// Example: index 18 (Avg Margin) carries the STRING code and returns typeof(string), while
        /// index 17 (Avg Profit) returns typeof(decimal).
        /// </summary>
        public Type get_data_type(int i)
        {
            Type t;

            if (type[i] == DataTypes.INTEGER)
            {
                t = typeof(int);
            }
            else if (type[i] == DataTypes.STRING)
            {
                t = typeof(string);
            }
            else if (type[i] == DataTypes.MONEY)
            {
                t = typeof(decimal);
            }
            else if (type[i] == DataTypes.BOOL)
            {
                t = typeof(bool);
            }
            else if (type[i] == DataTypes.DATE)
            {
                t = typeof(DateTime);
            }
            else
            {
                t = typeof(string);
            }



            return t;
        }

        public string label(int index)
        {
            // Any index of 23 or more returns an empty string.
            if (index >= StockTableColumns.num_columns)
                return "";

            // For example, index 4 gives "StockCurrent Stock".
            return "Stock" + this.title[index];
        }



        /// <summary>
        /// Runs the empty cleanup only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.release_resources();
            }
        }
        /// <summary>
        /// Calls Dispose(true) and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static ListSortDirection sort_direction = ListSortDirection.Ascending;
        /// <summary>
        /// By default stock sorts by part number, A to Z.
        /// </summary>
        public static int sort_column = i_pn;
    }
}
