/*
 * Runs the Sales and Suppliers tabs of the main window: it builds the two pages once, binds each
 * grid to its own DataTable, and refills those tables from the shared dataset whenever a tab is
 * opened or something is saved. Every read or write of the dataset happens inside a lock on it,
 * and every refill keeps the selected row by its ID. The sales grid shows either the date, status
 * and flag filter from the options or a filter expression passed to show_sales, with the search
 * box narrowing the shown rows further. Purchase orders are edited in a dialog that calls back
 * here to change stock counts and their average purchase price.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SqlDatabase;
using Utilities;

namespace AuctionManager {
    /// <summary>
    /// The sales view and the suppliers/purchase orders view, on tabs of the main window.
    /// </summary>
    public partial class Form1 {
        /// <summary>
        /// Null until create_sales_views runs; show_sales and load_sales_views test it to know
        /// whether the pages exist yet.
        /// </summary>
        private SalesPage sales_page;
        private TabPage sales_tab;
        /// <summary>
        /// Opens and closes the right hand pane of the sales page and records its state in the
        /// options.
        /// </summary>
        private CollapsiblePanel sale_panel;
        private SuppliersPage suppliers_page;
        private TabPage suppliers_tab;
        /// <summary>
        /// Column descriptions for the three main grids; their label() names the grid and DataTable
        /// columns, and the ID column's label is how rows are found again after a refill.
        /// </summary>
        private SaleTableColumns stcinfo = new SaleTableColumns();
        private SuppliersTableColumns sutcinfo = new SuppliersTableColumns();
        private PurchaseOrdersTableColumns potcinfo = new PurchaseOrdersTableColumns();
        /// <summary>
        /// A filter expression on the Sales table (show_sales); while it is set, it replaces the
        /// date, status and flag filters.
        /// </summary>
        private string sales_filter = "";
        /// <summary>
        /// True while fill_sales_table rebuilds the rows, so that the many selection changes this
        /// causes do not each reload the pane.
        /// </summary>
        private bool filling_sales;

        /// <summary>
        /// The views are made once; after a database switch they are filled again from the new one.
        /// </summary>
        partial void load_sales_views() {
            // The order matters: the pane's lists are filled before the sales table, because
            // filling the table shows the selected sale and picks its source and shipping method
            // in those lists by label.
            if (sales_page == null) create_sales_views();
            fill_sale_lists();
            fill_sales_table();
            fill_suppliers_table();
            fill_purchase_orders_table();
        }

        /// <summary>
        /// Shows the Sales tab with only the sales that the filter expression on the Sales table
        /// selects (e.g. "ID = 12"), until the filter is cleared or other filter options are chosen.
        /// </summary>
        public void show_sales(string filter) {
            // Before the pages exist there is no tab to show, so the call does nothing.
            if (sales_page == null) return;
            sales_filter = filter;
            // Clearing the search box also clears the grid's row filter through its TextChanged
            // handler, so every row the expression selects is shown.
            sales_page.TextBox_SaleFilter.Text = "";
            // When the tab is already open nothing fires, so the table is refilled here; otherwise
            // selecting the tab refills it through TabControl_Main_SelectedIndexChanged_Sales.
            if (TabControl_Main.SelectedTab == sales_tab) fill_sales_table();
            else TabControl_Main.SelectedTab = sales_tab;
        }

        private void create_sales_views() {
            // The sale parts grid has no field for its column info; the object is only needed to
            // build that grid.
            SalePartsTableColumns sptcinfo = new SalePartsTableColumns();

            // The pages share the form's options object, so any change made through it is seen by
            // the form as well.
            sales_page = new SalesPage();
            sales_page.options = options;
            sales_page.Dock = DockStyle.Fill;
            sales_tab = new TabPage("Sales");
            sales_tab.Controls.Add(sales_page);
            TabControl_Main.TabPages.Add(sales_tab);
            suppliers_page = new SuppliersPage();
            suppliers_page.Dock = DockStyle.Fill;
            suppliers_tab = new TabPage("Suppliers");
            suppliers_tab.Controls.Add(suppliers_page);
            TabControl_Main.TabPages.Add(suppliers_tab);
            // One handler serves both tabs and refills whichever of them becomes selected.
            TabControl_Main.SelectedIndexChanged += new EventHandler(TabControl_Main_SelectedIndexChanged_Sales);

            // The id and low stock columns are never shown, the others as the options say. No
            // SaleParts column holds a reason, so that column stays hidden too.
            bind_view_columns(sales_page.SalesTable, stcinfo, i => i != SaleTableColumns.i_id && i != SaleTableColumns.i_low_stock && (options.enabled_columns.sales & 1 << i) != 0,
                SaleTableColumns.sort_column, SaleTableColumns.sort_direction);
            // Only the part number, description, quantity, price, discount and subtotal columns
            // stay visible; the part, price type and ID columns are still filled, and the lines
            // are listed in ID order.
            bind_view_columns(sales_page.SalePartsTable, sptcinfo, i => i != SalePartsTableColumns.i_reason && i != SalePartsTableColumns.i_part_id && i != SalePartsTableColumns.i_price_type && i != SalePartsTableColumns.i_id,
                SalePartsTableColumns.i_id, System.ComponentModel.ListSortDirection.Ascending);
            // Supplier and purchase order grids hide only their ID column, whatever the options
            // say.
            bind_view_columns(suppliers_page.SuppliersTable, sutcinfo, i => i != SuppliersTableColumns.i_id, SuppliersTableColumns.sort_column, SuppliersTableColumns.sort_direction);
            bind_view_columns(suppliers_page.PurchaseOrdersTable, potcinfo, i => i != PurchaseOrdersTableColumns.i_id, PurchaseOrdersTableColumns.sort_column, PurchaseOrdersTableColumns.sort_direction);

            sales_page.SalesTable.SelectionChanged += new EventHandler(SalesTable_SelectionChanged);
            sales_page.TextBox_SaleFilter.TextChanged += new EventHandler(TextBox_SaleFilter_TextChanged);
            sales_page.Button_ClearSaleFilter.Click += new EventHandler(Button_ClearSaleFilter_Click);
            sales_page.Button_SaleMoreFilterOptions.Click += new EventHandler(Button_SaleMoreFilterOptions_Click);
            sales_page.Label_FilterOptionsStatus.LinkClicked += new LinkLabelLinkClickedEventHandler(Label_FilterOptionsStatus_LinkClicked);
            sales_page.Button_NewSale.Click += new EventHandler(Button_NewSale_Click);
            sales_page.Button_DeleteSale.Click += new EventHandler(Button_DeleteSale_Click);
            sales_page.Button_SaveSale.Click += new EventHandler(Button_SaveSale_Click);
            sales_page.Button_SalePanel.Click += new EventHandler(Button_SalePanel_Click);
            sales_page.Button_Invoice.Click += new EventHandler(Button_Invoice_Click);
            sales_page.Button_CommercialInvoice.Click += new EventHandler(Button_CommercialInvoice_Click);
            sales_page.Button_Quotation.Click += new EventHandler(Button_Quotation_Click);
            sales_page.Button_PackingList.Click += new EventHandler(Button_PackingList_Click);
            sales_page.Button_ServiceOrder.Click += new EventHandler(Button_ServiceOrder_Click);
            sales_page.Button_EmailSale.Click += new EventHandler(Button_EmailSale_Click);
            suppliers_page.Button_NewSupplier.Click += new EventHandler(Button_NewSupplier_Click);
            suppliers_page.Button_EditSupplier.Click += new EventHandler(Button_EditSupplier_Click);
            // A double click on a supplier cell does the same as the Edit button; the handler
            // ignores its arguments, so it can take either event.
            suppliers_page.SuppliersTable.CellDoubleClick += new DataGridViewCellEventHandler(Button_EditSupplier_Click);
            suppliers_page.Button_DeleteSupplier.Click += new EventHandler(Button_DeleteSupplier_Click);
            suppliers_page.Button_NewPurchaseOrder.Click += new EventHandler(Button_NewPurchaseOrder_Click);
            suppliers_page.Button_EditPurchaseOrder.Click += new EventHandler(Button_EditPurchaseOrder_Click);
            suppliers_page.PurchaseOrdersTable.CellDoubleClick += new DataGridViewCellEventHandler(Button_EditPurchaseOrder_Click);

            // The right hand pane collapses to nothing; its width and state are kept in the profile.
            SplitContainer split = sales_page.SplitContainer_Sale;
            // A saved width is applied only if it leaves at least 20 pixels of room, so a value
            // saved for a wider window cannot push the splitter past the edge; 0 or less means
            // none is saved.
            if (options.general.window_splitter_sale > 0 && options.general.window_splitter_sale < split.Width - 20) split.SplitterDistance = options.general.window_splitter_sale;
            sale_panel = new CollapsiblePanel(split, split.Panel2.Width, 0);
            sale_panel.side = CollapsiblePanel.Side.Right;
            sale_panel.on_opened = delegate { options.general.sale_panel_collapsed = false; };
            sale_panel.on_closed = delegate { options.general.sale_panel_collapsed = true; };
            // The pane's state and the container's collapse are both set from the one saved flag,
            // so they start out agreeing.
            sale_panel.is_open = !options.general.sale_panel_collapsed;
            split.Panel2Collapsed = options.general.sale_panel_collapsed;
            // While the pane slides shut the splitter is fixed; those moves are not the user's.
            split.SplitterMoved += delegate { if (!split.IsSplitterFixed && !split.Panel2Collapsed) options.general.window_splitter_sale = split.SplitterDistance; };
            SplitContainer suppliers_split = suppliers_page.SplitContainer_Suppliers;
            // Same bounds check as the sales splitter, but this pane does not collapse, so each
            // move is saved.
            if (options.general.suppliers_splitter > 0 && options.general.suppliers_splitter < suppliers_split.Width - 20) suppliers_split.SplitterDistance = options.general.suppliers_splitter;
            suppliers_split.SplitterMoved += delegate { options.general.suppliers_splitter = suppliers_split.SplitterDistance; };
        }

        /// <summary>
        /// Binds the grid to a new table with one column for each of a *TableColumns object's
        /// columns (add_columns; dates shown as short dates), sorted as it says. Booleans (and the
        /// sales flag) are image columns, which the page's formatting fills.
        /// </summary>
        private static void bind_view_columns(DataGridView grid, object columns, Func<int, bool> visible, int sort_column, System.ComponentModel.ListSortDirection sort_direction) {
            // The grid owns its DataTable; the fill methods reach it again through grid.DataSource
            // and replace its rows.
            DataTable table = new DataTable();

            // Bool and object typed columns become image columns, the last argument gives the date
            // format, and the visible predicate receives each column's index.
            add_columns(grid, columns, visible, (i, type) => type == typeof(bool) || type == typeof(object), "d");
            // Each grid column is bound to the table column of the same name and type, which is
            // why the fill methods can set values by column index and find cells by label.
            foreach (DataGridViewColumn column in grid.Columns) table.Columns.Add(column.DataPropertyName = column.Name, column.ValueType);
            // Bracketing the name lets labels with spaces sort. For example, with the third column
            // labelled "Tracking Number" and a descending sort, the string is "[Tracking Number]
            // DESC".
            table.DefaultView.Sort = "[" + grid.Columns[sort_column].Name + "] " + (sort_direction == System.ComponentModel.ListSortDirection.Ascending ? "ASC" : "DESC");
            grid.DataSource = table;
        }

        /// <summary>
        /// The row of the table whose ID is in the grid's current row, or null.
        /// </summary>
        private DataRow view_selected_row(DataGridView grid, string id_column, DataTable table) {
            // No current row, for example in an empty grid, means nothing is selected.
            if (grid.CurrentRow == null) return null;
            return SqlDatabase.Database.Row(table, grid.CurrentRow.Cells[id_column].Value);
        }

        /// <summary>
        /// Makes the row with this ID the grid's selected row; the first row when none has it.
        /// </summary>
        private static void view_select_row(DataGridView grid, string id_column, object id) {
            // Starting from 0 makes the first row the fallback when the ID is null or no longer
            // present, for example after its row was deleted.
            int index = 0;

            for (int i = 0; i < grid.Rows.Count; i++) {
                // The loop does not stop at a match, so if several rows matched, the last would be
                // chosen.
                if (grid.Rows[i].Cells[id_column].Value.Equals(id)) index = i;
            }
            DGV.SelectRow(grid, index);
        }

        private void TabControl_Main_SelectedIndexChanged_Sales(object sender, EventArgs e) {
            // Sales and orders made elsewhere (new sales from listings, the stock page) show when
            // the tab is opened.
            if (data == null) return;
            if (TabControl_Main.SelectedTab == sales_tab) {
                fill_sale_lists();
                fill_sales_table();
            } else if (TabControl_Main.SelectedTab == suppliers_tab) {
                fill_suppliers_table();
                fill_purchase_orders_table();
            }
        }

        #region Sales

        private databaseDataSet.SalesRow selected_sale() {
            // The grid's row holds copies of the values, so the sale is looked up again in the
            // Sales table by the ID in the current row.
            return (databaseDataSet.SalesRow)view_selected_row(sales_page.SalesTable, stcinfo.label(SaleTableColumns.i_id), data.databaseDataSet.Sales);
        }

        /// <summary>
        /// The pane's lists: the statuses, the sale sources and the shipping methods.
        /// </summary>
        private void fill_sale_lists() {
            // The status labels are added in their own order, so an item's index is its status
            // value; show_selected_sale and Button_SaveSale_Click depend on this.
            sales_page.ComboBox_SaleStatus.Items.Clear();
            sales_page.ComboBox_SaleStatus.Items.AddRange(Sale.StatusText.labels);
            sales_page.ComboBox_SaleSource.Items.Clear();
            sales_page.ComboBox_SaleShippingMethod.Items.Clear();
            lock (data.databaseDataSet) {
                // Sources are listed in ID order and shipping methods by label; both lists hold
                // labels only, and saving maps a label back to its ID.
                foreach (DataRow source in data.databaseDataSet.SaleSource.Select("", "ID ASC"))
                    sales_page.ComboBox_SaleSource.Items.Add(Ddb.GetStrValue(source, "Label"));
                foreach (DataRow method in data.databaseDataSet.ShippingMethods.Select("", "Label ASC"))
                    sales_page.ComboBox_SaleShippingMethod.Items.Add(Ddb.GetStrValue(method, "Label"));
            }
        }

        /// <summary>
        /// The Sales filter of the date range and of the statuses whose bit (1 &lt;&lt; status) is
        /// set; service orders only with bit 256.
        /// </summary>
        private string sales_expression() {
            // The list starts with -1 so that the IN clause is never empty; with no status bit set
            // it matches no sale.
            string statuses = "-1";

            // A filter from show_sales replaces everything else here, including the service order
            // exclusion.
            if (sales_filter.Length > 0) return sales_filter;
            for (int status = Sale.Status.Pending; status <= Sale.Status.Quote; status++) {
                // Each status value s from Pending to Quote is kept when bit s is set; with bits 1
                // and 3 set and both values in that range, statuses becomes "-1,1,3".
                if ((options.sales.filter_bits & 1 << status) != 0) statuses += "," + status;
            }
            // Adding a day to the end date makes the last day count in full: the upper bound is
            // midnight at the start of the next day, and the comparison is strict.
            return "(Date >= " + Expression.DateTime(options.sales.filter_date_from.Date) + ") AND (Date < " + Expression.DateTime(options.sales.filter_date_to.Date.AddDays(1))
                + ") AND (Status IN (" + statuses + "))" + (((options.sales.filter_bits & 256) == 0) ? " AND (ISNULL(IsServiceOrder, false) = false)" : "");
        }

        private void fill_sales_table() {
            DataTable table = (DataTable)sales_page.SalesTable.DataSource;
            DataGridViewRow current = sales_page.SalesTable.CurrentRow;
            // The ID of the current row is taken before the rows are cleared, so the same sale can
            // be selected again afterwards.
            object selected_id = (current == null) ? null : current.Cells[stcinfo.label(SaleTableColumns.i_id)].Value;

            filling_sales = true;
            // Only the rows are replaced; the table's columns, sort and search filter stay as they
            // are.
            table.Rows.Clear();
            lock (data.databaseDataSet) {
                // The sales with a part whose stock is below its minimum.
                int method = data.Configuration.StockCountCheckMethod;
                // A sale has low stock when any of its lines refers to a part that StockLowCheck
                // reports as low; the two sets map parts to their IDs and then lines to their sale
                // IDs, so each sale needs only one lookup.
                HashSet<int> low_stock_parts = new HashSet<int>(data.databaseDataSet.Stock.Select()
                    .Where(part => data.Functions.StockLowCheck(Ddb.GetStrValue(part, "PartNumber"), method)).Select(part => Ddb.GetIntValue(part, "ID")));
                HashSet<int> low_stock_sales = new HashSet<int>(data.databaseDataSet.SaleParts.Select()
                    .Where(line => low_stock_parts.Contains(Ddb.GetIntValue(line, "PartID"))).Select(line => Ddb.GetIntValue(line, "SaleID")));

                foreach (DataRow sale in data.databaseDataSet.Sales.Select(sales_expression())) {
                    // Card, source and shipping method may be missing; each null is shown as an
                    // empty text or, for the flag, as false.
                    DataRow card = SqlDatabase.Database.Row(data.databaseDataSet.Cards, sale["CardID"]);
                    DataRow source = SqlDatabase.Database.Row(data.databaseDataSet.SaleSource, sale["Source"]);
                    DataRow shipping = SqlDatabase.Database.Row(data.databaseDataSet.ShippingMethods, sale["ShippingMethodID"]);
                    object[] values = new object[SaleTableColumns.num_columns];

                    // A sale is flagged through its card; bit 512 keeps flagged sales.
                    values[SaleTableColumns.i_flag] = card != null && Ddb.GetBoolValue(card, "Flag");
                    // Flagged sales are skipped only while the date and status filter is in use; a
                    // show_sales filter keeps them.
                    if ((bool)values[SaleTableColumns.i_flag] && (options.sales.filter_bits & 512) == 0 && sales_filter.Length == 0) continue;
                    values[SaleTableColumns.i_date] = sale["Date"];
                    values[SaleTableColumns.i_label] = Ddb.GetStrValue(sale, "Label");
                    values[SaleTableColumns.i_amount] = Ddb.GetDecimalValue(sale, "Total");
                    // Status is shown as its text; show_selected_sale reads the number again from
                    // the Sales row.
                    values[SaleTableColumns.i_status] = Sale.StatusText.FromStatus(Ddb.GetIntValue(sale, "Status"));
                    values[SaleTableColumns.i_name] = data.GetCardName(card);
                    values[SaleTableColumns.i_email] = (card == null) ? "" : Ddb.GetStrValue(card, "Email");
                    values[SaleTableColumns.i_tracking_num] = Ddb.GetStrValue(sale, "TrackingNumber");
                    values[SaleTableColumns.i_source] = (source == null) ? "" : Ddb.GetStrValue(source, "Label");
                    values[SaleTableColumns.i_shipping] = (shipping == null) ? "" : Ddb.GetStrValue(shipping, "Label");
                    values[SaleTableColumns.i_low_stock] = low_stock_sales.Contains(Ddb.GetIntValue(sale, "ID"));
                    values[SaleTableColumns.i_service_order] = Ddb.GetBoolValue(sale, "IsServiceOrder");
                    // The ID is the key that selected_sale and view_select_row use to find the row
                    // again.
                    values[SaleTableColumns.i_id] = sale["ID"];
                    table.Rows.Add(values);
                }
            }
            // The flag is cleared before the reselect below, so that selection change may reload
            // the pane too; show_selected_sale is then called outright in case the selection did
            // not change.
            filling_sales = false;
            // The link label names the show_sales filter when one is in use, otherwise the date
            // range.
            sales_page.Label_FilterOptionsStatus.Text = (sales_filter.Length > 0) ? "Showing " + sales_filter
                : Time.ShortDateString(options.sales.filter_date_from) + " - " + Time.ShortDateString(options.sales.filter_date_to);
            view_select_row(sales_page.SalesTable, stcinfo.label(SaleTableColumns.i_id), selected_id);
            show_selected_sale();
        }

        /// <summary>
        /// The selected sale's parts below the sales grid and its details on the pane.
        /// </summary>
        private void show_selected_sale() {
            DataTable parts = (DataTable)sales_page.SalePartsTable.DataSource;
            databaseDataSet.SalesRow sale = selected_sale();

            // The pane is cleared first, so when no sale is selected it is left empty rather than
            // showing the previous sale.
            parts.Rows.Clear();
            sales_page.ComboBox_SaleStatus.SelectedIndex = -1;
            sales_page.ComboBox_SaleSource.SelectedIndex = -1;
            sales_page.ComboBox_SaleShippingMethod.SelectedIndex = -1;
            sales_page.TextBox_SaleTrackingNumber.Text = "";
            sales_page.CheckBox_SaleServiceOrder.Checked = false;
            sales_page.TextBox_SaleNote.Text = "";
            if (sale == null) return;
            lock (data.databaseDataSet) {
                // Lines are found by their SaleID; a line whose part is no longer in Stock still
                // shows, with an empty part number.
                foreach (DataRow line in data.databaseDataSet.SaleParts.Select("SaleID = " + sale.ID)) {
                    DataRow part = SqlDatabase.Database.Row(data.databaseDataSet.Stock, line["PartID"]);
                    object[] values = new object[SalePartsTableColumns.num_columns];

                    values[SalePartsTableColumns.i_pn] = (part == null) ? "" : Ddb.GetStrValue(part, "PartNumber");
                    values[SalePartsTableColumns.i_desc] = Ddb.GetStrValue(line, "Description");
                    // The reason column is always given an empty string, as no SaleParts field
                    // holds one.
                    values[SalePartsTableColumns.i_reason] = "";
                    values[SalePartsTableColumns.i_quantity] = Ddb.GetIntValue(line, "Quantity");
                    values[SalePartsTableColumns.i_price] = Ddb.GetDecimalValue(line, "Price");
                    // The discount is stored as text with a percent sign, so this column does not
                    // sort by number.
                    values[SalePartsTableColumns.i_discount] = Ddb.GetDecimalValue(line, "Discount") + "%";
                    values[SalePartsTableColumns.i_subtotal] = data.Functions.GetSalePartSubtotal(line);
                    values[SalePartsTableColumns.i_part_id] = Ddb.GetIntValue(line, "PartID");
                    values[SalePartsTableColumns.i_price_type] = Ddb.GetIntValue(line, "PriceType");
                    values[SalePartsTableColumns.i_id] = line["ID"];
                    parts.Rows.Add(values);
                }
                // The status index is set only when the status has a label, since the index equals
                // the status value and a value with no label would not be a valid item.
                if (Sale.StatusText.FromStatus(Ddb.GetIntValue(sale, "Status")).Length > 0) sales_page.ComboBox_SaleStatus.SelectedIndex = Ddb.GetIntValue(sale, "Status");
                DataRow source = SqlDatabase.Database.Row(data.databaseDataSet.SaleSource, sale["Source"]);
                DataRow shipping = SqlDatabase.Database.Row(data.databaseDataSet.ShippingMethods, sale["ShippingMethodID"]);
                // Sources and shipping methods are chosen by label; an item not in the list leaves
                // the box with no selection.
                sales_page.ComboBox_SaleSource.SelectedItem = (source == null) ? null : Ddb.GetStrValue(source, "Label");
                sales_page.ComboBox_SaleShippingMethod.SelectedItem = (shipping == null) ? null : Ddb.GetStrValue(shipping, "Label");
                sales_page.TextBox_SaleTrackingNumber.Text = Ddb.GetStrValue(sale, "TrackingNumber");
                sales_page.CheckBox_SaleServiceOrder.Checked = Ddb.GetBoolValue(sale, "IsServiceOrder");
                sales_page.TextBox_SaleNote.Text = Ddb.GetStrValue(sale, "Note");
            }
        }

        private void SalesTable_SelectionChanged(object sender, EventArgs e) {
            // During a refill the pane is loaded once at the end instead of once for each row
            // change.
            if (!filling_sales) show_selected_sale();
        }

        private void TextBox_SaleFilter_TextChanged(object sender, EventArgs e) {
            // The label, name, e-mail or tracking number holds the text; wildcards match themselves.
            string pattern = Expression.EscapeLike(sales_page.TextBox_SaleFilter.Text);
            ((DataTable)sales_page.SalesTable.DataSource).DefaultView.RowFilter = (pattern.Length == 0) ? ""
                : string.Join(" OR ", new int[] { SaleTableColumns.i_label, SaleTableColumns.i_name, SaleTableColumns.i_email, SaleTableColumns.i_tracking_num }.Select(i => "[" + stcinfo.label(i) + "] LIKE '*" + pattern + "*'"));
        }

        private void Button_ClearSaleFilter_Click(object sender, EventArgs e) {
            // Clears both filter kinds: the show_sales expression and, through the text box, the
            // row filter.
            sales_filter = "";
            sales_page.TextBox_SaleFilter.Text = "";
            fill_sales_table();
        }

        /// <summary>
        /// Clicking the status text opens the same filter dialog as the button.
        /// </summary>
        private void Label_FilterOptionsStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => Button_SaleMoreFilterOptions_Click(sender, e);

        private void Button_SaleMoreFilterOptions_Click(object sender, EventArgs e) {
            ChooseDateRange dlg = new ChooseDateRange();
            Button button = sales_page.Button_SaleMoreFilterOptions;

            dlg.filter_page = ChooseDateRange.FilterPage.Sales;
            dlg.date_from = options.sales.filter_date_from;
            dlg.date_to = options.sales.filter_date_to;
            dlg.filter_bits = (short)options.sales.filter_bits;
            // The dialog opens just below the button, in screen coordinates.
            dlg.Location = button.PointToScreen(new Point(0, button.Height));
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                options.sales.filter_date_from = dlg.date_from;
                options.sales.filter_date_to = dlg.date_to;
                // The new range and bits are written to the options only when the dialog ends with
                // OK; a cancel keeps the old filter.
                options.sales.filter_bits = dlg.filter_bits;
                // Choosing filter options ends a filter set by show_sales.
                sales_filter = "";
                fill_sales_table();
            }
            dlg.Dispose();
        }

        private void Button_SalePanel_Click(object sender, EventArgs e) {
            // The pane is opened when either the container is collapsed or the panel is marked
            // closed, so a container and panel that disagree are brought open.
            if (sales_page.SplitContainer_Sale.Panel2Collapsed || !sale_panel.is_open) sale_panel.open(); else sale_panel.close();
        }

        /// <summary>
        /// A sale to a card picked with SelectCardDialog, of one of each part picked with
        /// SelectPartDialog.
        /// </summary>
        private void Button_NewSale_Click(object sender, EventArgs e) {
            int card_id, sale_id;
            int[] part_ids;

            using (SelectCardDialog dlg = new SelectCardDialog()) {
                dlg.data = data;
                dlg.options = options;
                dlg.selected_id = -1;
                // Ending either dialog without a choice stops before anything is written.
                if (dlg.ShowDialog(this) != DialogResult.OK || dlg.selected_id < 0) return;
                card_id = dlg.selected_id;
            }
            using (SelectPartDialog dlg = new SelectPartDialog()) {
                dlg.data = data;
                dlg.options = options;
                dlg.allow_multiple = true;
                if (dlg.ShowDialog(this) != DialogResult.OK || dlg.selectedIDs == null || dlg.selectedIDs.Length == 0) return;
                part_ids = dlg.selectedIDs;
            }
            // The new sale is selected after the refill; when the current filter hides it, the
            // first row is selected instead.
            sale_id = new_sale(card_id, part_ids);
            if (sale_id < 0) {
                MessageBox.Show("The sale could not be saved. Please see the log for details.", "Sale Error");
                return;
            }
            fill_sales_table();
            view_select_row(sales_page.SalesTable, stcinfo.label(SaleTableColumns.i_id), sale_id);
        }

        /// <summary>
        /// Saves a pending sale to the card of one of each part, each at the webshop's price for one
        /// (0 where the webshop has none), with its subtotal and total (no shipping yet). Returns its
        /// ID, or -1 when it could not be saved.
        /// </summary>
        private int new_sale(int card_id, int[] part_ids) {
            // The whole sale is built and saved under one lock, so no other user of the dataset
            // sees the sale without its lines.
            lock (data.databaseDataSet) {
                databaseDataSet.SalesRow sale = data.databaseDataSet.Sales.NewSalesRow();
                List<databaseDataSet.SalePartsRow> lines = new List<databaseDataSet.SalePartsRow>();
                List<string> part_numbers = new List<string>();
                decimal subtotal = 0;

                foreach (int part_id in part_ids) {
                    DataRow part = SqlDatabase.Database.Row(data.databaseDataSet.Stock, part_id);
                    databaseDataSet.SalePartsRow line = data.databaseDataSet.SaleParts.NewSalePartsRow();
                    decimal price;

                    // Stock IDs no longer in the table are skipped; their line rows are made but
                    // never added. If every part is missing, the sale is still saved with no lines
                    // and a total of 0.
                    if (part == null) continue;
                    // Prices are for a quantity of one; decimal.MinValue from GetWebshopPrice
                    // means no price and becomes 0.
                    price = data.Functions.GetWebshopPrice(Ddb.GetStrValue(part, "PartNumber"), 1);
                    line.PartID = part_id;
                    line.Description = Ddb.GetStrValue(part, "Description");
                    line.Quantity = 1;
                    line.Price = (price == decimal.MinValue) ? 0 : price;
                    line.Discount = 0;
                    line.PriceType = 0;
                    // The subtotal is summed from the same calculation the parts grid shows, so
                    // the sale total matches its lines before any shipping.
                    subtotal += data.Functions.GetSalePartSubtotal(line);
                    part_numbers.Add(Ddb.GetStrValue(part, "PartNumber"));
                    lines.Add(line);
                }
                sale.CardID = card_id;
                sale.Date = DateTime.Now;
                sale.Status = Sale.Status.Pending;
                sale.Source = data.Configuration.SaleSourceDefaultID;
                sale.ShippingMethodID = data.Configuration.SaleDefaultShippingMethodID;
                sale.IsServiceOrder = false;
                // The label lists the part numbers in the order picked, for example "A1, B2" for
                // two parts.
                sale.Label = string.Join(", ", part_numbers);
                // Every text field is given an empty string so that none is stored as null.
                sale.Number = sale.PurchaseOrderNumber = sale.TrackingNumber = sale.Note = sale.Comments = "";
                sale.Subtotal = sale.Total = subtotal;
                sale.ShippingCost = sale.FundsApplied = 0;
                // The sale row is added and saved before its lines, because each line needs the
                // sale's ID, which is used after the save.
                if (!data.AddRow(data.databaseDataSet.Sales, sale, options.general.current_user_id, true)) {
                    log.Error("#FRM.SAL.001", "Error adding the new sale.");
                    return -1;
                }
                foreach (databaseDataSet.SalePartsRow line in lines) {
                    // Lines are attached to the sale only now, once the sale has its ID.
                    line.SaleID = sale.ID;
                    data.databaseDataSet.SaleParts.Rows.Add(line);
                }
                // All new lines are written by one update of the SaleParts table.
                if (!data.UpdateTable(data.databaseDataSet.SaleParts, options.general.current_user_id, true)) {
                    log.Error("#FRM.SAL.002", "Error adding the parts of sale " + sale.ID + ".");
                    return -1;
                }
                return sale.ID;
            }
        }

        private void Button_DeleteSale_Click(object sender, EventArgs e) {
            databaseDataSet.SalesRow sale = selected_sale();

            if (sale == null) return;
            if (MessageBox.Show("Are you sure you want to delete the sale \"" + Ddb.GetStrValue(sale, "Label") + "\"?", "Delete Sale", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            lock (data.databaseDataSet) {
                // Lines are deleted before the sale, and the SaleParts table is written before
                // Sales, so the sale is removed only after its lines; if the first update fails
                // the second is not tried.
                foreach (DataRow line in data.databaseDataSet.SaleParts.Select("SaleID = " + sale.ID)) line.Delete();
                sale.Delete();
                if (!data.UpdateTable(data.databaseDataSet.SaleParts, options.general.current_user_id, true)
                    || !data.UpdateTable(data.databaseDataSet.Sales, options.general.current_user_id, true)) {
                    log.Error("#FRM.SAL.003", "Error deleting a sale.");
                    MessageBox.Show("The sale could not be deleted. Please see the log for details.", "Sale Error");
                }
            }
            fill_sales_table();
        }

        /// <summary>
        /// Ctrl+S: the pane's status, source, shipping method, tracking number, service order tick and
        /// note go into the selected sale, which is saved.
        /// </summary>
        private void Button_SaveSale_Click(object sender, EventArgs e) {
            databaseDataSet.SalesRow sale = selected_sale();

            if (sale == null) return;
            lock (data.databaseDataSet) {
                // Source and shipping method are found by the label shown in the box; EscapeChars
                // is applied so that quotes in a label do not end the string. Where no label
                // matches, the sale keeps its old value.
                DataRow[] sources = data.databaseDataSet.SaleSource.Select("Label = '" + Expression.EscapeChars(sales_page.ComboBox_SaleSource.Text) + "'");
                DataRow[] methods = data.databaseDataSet.ShippingMethods.Select("Label = '" + Expression.EscapeChars(sales_page.ComboBox_SaleShippingMethod.Text) + "'");

                // The status index is the status value, as fill_sale_lists adds the labels in
                // status order; with no selection the status is left as it is.
                if (sales_page.ComboBox_SaleStatus.SelectedIndex >= 0) sale.Status = sales_page.ComboBox_SaleStatus.SelectedIndex;
                if (sources.Length > 0) sale.Source = (int)sources[0]["ID"];
                if (methods.Length > 0) sale.ShippingMethodID = (int)methods[0]["ID"];
                sale.TrackingNumber = sales_page.TextBox_SaleTrackingNumber.Text;
                sale.IsServiceOrder = sales_page.CheckBox_SaleServiceOrder.Checked;
                sale.Note = sales_page.TextBox_SaleNote.Text;
                if (!data.UpdateTable(data.databaseDataSet.Sales, options.general.current_user_id, true)) {
                    log.Error("#FRM.SAL.004", "Error saving sale " + sale.ID + ".");
                    MessageBox.Show("The sale could not be saved. Please see the log for details.", "Sale Error");
                }
            }
            // The refill shows the saved values and drops the sale from view when its new status
            // or fields no longer pass the filter.
            fill_sales_table();
        }

        /// <summary>
        /// Runs one of the sale document routines (Module1) on the selected sale.
        /// </summary>
        private void sale_document(Func<Options, Database, Logging, databaseDataSet.SalesRow, Graphics, bool> document) {
            databaseDataSet.SalesRow sale = selected_sale();

            if (sale == null) return;
            // The routine's result is not used; the Graphics made from the sales page is disposed
            // once it returns.
            using (Graphics g = sales_page.CreateGraphics()) document(options, data, log, sale, g);
        }

        private void Button_Invoice_Click(object sender, EventArgs e) => sale_document(Module1.PrintInvoiceTemplate2);
        private void Button_CommercialInvoice_Click(object sender, EventArgs e) => sale_document(Module1.PrintCommercialInvoiceTemplate2);
        private void Button_Quotation_Click(object sender, EventArgs e) => sale_document(Module1.PrintQuotationTemplate2);
        private void Button_PackingList_Click(object sender, EventArgs e) => sale_document(Module1.PrintPackingListTemplate2);
        private void Button_ServiceOrder_Click(object sender, EventArgs e) => sale_document(Module1.PrintServiceOrderTemplate);

        private void Button_EmailSale_Click(object sender, EventArgs e) {
            databaseDataSet.SalesRow sale = selected_sale();

            // The sale's card is looked up by CardID and passed as given, even when none is found.
            if (sale != null) send_mail(sale, (databaseDataSet.CardsRow)SqlDatabase.Database.Row(data.databaseDataSet.Cards, sale["CardID"]), null);
        }

        #endregion

        #region Suppliers and purchase orders

        private void fill_suppliers_table() {
            DataTable table = (DataTable)suppliers_page.SuppliersTable.DataSource;
            DataGridViewRow current = suppliers_page.SuppliersTable.CurrentRow;
            // As with sales, the current ID is kept across the refill so the same supplier stays
            // selected.
            object selected_id = (current == null) ? null : current.Cells[sutcinfo.label(SuppliersTableColumns.i_id)].Value;

            table.Rows.Clear();
            lock (data.databaseDataSet) {
                foreach (DataRow supplier in data.databaseDataSet.Suppliers.Select()) {
                    DataRow currency = SqlDatabase.Database.Row(data.databaseDataSet.Currencies, supplier["CurrencyID"]);
                    object[] values = new object[SuppliersTableColumns.num_columns];

                    values[SuppliersTableColumns.i_name] = Ddb.GetStrValue(supplier, "Name");
                    values[SuppliersTableColumns.i_contact] = Ddb.GetStrValue(supplier, "Contact");
                    values[SuppliersTableColumns.i_website] = Ddb.GetStrValue(supplier, "Website");
                    values[SuppliersTableColumns.i_address] = Ddb.GetStrValue(supplier, "Address");
                    values[SuppliersTableColumns.i_note] = Ddb.GetStrValue(supplier, "Note");
                    // The supplier's currency is shown by name; an unknown CurrencyID, such as the
                    // -1 a new supplier starts with, shows empty.
                    values[SuppliersTableColumns.i_currency] = (currency == null) ? "" : Ddb.GetStrValue(currency, "Name");
                    values[SuppliersTableColumns.i_id] = supplier["ID"];
                    table.Rows.Add(values);
                }
            }
            view_select_row(suppliers_page.SuppliersTable, sutcinfo.label(SuppliersTableColumns.i_id), selected_id);
        }

        private void fill_purchase_orders_table() {
            DataTable table = (DataTable)suppliers_page.PurchaseOrdersTable.DataSource;
            DataGridViewRow current = suppliers_page.PurchaseOrdersTable.CurrentRow;
            object selected_id = (current == null) ? null : current.Cells[potcinfo.label(PurchaseOrdersTableColumns.i_id)].Value;

            table.Rows.Clear();
            lock (data.databaseDataSet) {
                foreach (DataRow order in data.databaseDataSet.PurchaseOrders.Select()) {
                    DataRow supplier = SqlDatabase.Database.Row(data.databaseDataSet.Suppliers, order["SupplierID"]);
                    // A purchase order takes its currency from its supplier, so an order whose
                    // supplier is missing shows no currency.
                    DataRow currency = (supplier == null) ? null : SqlDatabase.Database.Row(data.databaseDataSet.Currencies, supplier["CurrencyID"]);
                    int status = Ddb.GetIntValue(order, "Status");
                    object[] values = new object[PurchaseOrdersTableColumns.num_columns];

                    values[PurchaseOrdersTableColumns.i_date] = order["Date"];
                    values[PurchaseOrdersTableColumns.i_invoice_no] = Ddb.GetStrValue(order, "SupplierInvoiceNo");
                    values[PurchaseOrdersTableColumns.i_supplier_po] = Ddb.GetStrValue(order, "PurchaseNo");
                    values[PurchaseOrdersTableColumns.i_currency] = (currency == null) ? "" : Ddb.GetStrValue(currency, "Name");
                    // The exchange rate is stored as text, so this column sorts as text.
                    values[PurchaseOrdersTableColumns.i_exchange_rate] = "" + Ddb.GetDecimalValue(order, "ExchangeRate");
                    values[PurchaseOrdersTableColumns.i_total] = Ddb.GetDecimalValue(order, "Total");
                    // A status outside the labels array shows empty instead of throwing.
                    values[PurchaseOrdersTableColumns.i_status] = (status >= 0 && status < PurchaseOrder.StatusText.labels.Length) ? PurchaseOrder.StatusText.labels[status] : "";
                    values[PurchaseOrdersTableColumns.i_supplier] = (supplier == null) ? "" : Ddb.GetStrValue(supplier, "Name");
                    values[PurchaseOrdersTableColumns.i_note] = Ddb.GetStrValue(order, "Note");
                    values[PurchaseOrdersTableColumns.i_id] = order["ID"];
                    table.Rows.Add(values);
                }
            }
            view_select_row(suppliers_page.PurchaseOrdersTable, potcinfo.label(PurchaseOrdersTableColumns.i_id), selected_id);
        }

        private DataRow selected_supplier() {
            return view_selected_row(suppliers_page.SuppliersTable, sutcinfo.label(SuppliersTableColumns.i_id), data.databaseDataSet.Suppliers);
        }

        /// <summary>
        /// Opens the website in the user's browser.
        /// </summary>
        private void visit_supplier_website(string url) {
            if (url.Length == 0) return;
            try {
                Process.Start(url.Contains("://") ? url : "http://" + url);
            } catch (Exception ex) {
                log.Error("#FRM.SUP.001", "Error opening the website '" + url + "'. Error: " + ex.Message);
            }
        }

        private void Button_NewSupplier_Click(object sender, EventArgs e) {
            databaseDataSet.SuppliersRow supplier = data.databaseDataSet.Suppliers.NewSuppliersRow();

            // A new supplier starts with no currency; the row is not added to the table here, the
            // dialog adds it if the user saves.
            supplier.CurrencyID = -1;
            edit_supplier(supplier);
        }

        private void Button_EditSupplier_Click(object sender, EventArgs e) {
            DataRow supplier = selected_supplier();

            if (supplier != null) edit_supplier((databaseDataSet.SuppliersRow)supplier);
        }

        /// <summary>
        /// EditSupplierDialog saves the supplier itself (a new one is added to the table).
        /// </summary>
        private void edit_supplier(databaseDataSet.SuppliersRow supplier) {
            EditSupplierDialog dlg = new EditSupplierDialog();

            dlg.supplier = supplier;
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            dlg.ShowDialog(this);
            // The dialog only records the wish to open the website; it is opened after the dialog
            // closes, with the address the row now holds.
            if (dlg.visit_website) visit_supplier_website(Ddb.GetStrValue(supplier, "Website"));
            dlg.Dispose();
            fill_suppliers_table();
            // Purchase orders are refilled too, as they show their supplier's name and currency.
            fill_purchase_orders_table();
            // A new supplier that was never saved is still detached and has no ID to select.
            if (supplier.RowState != DataRowState.Detached) view_select_row(suppliers_page.SuppliersTable, sutcinfo.label(SuppliersTableColumns.i_id), supplier["ID"]);
        }

        private void Button_DeleteSupplier_Click(object sender, EventArgs e) {
            DataRow supplier = selected_supplier();

            if (supplier == null) return;
            if (MessageBox.Show("Are you sure you want to delete the supplier \"" + Ddb.GetStrValue(supplier, "Name") + "\"?", "Delete Supplier", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            lock (data.databaseDataSet) {
                // Only the supplier row is deleted; its purchase orders are refilled afterwards
                // but not deleted here.
                supplier.Delete();
                if (!data.UpdateTable(data.databaseDataSet.Suppliers, options.general.current_user_id, true)) {
                    log.Error("#FRM.SUP.002", "Error deleting a supplier.");
                    MessageBox.Show("The supplier could not be deleted. Please see the log for details.", "Supplier Error");
                }
            }
            fill_suppliers_table();
            fill_purchase_orders_table();
        }

        private void Button_NewPurchaseOrder_Click(object sender, EventArgs e) {
            DataRow supplier = selected_supplier();
            DataRow order;

            if (supplier == null) {
                MessageBox.Show("Select the supplier of the new purchase order.", "New Purchase Order");
                return;
            }
            // The new order is not added to the table here; its supplier is the selected one, it
            // starts with status 0 and an exchange rate of 1, and EditPurchaseOrderDialog saves
            // it.
            order = data.databaseDataSet.PurchaseOrders.NewRow();
            order["SupplierID"] = supplier["ID"];
            order["Date"] = DateTime.Now;
            order["Status"] = 0;
            order["ExchangeRate"] = 1m;
            edit_purchase_order(order);
        }

        private void Button_EditPurchaseOrder_Click(object sender, EventArgs e) {
            DataRow order = view_selected_row(suppliers_page.PurchaseOrdersTable, potcinfo.label(PurchaseOrdersTableColumns.i_id), data.databaseDataSet.PurchaseOrders);

            if (order != null) edit_purchase_order(order);
        }

        /// <summary>
        /// EditPurchaseOrderDialog saves the order, its lines and the stock counts they change.
        /// </summary>
        private void edit_purchase_order(DataRow order) {
            EditPurchaseOrderDialog dlg = new EditPurchaseOrderDialog();
            DataRow supplier = SqlDatabase.Database.Row(data.databaseDataSet.Suppliers, order["SupplierID"]);

            dlg.purchase_order = order;
            dlg.data = data;
            dlg.options = options;
            dlg.log = log;
            // The dialog calls back into this form, through these two delegates, to change stock
            // counts and redraw the stock grid.
            dlg.delegate_adjust_stock_count = new EditPurchaseOrderDialog.adjustStockCountDelegate(adjust_stock_count);
            dlg.delegate_update_table_part = new EditPurchaseOrderDialog.updateTablePartDelegate(update_table_part);
            dlg.ShowDialog(this);
            // The website is opened only when the order's supplier is found.
            if (dlg.visit_website && supplier != null) visit_supplier_website(Ddb.GetStrValue(supplier, "Website"));
            dlg.Dispose();
            fill_purchase_orders_table();
        }

        /// <summary>
        /// EditPurchaseOrderDialog's delegate_adjust_stock_count: changes the part's stock count and
        /// works out its average purchase price again from the received orders, as the part's
        /// analysis does (null with no purchases); write_through saves it at once (the dialog saves
        /// the Stock table itself afterwards).
        /// </summary>
        private void adjust_stock_count(int partID, int countChange, bool writeThrough) {
            lock (data.databaseDataSet) {
                DataRow part = SqlDatabase.Database.Row(data.databaseDataSet.Stock, partID);
                int bought = 0;
                decimal cost = 0;

                // An unknown part changes nothing and nothing is saved.
                if (part == null) return;
                part["Count"] = Ddb.GetIntValue(part, "Count") + countChange;
                // Joins every purchase order to its lines for this part and keeps orders whose
                // status is at least ItemsReceived and whose subtotal is above zero; that test
                // also prevents a division by zero in the shipping share below.
                foreach (DataRow line in Ddb.JoinTables(data.databaseDataSet.PurchaseOrders, data.databaseDataSet.PurchaseOrderParts, "ID", "PurchaseOrderID", "PartID = " + partID)
                    .Select("(PurchaseOrders.Status >= " + PurchaseOrder.Status.ItemsReceived + ") AND (PurchaseOrders.Subtotal > 0)")) {
                    int received = Ddb.GetIntValue(line, "PurchaseOrderParts.ReceivedQuantity");
                    // The cost comes from the received quantity, not the ordered one.
                    decimal line_cost = Ddb.GetDecimalValue(line, "PurchaseOrderParts.Price") * received;

                    // For example, a price of 11 with 2 received and a 10% tax rate gives 22 / 1.1
                    // = 20 before tax.
                    if (Ddb.GetBoolValue(line, "PurchaseOrders.GST")) line_cost /= 1 + (decimal)options.general.tax_rate / 100;
                    // Shipping is spread over the order in proportion to value: with shipping 10
                    // on a subtotal of 100, 20 becomes 22.
                    if (data.Configuration.DivideShippingCosts) line_cost *= 1 + Ddb.GetDecimalValue(line, "PurchaseOrders.Shipping") / Ddb.GetDecimalValue(line, "PurchaseOrders.Subtotal");
                    bought += received;
                    // Dividing by the exchange rate turns the cost into the local currency: 22 at
                    // a rate of 2 adds 11, and with 2 bought from that one line the average is
                    // 5.5.
                    cost += line_cost / Ddb.GetDecimalValue(line, "PurchaseOrders.ExchangeRate");
                }
                // With no received quantity the average is stored as DBNull, not as zero.
                part["AveragePurchasePrice"] = bought > 0 ? (object)(cost / bought) : DBNull.Value;
                if (writeThrough && !data.UpdateTable(data.databaseDataSet.Stock, options.general.current_user_id, true))
                    log.Error("#FRM.SUP.003", "Error saving the stock count of part " + partID + ".");
            }
        }

        /// <summary>
        /// EditPurchaseOrderDialog's delegate_update_table_part. The stock page's grid shows the
        /// Stock rows themselves, so the part's new count is there already; it is redrawn so that
        /// the row's low stock colour follows.
        /// </summary>
        private void update_table_part(int partID) {
            // Every StockPage on any tab is redrawn, whatever part changed.
            foreach (TabPage tab in TabControl_Main.TabPages) {
                foreach (StockPage page in tab.Controls.OfType<StockPage>()) page.StockTable.Invalidate();
            }
        }

        #endregion
    }
}
