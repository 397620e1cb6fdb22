/*
 * Builds the main window's pages and keeps their grids, filters and buttons working against the
 * shared dataset. load_pages makes the eight page controls the first time, then on every call
 * hands them the data and options, binds each grid through bind_grid and reapplies every page's
 * filter. bind_grid reads a *TableColumns object by reflection to build the columns, binds the
 * ones that match a dataset field and leaves the rest to grid_CellValueNeeded, which asks the
 * per-grid value function kept in grid_values. The filter methods turn text boxes, product groups,
 * option bits and date ranges into a DataView RowFilter. The button handlers open editing dialogs
 * and save their tables while holding a lock on the dataset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SqlDatabase;
using Utilities;

namespace AuctionManager {
    /// <summary>
    /// The main window's pages: each on a tab, its fields set, its grids showing the dataset's tables
    /// live and its buttons wired. The pages are made once; a database opened later is bound again.
    /// </summary>
    public partial class Form1 {
        /// <summary>
        /// Each page is null until load_pages first runs, and all eight are made together.
        /// </summary>
        private DashboardPage dashboard_page;
        private StockPage stock_page;
        private AuctionsPage auctions_page;
        private CardsPage cards_page;
        private EmailsPage emails_page;
        private TrademePage trademe_page;
        private WebshopPage webshop_page;
        private ReportsPage reports_page;
        /// <summary>
        /// For each bound grid, the function that fills its unbound columns. A grid with no key has
        /// not yet been given the CellValueNeeded handler, and a null function leaves every unbound
        /// cell at its type's empty value.
        /// </summary>
        private readonly Dictionary<DataGridView, Func<DataRow, int, object>> grid_values = new Dictionary<DataGridView, Func<DataRow, int, object>>();

        // The dataset column each grid column shows, in the order of the *TableColumns indexes; null for
        // a column worked out from other tables (or, where nothing stores it, left at its type's empty value).
        private static readonly string[] stock_fields = { "PartNumber", "Description", null, "IsBuilt", "Count", "MinOperating", "Min", "MOQ", null, "LeadTime", null, "SellQuantity", null, null, null, null, "AveragePurchasePrice", null, null, null, null, null, "ID" };
        /// <summary>
        /// Each array needs at least as many entries as its *TableColumns object has titles,
        /// because bind_grid reads fields[column.Index] for every column. The entry at the class's
        /// sort_column index also names the field the view is sorted by.
        /// </summary>
        private static readonly string[] auction_fields = { null, null, null, "Title", "StartPrice", "ReservePrice", "BuyNowPrice", "FixedPrice", null, "Duration", "NextSchedule", null, null, null, null, "ID" };
        private static readonly string[] card_fields = { "FirstName", "LastName", "Contact", "Alias", "Email", "Phone", "CellPhone", "Fax", "Address", "City", "Country", "Rural", "Note", "Account", "Wholesale", "Flag", "ID" };
        private static readonly string[] email_fields = { "Time", "ToName", "ToEmail", "Subject", null, null, "ID" };
        private static readonly string[] current_fields = { null, "Number", "Title", "Bid", "Start", "Reserve", "Buynow", null, null, null, null, "Date", null, "ID" };
        private static readonly string[] sold_fields = { "PartNumber", "Number", "Title", "Price", "Date", "SoldBy", null, "Shipping", "FBPlaced", null, "FBText", "FBType", "BuyerName", "BuyerEmail", "BuyerAddress", "BuyerMessage", null, "BuyerID", null, null, "ID" };
        private static readonly string[] answer_fields = { "ListingNumber", "Date", "MemberName", null, "Question", "Answer", "ID" };
        /// <summary>
        /// The last two order columns both read the order's ID field.
        /// </summary>
        private static readonly string[] order_fields = { "Date", null, "Total", null, "ShippingType", "Payment", "Comment", "ID", "ID" };
        private static readonly string[] product_fields = { "PartNumber", "Name", null, null, null, "Matched", null, "Price", null, "Active", null, "ID" };
        /// <summary>
        /// The customer grid's last column reads CustomerID, not ID.
        /// </summary>
        private static readonly string[] customer_fields = { "FirstName", "LastName", "Company", "Email", null, null, null, null, null, null, null, "CustomerID" };

        /// <summary>
        /// Can run more than once. The created flag decides whether the page controls are made, put
        /// on tabs and wired, which happens only on the first call. Fields, grids, lists and
        /// filters are set again on every call.
        /// </summary>
        partial void load_pages() {
            // stock_page stands in for all eight pages, because they are only ever made together.
            bool created = stock_page != null;
            if (!created) {
                dashboard_page = new DashboardPage();
                stock_page = new StockPage();
                auctions_page = new AuctionsPage();
                cards_page = new CardsPage();
                emails_page = new EmailsPage();
                trademe_page = new TrademePage();
                webshop_page = new WebshopPage();
                reports_page = new ReportsPage();
            }
            databaseDataSet ds = data.databaseDataSet;

            // The cards and e-mails pages get no fields here. Their grids are bound below and
            // their buttons are handled in this class.
            dashboard_page.data = data;
            dashboard_page.database = ds;
            dashboard_page.options = options;
            dashboard_page.log = log;
            stock_page.database = ds;
            stock_page.options = options;
            auctions_page.images = ds.Images;
            auctions_page.options = options;
            trademe_page.data = data;
            trademe_page.options = options;
            webshop_page.data = data;
            webshop_page.options = options;
            reports_page.data = data;
            reports_page.options = options;

            // The trailing indexes name the columns drawn as pictures, which for stock are the
            // built and active flags.
            bind_grid(stock_page.StockTable, new StockTableColumns(), options.enabled_columns.stock, ds.Stock, stock_fields, stock_value, StockTableColumns.i_built, StockTableColumns.i_active);
            // The dashboard's alert grid shows the same Stock table with the same computed
            // columns, but with no picture columns.
            bind_grid(dashboard_page.StockAlertTable, new StockTableColumns(), options.enabled_columns.stock, ds.Stock, stock_fields, stock_value);
            // Only active parts below their minimum count appear on the dashboard.
            set_filter(dashboard_page.StockAlertTable, "Count < Min", "ISNULL(Inactive, false) = false");
            bind_grid(auctions_page.AuctionsTable, new AuctionTableColumns(), options.enabled_columns.auctions, ds.Auctions, auction_fields, auction_value, AuctionTableColumns.i_image);
            // A null value function means every card column without a field shows its type's empty
            // value.
            bind_grid(cards_page.CardsTable, new CardTableColumns(), options.enabled_columns.cards, ds.Cards, card_fields, null, CardTableColumns.i_rural, CardTableColumns.i_account, CardTableColumns.i_wholesale, CardTableColumns.i_flag);
            bind_grid(emails_page.EmailsTable, new EmailTableColumns(), options.enabled_columns.emails, ds.EmailsSent, email_fields, email_value);
            // Only the questions column is computed: the number of answers stored for the
            // listing's number. Every other unbound column gets null and so stays empty.
            bind_grid(trademe_page.CurrentTMAuctionsTable, new CurrentAuctionTableColumns(), options.enabled_columns.tm_current, ds.TMCurrentListings, current_fields, (row, i) => i == CurrentAuctionTableColumns.i_questions ? (object)data.GetListingAnswers("" + row["Number"]).Length : null);
            // The feedback placed, received and type columns and the on-website column are drawn
            // as pictures.
            bind_grid(trademe_page.SoldTMAuctionsTable, new SoldAuctionTableColumns(), options.enabled_columns.tm_sold, ds.TMSoldListings, sold_fields, null, SoldAuctionTableColumns.i_fb_placed, SoldAuctionTableColumns.i_fb_received, SoldAuctionTableColumns.i_fb_type, SoldAuctionTableColumns.i_on_website);
            // The database keeps no unsold listings: that grid gets its columns only.
            bind_grid(trademe_page.UnsoldTMAuctionsTable, new UnsoldAuctionTableColumns(), options.enabled_columns.tm_unsold, new DataTable(), new string[UnsoldAuctionTableColumns.num_columns], null, UnsoldAuctionTableColumns.i_haswatchers);
            // The answered-by column turns the row's UserID into a user name; other unbound
            // columns stay empty.
            bind_grid(trademe_page.ListingAnswersTable, new ListingQuestionsTableColumns(), options.enabled_columns.listing_answers, ds.ListingQuestions, answer_fields, (row, i) => i == ListingQuestionsTableColumns.i_answered_by ? data.Functions.GetUsername(Ddb.GetIntValue(row, "UserID")) : null);
            bind_grid(webshop_page.WebShopOrdersTable, new WebshopOrderTableColumns(), options.enabled_columns.webshop_orders, ds.WebshopOrders, order_fields, order_value);
            bind_grid(webshop_page.WebShopProductsTable, new WebshopProductTableColumns(), options.enabled_columns.webshop_products, ds.WebshopProducts, product_fields, product_value, WebshopProductTableColumns.i_matched, WebshopProductTableColumns.i_active);
            bind_grid(webshop_page.WebShopCustomersTable, new WebshopCustomerTableColumns(), options.enabled_columns.webshop_customers, ds.WebshopCustomers, customer_fields, null, WebshopCustomerTableColumns.i_newsletter);

            // Both combo boxes are refilled from the groups as they are now, keeping any choice
            // that still exists.
            fill_groups(stock_page.ComboBox_ProductGroup);
            fill_groups(auctions_page.ComboBox_ProductGroup);
            // The sales report reads a source's place in this list as its ID.
            reports_page.editing = true;
            // The list is rebuilt in ID order on each call, so a source's place keeps matching the
            // order of the IDs.
            reports_page.ListBox_Reports3Source.Items.Clear();
            foreach (DataRow source in ds.SaleSource.Select("", "ID ASC")) reports_page.ListBox_Reports3Source.Items.Add("" + source["Label"]);
            // Every source starts selected, so the report covers all of them until the user
            // narrows the choice.
            for (int i = 0; i < reports_page.ListBox_Reports3Source.Items.Count; i++) reports_page.ListBox_Reports3Source.SetSelected(i, true);
            reports_page.editing = false;

            // The pages load when first shown, so they go on their tabs once their fields are set.
            if (!created) create_pages();
            // Each bind_grid call gives its grid a new DataView with no RowFilter, so every page's
            // filter has to be applied again here.
            filter_stock();
            filter_auctions();
            filter_cards();
            filter_emails();
            filter_trademe();
            filter_webshop();
            // The dashboard is refreshed now only when its tab is already showing. Otherwise the
            // tab-change handler refreshes it when the tab is chosen.
            if (TabControl_Main.SelectedTab == dashboard_page.Parent) dashboard_page.update();
        }

        /// <summary>
        /// Runs only once, from load_pages. Adding these handlers a second time would make each
        /// event run its handler twice.
        /// </summary>
        private void create_pages() {
            add_page("Dashboard", dashboard_page);
            add_page("Stock", stock_page);
            add_page("Listing Templates", auctions_page);
            add_page("Cards", cards_page);
            add_page("E-mails", emails_page);
            add_page("Trade Me", trademe_page);
            add_page("Webshop", webshop_page);
            add_page("Reports", reports_page);
            // From here on, choosing the dashboard or reports tab refreshes that page.
            TabControl_Main.SelectedIndexChanged += new EventHandler(TabControl_Main_SelectedIndexChanged);

            // The alert grid shares the stock grid's double-click handler. It works because
            // selected_rows reads the sender grid, and both grids hold Stock rows.
            dashboard_page.StockAlertTable.CellDoubleClick += new DataGridViewCellEventHandler(StockTable_CellDoubleClick);
            stock_page.Button_NewStock.Click += new EventHandler(Button_NewStock_Click);
            stock_page.Button_CopyStock.Click += new EventHandler(Button_CopyStock_Click);
            stock_page.Button_EditStock.Click += new EventHandler(Button_EditStock_Click);
            stock_page.Button_DeleteStock.Click += new EventHandler(Button_DeleteStock_Click);
            stock_page.Button_Analyse.Click += new EventHandler(Button_Analyse_Click);
            stock_page.Button_StockMoreFilterOptions.Click += new EventHandler(Button_StockMoreFilterOptions_Click);
            // Clicking the status label opens the same More options as the button.
            stock_page.Label_FilterOptionsStatus.Click += new EventHandler(Button_StockMoreFilterOptions_Click);
            stock_page.Button_ClearStockFilter.Click += new EventHandler(Button_ClearStockFilter_Click);
            stock_page.TextBox_StockFilter.TextChanged += new EventHandler(StockFilter_Changed);
            stock_page.ComboBox_ProductGroup.SelectedIndexChanged += new EventHandler(StockFilter_Changed);
            stock_page.StockTable.CellDoubleClick += new DataGridViewCellEventHandler(StockTable_CellDoubleClick);

            auctions_page.Button_NewAuction.Click += new EventHandler(Button_NewAuction_Click);
            auctions_page.Button_CopyAuction.Click += new EventHandler(Button_CopyAuction_Click);
            auctions_page.Button_EditAuction.Click += new EventHandler(Button_EditAuction_Click);
            auctions_page.Button_DeleteAuction.Click += new EventHandler(Button_DeleteAuction_Click);
            auctions_page.Button_ClearAuctionsFilter.Click += new EventHandler(Button_ClearAuctionsFilter_Click);
            auctions_page.TextBox_AuctionFilter.TextChanged += new EventHandler(AuctionFilter_Changed);
            auctions_page.ComboBox_ProductGroup.SelectedIndexChanged += new EventHandler(AuctionFilter_Changed);
            auctions_page.AuctionsTable.CellDoubleClick += new DataGridViewCellEventHandler(AuctionsTable_CellDoubleClick);

            cards_page.Button_CardAdd.Click += new EventHandler(Button_CardAdd_Click);
            cards_page.Button_CardEdit.Click += new EventHandler(Button_CardEdit_Click);
            cards_page.Button_CardDelete.Click += new EventHandler(Button_CardDelete_Click);
            cards_page.Button_CardSendEmail.Click += new EventHandler(Button_CardSendEmail_Click);
            cards_page.Button_CardEmailAccounts.Click += new EventHandler(Button_CardEmailAccounts_Click);
            cards_page.Button_ClearCardsFilter.Click += new EventHandler(Button_ClearCardsFilter_Click);
            cards_page.TextBox_CardFilter.TextChanged += new EventHandler(CardFilter_Changed);
            cards_page.CardsTable.CellDoubleClick += new DataGridViewCellEventHandler(CardsTable_CellDoubleClick);

            emails_page.Button_NewEmail.Click += new EventHandler(Button_NewEmail_Click);
            emails_page.Button_ReplyEmail.Click += new EventHandler(Button_ReplyEmail_Click);
            emails_page.Button_DeleteEmail.Click += new EventHandler(Button_DeleteEmail_Click);
            emails_page.Button_MoreFilterOptions.Click += new EventHandler(Button_MoreFilterOptions_Click);
            // As on the stock page, the filter status label opens the date range too.
            emails_page.Label_FilterOptionsStatus.Click += new EventHandler(Button_MoreFilterOptions_Click);
            emails_page.Button_ClearFilter.Click += new EventHandler(Button_ClearFilter_Click);
            emails_page.TextBox_Filter.TextChanged += new EventHandler(EmailFilter_Changed);
            emails_page.EmailsTable.CellDoubleClick += new DataGridViewCellEventHandler(EmailsTable_CellDoubleClick);

            trademe_page.Button_ClearTMFilter.Click += new EventHandler(Button_ClearTMFilter_Click);
            trademe_page.TextBox_TmAuctionsFilter.TextChanged += new EventHandler(TrademeFilter_Changed);

            webshop_page.Button_WebshopMoreFilterOptions.Click += new EventHandler(Button_WebshopMoreFilterOptions_Click);
            webshop_page.Label_FilterOptionsStatus.Click += new EventHandler(Button_WebshopMoreFilterOptions_Click);
            webshop_page.Button_ClearWebshopFilter.Click += new EventHandler(Button_ClearWebshopFilter_Click);
            webshop_page.TextBox_WebshopFilter.TextChanged += new EventHandler(WebshopFilter_Changed);
            webshop_page.WebShopProductsTable.CellDoubleClick += new DataGridViewCellEventHandler(WebShopProductsTable_CellDoubleClick);

            // The reports page needs only its date range button wired here; its graph is refreshed
            // from the tab handler and the date dialog.
            reports_page.Button_ReportsSelectDateRange.Click += new EventHandler(Button_ReportsSelectDateRange_Click);
        }

        /// <summary>
        /// Docking to Fill lets the page grow and shrink with its tab.
        /// </summary>
        private void add_page(string title, Control page) {
            TabPage tab = new TabPage(title);
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            TabControl_Main.TabPages.Add(tab);
        }

        /// <summary>
        /// Selects the Cards tab and the card's row (for the reminders).
        /// </summary>
        public void show_card(int card_id) {
            // The card's row is found by the ID column of the grid's view.
            show_row(cards_page.CardsTable, cards_page.TextBox_CardFilter, card_id);
        }

        /// <summary>
        /// Selects the Stock tab and the part's row (for the reminders).
        /// </summary>
        public void show_part(int part_id) {
            // The part's row is found the same way, in the stock grid's view.
            show_row(stock_page.StockTable, stock_page.TextBox_StockFilter, part_id);
        }

        /// <summary>
        /// If the current filter hides the row, the text filter is cleared. The resulting
        /// TextChanged refilters the view, and the index is then looked up again on the new view. A
        /// product group or More option can still hide the row after that.
        /// </summary>
        private void show_row(DataGridView grid, TextBox filter, int id) {
            TabControl_Main.SelectedTab = tab_of(grid);
            if (row_index(grid, id) < 0) filter.Text = "";
            DGV.SelectRow(grid, row_index(grid, id));
        }

        /// <summary>
        /// The position in the view is also the grid row's index, because the grid is bound to that
        /// view. The search is linear, and -1 means the view does not show the ID.
        /// </summary>
        private static int row_index(DataGridView grid, int id) {
            DataView view = (DataView)grid.DataSource;
            for (int i = 0; i < view.Count; i++) {
                if ((int)view[i]["ID"] == id) return i;
            }
            return -1;
        }

        /// <summary>
        /// Climbs through the Parent chain to the tab that holds the control. The control must sit
        /// inside a TabPage.
        /// </summary>
        private TabPage tab_of(Control control) {
            while (!(control is TabPage)) control = control.Parent;
            return (TabPage)control;
        }

        private void TabControl_Main_SelectedIndexChanged(object sender, EventArgs e) {
            // data is null until a database has been opened, so nothing is refreshed before that.
            if (data != null && TabControl_Main.SelectedTab == dashboard_page.Parent) dashboard_page.update();
            // update_graph gets true on every tab change, the same as after a new date range.
            if (data != null && TabControl_Main.SelectedTab == reports_page.Parent) reports_page.update_graph(true);
        }

        #region Grids

        /// <summary>
        /// Gives the grid the columns of a *TableColumns object (title, type, width, shown when its bit of
        /// enabled is set; images are the columns its page draws as pictures) and shows table through a
        /// view in the class's default order. Column i shows fields[i] of the row, or else what value
        /// gives for the row, or else its type's empty value.
        /// </summary>
        private void bind_grid(DataGridView grid, object columns, int enabled, DataTable table, string[] fields, Func<DataRow, int, object> value, params int[] images) {
            // The reflection rules: sort_column and sort_direction are static fields, title and
            // default_width are instance fields, and get_data_type and label are instance methods
            // taking a column index.
            Type type = columns.GetType();
            // The sort names a field, not a column. It is null when the class's sort column is a
            // computed one, and then the view keeps the table's order.
            string sort = fields[(int)type.GetField("sort_column").GetValue(null)];
            DataView view = new DataView(table);

            // The handler is attached only on a grid's first binding. Later bindings only replace
            // the value function, since one shared handler looks it up.
            if (!grid_values.ContainsKey(grid)) grid.CellValueNeeded += new DataGridViewCellValueEventHandler(grid_CellValueNeeded);
            grid_values[grid] = value;
            grid.VirtualMode = true;
            // The old view is detached before the columns are cleared and rebuilt. The new view is
            // attached only once every column has its DataPropertyName.
            grid.DataSource = null;
            // Column i is visible when bit i of enabled is set. For example, enabled = 5 (binary
            // 101) shows columns 0 and 2. The empty date format leaves dates in the default
            // format.
            add_columns(grid, columns, i => (enabled & 1 << i) != 0, (i, value_type) => images.Contains(i), "");
            foreach (DataGridViewColumn column in grid.Columns) {
                // A column is bound only when its field exists in the table. Columns with a null
                // field, or a field the table lacks (every column of the empty unsold table), stay
                // unbound and unsortable and are filled through CellValueNeeded.
                if (fields[column.Index] != null && table.Columns.Contains(fields[column.Index])) column.DataPropertyName = fields[column.Index];
                else column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // The direction comes from the class's static sort_direction; anything other than
            // Ascending sorts descending.
            if (sort != null && table.Columns.Contains(sort)) {
                view.Sort = sort + ((ListSortDirection)type.GetField("sort_direction").GetValue(null) == ListSortDirection.Ascending ? " ASC" : " DESC");
            }
            grid.DataSource = view;
        }

        /// <summary>
        /// Gives the grid one column for each of a *TableColumns object's columns: named by its label, with
        /// its title, type and width, shown where visible says and a picture where image says (given the
        /// column and its type). Decimals show as N2, dates in date_format.
        /// </summary>
        private static void add_columns(DataGridView grid, object columns, Func<int, bool> visible, Func<int, Type, bool> image, string date_format) {
            // The number of titles sets the number of columns, and default_width must be at least
            // as long.
            Type type = columns.GetType();
            string[] title = (string[])type.GetField("title").GetValue(columns);
            int[] width = (int[])type.GetField("default_width").GetValue(columns);

            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
            for (int i = 0; i < title.Length; i++) {
                // Each column's type comes from get_data_type. It chooses picture or text, the
                // format, and the empty value grid_CellValueNeeded uses.
                Type value_type = (Type)type.GetMethod("get_data_type").Invoke(columns, new object[] { i });
                DataGridViewColumn column = image(i, value_type) ? (DataGridViewColumn)new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
                // The column's Name comes from the object's label method, while HeaderText shows
                // its title.
                column.Name = (string)type.GetMethod("label").Invoke(columns, new object[] { i });
                column.HeaderText = title[i];
                column.ValueType = value_type;
                column.Width = width[i];
                // N2 shows two decimals with group separators, so 1234.5 shows as 1,234.50 in an
                // English culture.
                column.DefaultCellStyle.Format = (value_type == typeof(decimal)) ? "N2" : (value_type == typeof(DateTime)) ? date_format : "";
                column.Visible = visible(i);
                grid.Columns.Add(column);
            }
        }

        /// <summary>
        /// Runs for unbound columns in virtual mode. It fills them from the grid's value function,
        /// or else with the column type's empty value.
        /// </summary>
        private void grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
            DataGridView grid = (DataGridView)sender;
            // A grid row that is not backed by a DataRowView (such as a new row) gets no computed
            // value.
            DataRowView row = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            Type type = grid.Columns[e.ColumnIndex].ValueType;

            // Value functions return null for columns they do not handle, which then fall through
            // to the empty value below.
            if (row != null && grid_values[grid] != null) e.Value = grid_values[grid](row.Row, e.ColumnIndex);
            // Strings become "" and dates become DBNull, so a date cell shows blank rather than a
            // minimum date. Any other type gets a new default instance, such as 0 or false.
            if (e.Value == null) e.Value = type == typeof(string) ? "" : type == typeof(DateTime) ? DBNull.Value : Activator.CreateInstance(type);
        }

        /// <summary>
        /// Shows the grid's rows that meet every one of the terms (empty terms are left out).
        /// </summary>
        private void set_filter(DataGridView grid, params string[] terms) {
            ((DataView)grid.DataSource).RowFilter = string.Join(" AND ", terms.Where(t => t.Length > 0).Select(t => "(" + t + ")"));
        }

        /// <summary>
        /// Rows whose columns hold the text, wildcards and brackets matched as themselves; "" for no text.
        /// </summary>
        private static string text_filter(string text, params string[] columns) {
            // Text " ab " with columns Title and Subtitle gives "Title LIKE '*ab*' OR Subtitle
            // LIKE '*ab*'". Blank text gives "", which set_filter drops.
            string pattern = Expression.EscapeLike(text.Trim());
            return pattern.Length == 0 ? "" : string.Join(" OR ", columns.Select(c => c + " LIKE '*" + pattern + "*'"));
        }

        private static string date_filter(string column, DateTime from, DateTime to) {
            // Covers whole days and ignores times of day. A range from day D to day E keeps rows
            // from midnight of D up to, but not including, midnight after E, so all of day E is
            // kept.
            return column + " >= " + Expression.DateTime(from.Date) + " AND " + column + " < " + Expression.DateTime(to.Date.AddDays(1));
        }

        /// <summary>
        /// Every selected grid row must be bound to a DataRowView, because the cast is not checked.
        /// </summary>
        private static DataRow[] selected_rows(DataGridView grid) {
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem).Row).ToArray();
        }

        /// <summary>
        /// The column of the table's row with this ID, or "".
        /// </summary>
        private static string lookup(DataTable table, object id, string column) {
            // A non-int id, such as DBNull, gives "" without a search. Rows.Find needs the table's
            // primary key.
            DataRow row = (id is int) ? table.Rows.Find(id) : null;
            return row == null ? "" : "" + row[column];
        }

        /// <summary>
        /// A new row for table (not added to it) holding source's values, or each column's empty value.
        /// </summary>
        private static DataRow new_row(DataTable table, DataRow source) {
            // Only the first primary key column is skipped, which assumes a single-column key.
            // That column keeps whatever NewRow gave it.
            DataRow row = table.NewRow();
            foreach (DataColumn column in table.Columns) {
                if (column == table.PrimaryKey[0]) continue;
                // With no source, date columns get the current time and other columns get
                // Ddb.GetValue's value for a missing row. A copy takes its dates from the source
                // too.
                row[column] = (source == null && column.DataType == typeof(DateTime)) ? DateTime.Now : Ddb.GetValue(source, column.ColumnName, table);
            }
            return row;
        }

        /// <summary>
        /// Asks, then deletes the grid's selected rows, and the rows that belong to them, from the database.
        /// </summary>
        private void delete_rows(DataGridView grid, string what) {
            // Returns without asking when nothing is selected. All rows come from one grid, so
            // rows[0].Table is the table of every one.
            DataRow[] rows = selected_rows(grid);
            if (rows.Length == 0 || MessageBox.Show("Are you sure you want to delete the selected " + what + "?", "Delete " + what, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            DataTable table = rows[0].Table;
            lock (data.databaseDataSet) {
                bool ok = true;
                foreach (DataRow row in rows) {
                    // Only direct children are deleted, one relation level down; rows further
                    // below are not visited.
                    foreach (DataRelation relation in table.ChildRelations) {
                        foreach (DataRow child in row.GetChildRows(relation)) child.Delete();
                    }
                    row.Delete();
                }
                // The child tables are saved before the parent, so the parent's deletion is saved
                // only after its children's. The &= does not short-circuit, so every child table
                // is saved even after one fails.
                foreach (DataRelation relation in table.ChildRelations) ok &= data.UpdateTable(relation.ChildTable, options.general.current_user_id, true);
                // The single & saves the parent table even after a child table failed, and any
                // failure shows one message.
                if (!(ok & data.UpdateTable(table, options.general.current_user_id, true))) {
                    MessageBox.Show("There was an error deleting the " + what + ". Please see the log for details.", "Database Error");
                }
            }
        }

        /// <summary>
        /// Lists the product groups as they are now, keeping the chosen one while it is still there.
        /// </summary>
        private void fill_groups(ComboBox box) {
            // The choice is kept by its text. A group that is gone gives IndexOf -1, which
            // Math.Max turns into index 0, "All Product Groups".
            string chosen = box.Text;
            box.Items.Clear();
            box.Items.Add("All Product Groups");
            foreach (DataRow group in data.databaseDataSet.ProductGroups.Select("", "Order ASC")) box.Items.Add("" + group["Label"]);
            // Once create_pages has wired the combo boxes, a change of index here can refilter the
            // page through SelectedIndexChanged.
            box.SelectedIndex = Math.Max(box.Items.IndexOf(chosen), 0);
        }

        private string group_filter(ComboBox box) {
            // The label is looked up as typed in the box. Index 0 ("All Product Groups") or an
            // unknown label gives no term, and duplicate labels take the first group found.
            DataRow[] groups = data.databaseDataSet.ProductGroups.Select("Label = '" + Expression.EscapeChars(box.Text) + "'");
            return (box.SelectedIndex > 0 && groups.Length > 0) ? "GroupID = " + groups[0]["ID"] : "";
        }

        /// <summary>
        /// Opens ChooseDateRange for the page with these values; OK gives them back changed.
        /// </summary>
        private bool choose_dates(int page, ref DateTime from, ref DateTime to, ref int bits) {
            // The ref values are written back only when the dialog closes with OK. A caller that
            // does not use the dates or bits passes locals that are then discarded.
            ChooseDateRange dlg = new ChooseDateRange();
            dlg.filter_page = page;
            dlg.date_from = from;
            dlg.date_to = to;
            // The bits travel to the dialog as a short and come back widened to int.
            dlg.filter_bits = (short)bits;
            bool ok = dlg.ShowDialog(this) == DialogResult.OK;
            if (ok) {
                from = dlg.date_from;
                to = dlg.date_to;
                bits = dlg.filter_bits;
            }
            dlg.Dispose();
            return ok;
        }

        private static string dates_text(DateTime from, DateTime to) {
            // Each date shows as day, short month name and four-digit year, with a dash between
            // the two dates.
            return from.ToString("d MMM yyyy") + " - " + to.ToString("d MMM yyyy");
        }

        #endregion

        #region Stock

        /// <summary>
        /// Stock columns that are not stock fields: the group and supplier names, the quantity on order,
        /// whether it is active, its value, and its sales: the quantity sold in the last 12, 6 and 3 months
        /// and the average price and profit over all its sales (cancelled sales, quotes and service
        /// orders left out, as in the part's analysis).
        /// </summary>
        private object stock_value(DataRow part, int i) {
            // The cheap columns are answered first. Every sales column makes its own scan of the
            // part's sale lines for each cell it shows.
            if (i == StockTableColumns.i_group) return lookup(data.databaseDataSet.ProductGroups, part["GroupID"], "Label");
            if (i == StockTableColumns.i_supplier) return lookup(data.databaseDataSet.Suppliers, part["SupplierID"], "Name");
            if (i == StockTableColumns.i_on_order) return data.Functions.GetPartOnOrderQuantity(part);
            if (i == StockTableColumns.i_active) return !Ddb.GetBoolValue(part, "Inactive");
            int count = Ddb.GetIntValue(part, "Count");
            decimal cost = Ddb.GetDecimalValue(part, "AveragePurchasePrice"), total = 0;
            // The stock value is count times average purchase price; 5 parts at 4.00 give 20.00.
            if (i == StockTableColumns.i_total_value) return count * cost;

            int[] sold = new int[4];       // all, 12, 6 and 3 months
            foreach (DataRow line in data.databaseDataSet.SaleParts.Select("PartID = " + part["ID"])) {
                DataRow sale = line.GetParentRow("Sales_SaleParts");
                int status = Ddb.GetIntValue(sale, "Status");
                // Cancelled sales, quotes and service orders count neither in the quantities nor
                // in the total.
                if (sale == null || status == Sale.Status.Cancelled || status == Sale.Status.Quote || Ddb.GetBoolValue(sale, "IsServiceOrder")) continue;
                int quantity = Ddb.GetIntValue(line, "Quantity");
                // The total covers every counted sale, not only recent ones, so the average price
                // is taken over the part's whole history.
                total += data.Functions.GetSalePartSubtotal(line);
                sold[0] += quantity;
                for (int k = 1; k < 4; k++) {
                    // 12 >> (k - 1) gives 12, 6 and 3 months for k = 1, 2 and 3. A sale dated
                    // within that many months of now adds to sold[k].
                    if (Ddb.GetDateTimeValue(sale, "Date") >= DateTime.Now.AddMonths(-(12 >> (k - 1)))) sold[k] += quantity;
                }
            }
            // Total 300 over 12 units gives 25; with nothing sold the price is 0.
            decimal price = sold[0] > 0 ? total / sold[0] : 0;
            // With a tax rate of 15, a price of 25 becomes 25 / 1.15, about 21.74.
            decimal net_price = price / (1 + (decimal)options.general.tax_rate / 100);      // GST taken out, as in the part's analysis
            // Assumes i_sales12 to i_sales3 are consecutive indexes: i_sales12 reads sold[1], the
            // next reads sold[2], and i_sales3 reads sold[3].
            if (i >= StockTableColumns.i_sales12 && i <= StockTableColumns.i_sales3) return sold[i - StockTableColumns.i_sales12 + 1];
            if (i == StockTableColumns.i_avg_sale_price) return price;
            // As in the analysis, a part that is unsold or was never bought shows no profit.
            bool bought = !part.IsNull("AveragePurchasePrice");
            // A net price of 21.74 against a cost of 15 gives an average profit of 6.74.
            if (i == StockTableColumns.i_avg_profit) return (sold[0] > 0 && bought) ? net_price - cost : 0;
            // Returned as text: the example above gives 6.74 * 100 / 21.74, shown as "31.0%". An
            // unsold or never-bought part gives "".
            if (i == StockTableColumns.i_avg_profit_percent) return (price > 0 && bought) ? ((net_price - cost) * 100 / net_price).ToString("0.0") + "%" : "";
            // Integer months of stock at last year's rate: 10 in stock with 40 sold in 12 months
            // gives 120 / 40 = 3. Nothing sold in the last year gives 0.
            if (i == StockTableColumns.i_months_till_sold) return sold[1] > 0 ? count * 12 / sold[1] : 0;
            // Every other unbound stock column stays empty.
            return null;
        }

        /// <summary>
        /// The text box, the product group and the More... options (options.stock.filter_bits) together.
        /// </summary>
        private void filter_stock() {
            // Bit 1 includes inactive parts, bit 2 includes built parts, bit 4 shows only low
            // stock and bit 8 shows only National Price File items. For example, bits = 5 shows
            // low stock among active and inactive parts, with built parts hidden.
            int bits = options.stock.filter_bits;
            string[] names = { "Include Inactive Parts", "Include Built Parts", "ONLY Low Stock Items", "ONLY National Price File Items" };
            set_filter(stock_page.StockTable, data.Expressions.StockTextToExpression(stock_page.TextBox_StockFilter.Text), group_filter(stock_page.ComboBox_ProductGroup),
                (bits & 1) == 0 ? "ISNULL(Inactive, false) = false" : "", (bits & 2) == 0 ? "ISNULL(IsBuilt, false) = false" : "",
                (bits & 4) != 0 ? "Count < Min" : "", (bits & 8) != 0 ? "NatPriceFileEnabled = true" : "");
            // Bit k matches names[k], so bits = 5 shows "Include Inactive Parts, ONLY Low Stock
            // Items", and 0 shows an empty label.
            stock_page.Label_FilterOptionsStatus.Text = string.Join(", ", names.Where((name, k) => (bits & 1 << k) != 0));
        }

        private void StockFilter_Changed(object sender, EventArgs e) => filter_stock();
        /// <summary>
        /// Clearing the text refilters the page through TextChanged.
        /// </summary>
        private void Button_ClearStockFilter_Click(object sender, EventArgs e) => stock_page.TextBox_StockFilter.Text = "";
        private void Button_NewStock_Click(object sender, EventArgs e) => edit_stock(new_part(null));
        /// <summary>
        /// With nothing selected, edit_stock returns at once.
        /// </summary>
        private void Button_EditStock_Click(object sender, EventArgs e) => edit_stock(selected_rows(stock_page.StockTable));

        private void Button_CopyStock_Click(object sender, EventArgs e) {
            DataRow[] rows = selected_rows(stock_page.StockTable);
            // A copy is made only when exactly one part is selected.
            if (rows.Length == 1) edit_stock(new_part(rows[0]));
        }

        /// <summary>
        /// A new part as new_row makes it, with no purchase price until stock of it is received.
        /// </summary>
        private DataRow new_part(DataRow source) {
            DataRow part = new_row(data.databaseDataSet.Stock, source);
            // A null price is what stock_value tests for "never bought", so a new or copied part
            // shows no profit until it is bought.
            part["AveragePurchasePrice"] = DBNull.Value;
            return part;
        }

        private void Button_DeleteStock_Click(object sender, EventArgs e) => delete_rows(stock_page.StockTable, "stock items");

        private void StockTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A double-click on the header (row -1) is ignored; otherwise the whole selection is
            // edited.
            if (e.RowIndex >= 0) edit_stock(selected_rows((DataGridView)sender));
        }

        /// <summary>
        /// One part (a new one has a negative ID) is edited and saved by the dialog. Several are edited
        /// together: the dialog gets a row holding the values they share (the others empty), and what it
        /// holds on OK is given to each of them.
        /// </summary>
        private void edit_stock(params DataRow[] parts) {
            if (parts.Length == 0) return;
            EditStockItemDialog dlg = new EditStockItemDialog();
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            dlg.editing_multiple = parts.Length > 1;
            // For several parts, the dialog gets a detached new row as a holder, and the parts'
            // rows are not touched until OK.
            dlg.part = (databaseDataSet.StockRow)(dlg.editing_multiple ? data.databaseDataSet.Stock.NewRow() : parts[0]);
            DataColumn[] columns = data.databaseDataSet.Stock.Columns.Cast<DataColumn>().Where(c => c != data.databaseDataSet.Stock.PrimaryKey[0]).ToArray();
            if (dlg.editing_multiple) {
                foreach (DataColumn column in columns) {
                    // A column keeps its value only when every part holds the same one. Equals
                    // treats DBNull as equal to DBNull, so a field that is empty on all parts
                    // stays empty.
                    dlg.part[column] = parts.All(p => p[column].Equals(parts[0][column])) ? parts[0][column] : DBNull.Value;
                }
            }
            // A single part is saved by the dialog itself, so only a multiple edit is saved here.
            if (dlg.ShowDialog(this) == DialogResult.OK && dlg.editing_multiple) {
                lock (data.databaseDataSet) {
                    foreach (DataRow part in parts) {
                        // Only the fields the holder has filled are copied. A field left empty
                        // keeps each part's own value, so this path cannot clear a field.
                        foreach (DataColumn column in columns.Where(c => !dlg.part.IsNull(c))) part[column] = dlg.part[column];
                    }
                    if (!data.UpdateTable(data.databaseDataSet.Stock, options.general.current_user_id, true)) {
                        MessageBox.Show("There was an error saving the parts. Please see the log for details.", "Database Error");
                    }
                }
            }
            dlg.Dispose();
            // The dialog's Edit Groups button may have changed the groups.
            fill_groups(stock_page.ComboBox_ProductGroup);
            // Both group lists are refilled after the dialog, whatever result it closed with.
            fill_groups(auctions_page.ComboBox_ProductGroup);
        }

        private void Button_Analyse_Click(object sender, EventArgs e) {
            DataRow[] rows = selected_rows(stock_page.StockTable);
            // Analysis works on exactly one part.
            if (rows.Length != 1) return;
            ProductAnalysisDialog dlg = new ProductAnalysisDialog();
            dlg.part = rows[0];
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void Button_StockMoreFilterOptions_Click(object sender, EventArgs e) {
            // The stock page's dialog uses only the filter bits, so these dates are placeholders
            // that are then discarded.
            DateTime from = DateTime.Now, to = DateTime.Now;
            if (choose_dates(ChooseDateRange.FilterPage.Stock, ref from, ref to, ref options.stock.filter_bits)) filter_stock();
        }

        #endregion

        #region Listing templates

        /// <summary>
        /// Template columns that are not template fields: its images, part numbers and group, and its
        /// parts' stock (the sum of their counts and of their minimums) and webshop value. Which current
        /// listings came from a template is not stored, so that column stays empty.
        /// </summary>
        private object auction_value(DataRow auction, int i) {
            // The image and images columns both show the number of images the template has.
            if (i == AuctionTableColumns.i_image || i == AuctionTableColumns.i_images) return auction.GetChildRows("Auctions_Images").Length;
            if (i == AuctionTableColumns.i_pn) return data.GetAuctionPartNumbers(auction);
            if (i == AuctionTableColumns.i_group) return lookup(data.databaseDataSet.ProductGroups, auction["GroupID"], "Label");
            int stock = 0, minimum = 0;
            decimal value = 0;
            foreach (DataRow line in auction.GetChildRows("Auctions_AuctionParts")) {
                // A line whose PartID is not an int has no part.
                DataRow part = (line["PartID"] is int) ? data.databaseDataSet.Stock.Rows.Find(line["PartID"]) : null;
                int quantity = Ddb.GetIntValue(line, "Quantity");
                // A price of decimal.MinValue means the part has no webshop price; that line adds
                // to the stock and minimum sums but not to the value.
                decimal price = data.Functions.GetWebshopPrice(Ddb.GetStrValue(part, "PartNumber"), quantity);
                stock += Ddb.GetIntValue(part, "Count");
                minimum += Ddb.GetIntValue(part, "Min");
                // For example, a line priced 5 for a quantity of 2 adds 10.
                if (price != decimal.MinValue) value += price * quantity;
            }
            if (i == AuctionTableColumns.i_stock) return stock;
            if (i == AuctionTableColumns.i_stockmin) return minimum;
            if (i == AuctionTableColumns.i_webshop_value) return value;
            return null;
        }

        /// <summary>
        /// Listing templates have no More options, so the status label is simply cleared.
        /// </summary>
        private void filter_auctions() {
            set_filter(auctions_page.AuctionsTable, text_filter(auctions_page.TextBox_AuctionFilter.Text, "Title", "Subtitle"), group_filter(auctions_page.ComboBox_ProductGroup));
            auctions_page.Label_FilterOptionsStatus.Text = "";
        }

        private void AuctionFilter_Changed(object sender, EventArgs e) => filter_auctions();
        private void Button_ClearAuctionsFilter_Click(object sender, EventArgs e) => auctions_page.TextBox_AuctionFilter.Text = "";
        /// <summary>
        /// The new template stays detached until edit_auction saves it.
        /// </summary>
        private void Button_NewAuction_Click(object sender, EventArgs e) => edit_auction(new_row(data.databaseDataSet.Auctions, null));
        private void Button_DeleteAuction_Click(object sender, EventArgs e) => delete_rows(auctions_page.AuctionsTable, "listing templates");

        private void Button_CopyAuction_Click(object sender, EventArgs e) {
            DataRow[] rows = selected_rows(auctions_page.AuctionsTable);
            // Only the template's own fields are copied into the new row; its parts, images and
            // other child rows are not.
            if (rows.Length == 1) edit_auction(new_row(data.databaseDataSet.Auctions, rows[0]));
        }

        private void Button_EditAuction_Click(object sender, EventArgs e) {
            DataRow[] rows = selected_rows(auctions_page.AuctionsTable);
            if (rows.Length == 1) edit_auction(rows[0]);
        }

        private void AuctionsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A double-click edits the selected template, the same as the Edit button, and is
            // ignored on the header row.
            if (e.RowIndex >= 0) Button_EditAuction_Click(sender, e);
        }

        /// <summary>
        /// The dialog edits the template and its parts, schedules, shipping options and images in the
        /// dataset; OK saves them (a new template is added first, and its rows follow its new ID).
        /// </summary>
        private void edit_auction(DataRow auction) {
            EditAuctionDialog dlg = new EditAuctionDialog();
            dlg.auction = (databaseDataSet.AuctionsRow)auction;
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                lock (data.databaseDataSet) {
                    DataTable table = data.databaseDataSet.Auctions;
                    // A detached row (new or copied) is added with AddRow; an existing one is
                    // saved with its table. The child tables are saved afterwards, and any failure
                    // gives one message.
                    bool ok = auction.RowState == DataRowState.Detached ? data.AddRow(table, auction, options.general.current_user_id, true) : data.UpdateTable(table, options.general.current_user_id, true);
                    foreach (DataRelation relation in table.ChildRelations) ok &= data.UpdateTable(relation.ChildTable, options.general.current_user_id, true);
                    if (!ok) MessageBox.Show("There was an error saving the listing template. Please see the log for details.", "Database Error");
                }
            }
            dlg.Dispose();
            // The dialog can change the groups, so both group lists are refilled.
            fill_groups(stock_page.ComboBox_ProductGroup);
            fill_groups(auctions_page.ComboBox_ProductGroup);
        }

        #endregion

        #region Cards

        /// <summary>
        /// The card filter is one expression built by data.Expressions from the text.
        /// </summary>
        private void filter_cards() => set_filter(cards_page.CardsTable, data.Expressions.CardsTextToExpression(cards_page.TextBox_CardFilter.Text));
        private void CardFilter_Changed(object sender, EventArgs e) => filter_cards();
        private void Button_ClearCardsFilter_Click(object sender, EventArgs e) => cards_page.TextBox_CardFilter.Text = "";
        /// <summary>
        /// -1 asks the card dialog for a new card.
        /// </summary>
        private void Button_CardAdd_Click(object sender, EventArgs e) => edit_card(-1);
        private void Button_CardDelete_Click(object sender, EventArgs e) => delete_rows(cards_page.CardsTable, "cards");

        private void Button_CardEdit_Click(object sender, EventArgs e) {
            DataRow[] rows = selected_rows(cards_page.CardsTable);
            if (rows.Length == 1) edit_card((int)rows[0]["ID"]);
        }

        private void CardsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex >= 0) Button_CardEdit_Click(sender, e);
        }

        /// <summary>
        /// The dialog saves the card itself; a negative ID makes a new card.
        /// </summary>
        private void edit_card(int card_id) {
            // Nothing is saved here, since the dialog saves the card itself.
            CardDialog dlg = new CardDialog();
            dlg.cardID = card_id;
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void Button_CardSendEmail_Click(object sender, EventArgs e) {
            DataRow[] rows = selected_rows(cards_page.CardsTable);
            // Only a single selected card can be e-mailed.
            if (rows.Length == 1) send_mail(null, (databaseDataSet.CardsRow)rows[0], null);
        }

        /// <summary>
        /// To the card's accounts contact: the card as the e-mail sees it has the accounts address and contact.
        /// </summary>
        private void Button_CardEmailAccounts_Click(object sender, EventArgs e) {
            DataRow[] rows = selected_rows(cards_page.CardsTable);
            if (rows.Length != 1) return;
            DataRow card = Ddb.CopyDatarow(rows[0], data.databaseDataSet.Cards);
            // The e-mail address is always taken from EmailAccounts, even when that field is
            // empty.
            card["Email"] = rows[0]["EmailAccounts"];
            // The contact is replaced only when an accounts contact is given.
            if (Ddb.GetStrValue(rows[0], "ContactAccounts").Length != 0) card["Contact"] = rows[0]["ContactAccounts"];
            send_mail(null, (databaseDataSet.CardsRow)card, null);
        }

        #endregion

        #region E-mails

        /// <summary>
        /// Sent e-mail columns that are not its fields: its attachments' file names and the sender's name.
        /// </summary>
        private object email_value(DataRow email, int i) {
            // Shows only the file names, so stored paths to quote.pdf and notes.txt show as
            // "quote.pdf; notes.txt".
            if (i == EmailTableColumns.i_attachments) return string.Join("; ", sent_files(email).Select(System.IO.Path.GetFileName));
            // The sender is looked up from the e-mail's UserID.
            if (i == EmailTableColumns.i_sent_by) return data.Functions.GetUsername(Ddb.GetIntValue(email, "UserID"));
            return null;
        }

        /// <summary>
        /// The paths of the files the e-mail was sent with.
        /// </summary>
        private static string[] sent_files(DataRow email) {
            // Splits on "; ", the separator email_value joins with. An empty field gives no files.
            return Ddb.GetStrValue(email, "Attachments").Split(new[] { "; " }, StringSplitOptions.RemoveEmptyEntries);
        }

        private void filter_emails() {
            // The text is matched against the recipient's name, the recipient's address and the
            // subject, within the chosen dates.
            set_filter(emails_page.EmailsTable, text_filter(emails_page.TextBox_Filter.Text, "ToName", "ToEmail", "Subject"), date_filter("Time", options.email.filter_date_from, options.email.filter_date_to));
            emails_page.Label_FilterOptionsStatus.Text = dates_text(options.email.filter_date_from, options.email.filter_date_to);
        }

        private void EmailFilter_Changed(object sender, EventArgs e) => filter_emails();
        private void Button_ClearFilter_Click(object sender, EventArgs e) => emails_page.TextBox_Filter.Text = "";
        private void Button_NewEmail_Click(object sender, EventArgs e) => send_mail(null, null, null);
        private void Button_DeleteEmail_Click(object sender, EventArgs e) => delete_rows(emails_page.EmailsTable, "e-mails");

        private void Button_ReplyEmail_Click(object sender, EventArgs e) {
            DataRow[] rows = selected_rows(emails_page.EmailsTable);
            if (rows.Length == 1) send_mail(null, null, (databaseDataSet.EmailsSentRow)rows[0]);
        }

        private void Button_MoreFilterOptions_Click(object sender, EventArgs e) {
            // The e-mails page uses only the dates, so this bits value is discarded. OK writes the
            // dates straight into options.
            int bits = 0;
            if (choose_dates(ChooseDateRange.FilterPage.Emails, ref options.email.filter_date_from, ref options.email.filter_date_to, ref bits)) filter_emails();
        }

        private void EmailsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            DataRow[] rows = selected_rows(emails_page.EmailsTable);
            // A header double-click (row -1) or a selection other than one row shows nothing.
            if (e.RowIndex < 0 || rows.Length != 1) return;
            DataTable files = new DataTable();
            files.Columns.Add("ID", typeof(int));
            files.Columns.Add("FileName", typeof(string));
            files.Columns.Add("FileData", typeof(byte[]));
            // Each file gets its place in the list as its ID and no data, so the preview receives
            // names and paths only.
            foreach (string file in sent_files(rows[0])) files.Rows.Add(files.Rows.Count, file, DBNull.Value);
            PreviewDialog dlg = new PreviewDialog();
            dlg.content = "" + rows[0]["Body"];
            dlg.title = "" + rows[0]["Subject"];
            dlg.attachments = files.Select();
            dlg.options = options;
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        #endregion

        #region Trade Me, webshop and reports

        /// <summary>
        /// One text box filters the current, sold and answers grids; the unsold grid gets no
        /// filter.
        /// </summary>
        private void filter_trademe() {
            string text = trademe_page.TextBox_TmAuctionsFilter.Text;
            set_filter(trademe_page.CurrentTMAuctionsTable, text_filter(text, "Number", "Title"));
            set_filter(trademe_page.SoldTMAuctionsTable, text_filter(text, "Number", "Title", "PartNumber", "BuyerName", "BuyerID"));
            set_filter(trademe_page.ListingAnswersTable, text_filter(text, "ListingNumber", "MemberName", "Question", "Answer"));
        }

        private void TrademeFilter_Changed(object sender, EventArgs e) => filter_trademe();
        private void Button_ClearTMFilter_Click(object sender, EventArgs e) => trademe_page.TextBox_TmAuctionsFilter.Text = "";

        /// <summary>
        /// Order columns that are not order fields: the customer's name and the status's.
        /// </summary>
        private object order_value(DataRow order, int i) {
            // An order whose CustomerID is not an int has no customer.
            DataRow customer = (order["CustomerID"] is int) ? data.databaseDataSet.WebshopCustomers.Rows.Find(order["CustomerID"]) : null;
            // Trim removes the space between names when one is missing, and a missing customer
            // gives "".
            if (i == WebshopOrderTableColumns.i_customer) return (Ddb.GetStrValue(customer, "FirstName") + " " + Ddb.GetStrValue(customer, "LastName")).Trim();
            // The status name is found from the order's Status ID.
            if (i == WebshopOrderTableColumns.i_status) return lookup(data.databaseDataSet.WebshopOrderStatus, order["Status"], "Name");
            return null;
        }

        /// <summary>
        /// Product columns that are not product fields: its part's description and count, and how many
        /// the orders hold. The webshop's own quantity, weight and viewings are not stored.
        /// </summary>
        private object product_value(DataRow product, int i) {
            // A product whose PartID is not an int has no part, and so no description or count.
            DataRow part = (product["PartID"] is int) ? data.databaseDataSet.Stock.Rows.Find(product["PartID"]) : null;
            if (i == WebshopProductTableColumns.i_desc) return Ddb.GetStrValue(part, "Description");
            if (i == WebshopProductTableColumns.i_local_q) return Ddb.GetIntValue(part, "Count");
            // The sold column is the sum of Quantity over the order lines with this product's ID.
            if (i == WebshopProductTableColumns.i_sold) return Ddb.ComputeInt(data.databaseDataSet.WebshopOrderProducts, "Sum(Quantity)", "ProductID = " + product["ID"]);
            return null;
        }

        private void filter_webshop() {
            string text = webshop_page.TextBox_WebshopFilter.Text;
            // Only the orders grid is limited to the chosen dates; products and customers are
            // filtered by text alone.
            set_filter(webshop_page.WebShopOrdersTable, text_filter(text, "Comment", "Payment", "ShippingType"), date_filter("Date", options.webshop.filter_date_from, options.webshop.filter_date_to));
            set_filter(webshop_page.WebShopProductsTable, text_filter(text, "PartNumber", "Name"));
            set_filter(webshop_page.WebShopCustomersTable, text_filter(text, "FirstName", "LastName", "Company", "Email"));
            webshop_page.Label_FilterOptionsStatus.Text = dates_text(options.webshop.filter_date_from, options.webshop.filter_date_to);
        }

        private void WebshopFilter_Changed(object sender, EventArgs e) => filter_webshop();
        private void Button_ClearWebshopFilter_Click(object sender, EventArgs e) => webshop_page.TextBox_WebshopFilter.Text = "";

        private void Button_WebshopMoreFilterOptions_Click(object sender, EventArgs e) {
            // The webshop page uses only the dates, and OK writes them straight into options.
            int bits = 0;
            if (choose_dates(ChooseDateRange.FilterPage.Webshop, ref options.webshop.filter_date_from, ref options.webshop.filter_date_to, ref bits)) filter_webshop();
        }

        private void WebShopProductsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            DataRow[] rows = selected_rows(webshop_page.WebShopProductsTable);
            // A header double-click (row -1) or a selection other than one row is ignored.
            if (e.RowIndex < 0 || rows.Length != 1) return;
            EditWebshopProductPricesDialog dlg = new EditWebshopProductPricesDialog();
            dlg.options = options;
            dlg.product = rows[0];
            // On OK the whole WebshopProducts table is saved, and a failed save shows a message.
            if (dlg.ShowDialog(this) == DialogResult.OK && !data.UpdateTable(data.databaseDataSet.WebshopProducts, options.general.current_user_id, true)) {
                MessageBox.Show("There was an error saving the product's prices. Please see the log for details.", "Database Error");
            }
            dlg.Dispose();
        }

        private void Button_ReportsSelectDateRange_Click(object sender, EventArgs e) {
            int bits = 0;
            // After OK the graph is redrawn with the new dates.
            if (choose_dates(ChooseDateRange.FilterPage.Reports, ref options.reports.filter_date_from, ref options.reports.filter_date_to, ref bits)) reports_page.update_graph(true);
        }

        #endregion
    }
}
