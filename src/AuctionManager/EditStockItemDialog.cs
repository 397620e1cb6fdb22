/*
 * Edits one stock part, or several parts at once, and writes the result back into the shared
 * DataSet held by data. EditStockItemDialog_Load copies part into the controls. Any DBNull field
 * is shown as "***" or as an indeterminate check box, and for a single part the load also fills
 * the package grid and draws a 13-month sale history. Every edit handler sets changed.
 * EditStockItemDialog_FormClosing uses that flag either to confirm a cancel or to save: it checks
 * the part number, holds a Monitor lock on the DataSet, copies control values into part and, for a
 * single part, rebuilds the BuiltStock rows from PartsTable before pushing Stock and BuiltStock
 * through data.UpdateTable. The public fields are read but never assigned before Load runs, so the
 * caller must set them before the form loads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Utilities;
using AuctionManager;
using AuctionManagerResources;
using SqlDatabase;

namespace AuctionManager
{
    public partial class EditStockItemDialog : Form
    {
        /// <summary>
        /// The row being edited. In single mode a negative ID marks a part not yet in the Stock
        /// table; the part is added on save, and this field is then replaced by the reloaded row.
        /// In multiple mode any DBNull field is shown as "***" or as an indeterminate check box and
        /// is left unwritten on save, and no table update is made from this dialog.
        /// </summary>
        public databaseDataSet.StockRow part;
        public Database         data;
        /// <summary>
        /// Switches Load, FormClosing and update_part_balance between single-part and multiple-part
        /// behaviour. It must be set before the form loads, because Load reads it first.
        /// </summary>
        public bool             editing_multiple;
        public Options          options;
        public Logging          log;
        /// <summary>
        /// Created in Load. The Inactive state is read back on save by comparing
        /// PictureBox_Inactive.Image with this instance's image properties by reference, so the
        /// same instance must stay in use for the life of the dialog.
        /// </summary>
        private Images          resources;
        /// <summary>
        /// Set by nearly every control handler. Load clears it as its last step, because filling
        /// the controls fires those same handlers. FormClosing returns at once, saving nothing and
        /// asking nothing, while it is false.
        /// </summary>
        private bool            changed;
        /// <summary>
        /// Only read by TextBox_PartNumber_TextChanged, which returns at once when it is true,
        /// skipping both the character check and the change flag.
        /// </summary>
        private bool editing;

        /// <summary>
        /// Builds the PartsTable columns in code after InitializeComponent. The column order is
        /// relied on elsewhere: add_build_part fills each row from a six-element array in this
        /// order, and update_build_part writes cells by index 0, 1, 2 and 5.
        /// </summary>
        public EditStockItemDialog()
        {
            InitializeComponent();

            // Setup the build part table
            PartsTable.Columns.Clear();

            DataGridViewColumn column;

            column                   = new DataGridViewTextBoxColumn();
            column.DataPropertyName  = "PartNumber";
            column.Name              = "PartNumber";
            column.HeaderText        = "Part Number";
            column.Width             = 120;
            column.MinimumWidth      = 100;
            // The part number can't be typed over. It changes only by double-clicking it, which
            // opens SelectPartDialog through PartsTable_CellDoubleClick.
            column.ReadOnly          = true;
            PartsTable.Columns.Add(column);

            column                   = new DataGridViewTextBoxColumn();
            column.DataPropertyName  = "Description";
            column.Name              = "Description";
            column.HeaderText        = "Description";
            column.Width             = 250;
            column.MinimumWidth      = 100;
            // Description is editable, and its text is saved into the BuiltStock row, so a package
            // can carry its own wording for a component.
            PartsTable.Columns.Add(column);

            column                   = new DataGridViewTextBoxColumn();
            column.DataPropertyName  = "Quantity";
            column.Name              = "Quantity";
            column.HeaderText        = "Quantity";
            column.Width             = 50;
            column.MinimumWidth      = 40;
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 200;
            // Quantity and Price are editable; PartsTable_CellEndEdit recomputes Subtotal whenever
            // either of them changes.
            PartsTable.Columns.Add(column);

            column                   = new DataGridViewTextBoxColumn();
            column.DataPropertyName  = "Price";
            column.Name              = "Price";
            column.HeaderText        = "Price";
            column.Width             = 55;
            column.MinimumWidth      = 40;
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 200;
            PartsTable.Columns.Add(column);

            column                   = new DataGridViewTextBoxColumn();
            column.DataPropertyName  = "Subtotal";
            column.Name              = "Subtotal";
            column.HeaderText        = "Subtotal";
            column.Width             = 60;
            column.MinimumWidth      = 40;
            ((DataGridViewTextBoxColumn)column).MaxInputLength = 200;
            // Subtotal is editable too. Editing it makes PartsTable_CellEndEdit work backwards to
            // a new unit price.
            PartsTable.Columns.Add(column);

            column                   = new DataGridViewTextBoxColumn();
            column.DataPropertyName  = "ID";
            column.Name              = "ID";
            column.Visible           = false;
            // The hidden ID column links a grid row to its BuiltStock row. It holds -1 for rows
            // added with the Add button or swapped to another part, and on save those rows become
            // new BuiltStock rows.
            PartsTable.Columns.Add(column);
        }

        /// <summary>
        /// Appends one component row to PartsTable. Here row is the component's Stock row and id is
        /// its BuiltStock ID, or -1 if none. A non-null descriptionOverride replaces the stock
        /// description, and a priceOverride of zero or more replaces the looked-up webshop price.
        /// </summary>
        private void add_build_part( DataRow row, int id, int quantity, string descriptionOverride, decimal priceOverride )
        {
            object[] data_row = null;
            decimal webshopPrice;

            // Packages can't nest: a component that is itself built is refused with a message and
            // no row is added.
            if ( Ddb.GetBoolValue(row, "IsBuilt") != false )
            {
                MessageBox.Show("You cannot build a part from parts that are also built", "Add Build Part Error");
                return;
            }

            // The array slots follow the column order set up in the constructor: part number,
            // description, quantity, price, subtotal and hidden ID.
            data_row = new object[6];

            data_row[0]     = row["PartNumber"];
            data_row[1]     = ( descriptionOverride != null ) ? descriptionOverride : row["Description"];
            data_row[2]     = quantity;

            // Find the price of this part
            webshopPrice = data.Functions.GetWebshopPrice("" + row["PartNumber"], quantity / Ddb.GetIntValue( row, "SellQuantity", 1 ) );
            // decimal.MinValue is the lookup's no-price result, which is treated as zero.
            if (webshopPrice == decimal.MinValue)
                webshopPrice = 0;

            // The Price cell holds a raw decimal here, while PartsTable_CellEndEdit later writes a
            // dollar string. update_part_balance and the save loop read the cell through
            // Strings.DollarString2Decimal on its text, so the cell can hold either form.
            data_row[3] = ( priceOverride >= 0 ) ? priceOverride : webshopPrice;

            // Update the subtotal to match price change
            data_row[4]     = Strings.Decimal2DollarString( ( (decimal)data_row[3] * (int)data_row[2] ), 3 );
            // Rows from the BuiltStock table keep their ID, so save updates them in place instead
            // of adding a duplicate.
            data_row[5]     = id;

            // Add the row to the table
            PartsTable.Rows.Add(data_row);

            // Create a tool tip on the part column showing the remaining count
            string tooltip = row["PartNumber"] + " (" + row["Count"] + " Avaliable, " + data.Functions.GetPartOnOrderQuantity(row) + " on Order)";

            // The new row is always the last one, so Count-1 addresses it.
            PartsTable.Rows[PartsTable.Rows.Count-1].Cells["PartNumber"].ToolTipText = tooltip;

            // Create a tool tip on the price column showing the current webshop price
            webshopPrice = data.Functions.GetWebshopPrice( "" + row["PartNumber"], quantity );
            if (webshopPrice == decimal.MinValue)
                webshopPrice = 0;

            tooltip = "Webshop price is " + Strings.Decimal2DollarString(webshopPrice) + " ea.";

            PartsTable.Rows[PartsTable.Rows.Count-1].Cells["Price"].ToolTipText = tooltip;

            // Webshop value
            decimal quantityWebshopPrice = webshopPrice * quantity;
            tooltip = "Webshop value is " + Strings.Decimal2DollarString(quantityWebshopPrice) + " for " + quantity + ".";
            
            PartsTable.Rows[PartsTable.Rows.Count-1].Cells["Subtotal"].ToolTipText = tooltip;
        }

        /// <summary>
        /// Loads one saved BuiltStock row into the grid by finding its component in Stock through
        /// PartID. If that part no longer exists, the row is skipped silently.
        /// </summary>
        private void add_build_part( DataRow row )
        {
            DataRow[] parts = null;

            parts = data.databaseDataSet.Stock.Select("ID = " + row["PartID"] );

            if ( parts.Length == 0 )
            {
                return;
            }

            // The stored description is always passed, as an empty string when it is DBNull, so it
            // always replaces the stock description. The stored price is passed as the override,
            // so a negative stored price falls back to the webshop price.
            add_build_part( parts[0], Ddb.GetIntValue( row, "ID" ), Ddb.GetIntValue( row, "Quantity" ), "" + row["Description"], Ddb.GetDecimalValue( row, "Price" ) );
        }

        /// <summary>
        /// Swaps the component shown in an existing grid row for another stock part, called after a
        /// double-click selection. Quantity, price and subtotal cells keep their values; only the
        /// part number, description, ID and tooltips change.
        /// </summary>
        private void update_build_part( int rowIndex, DataRow row )
        {
            // Same nesting rule as add_build_part: a built part is refused and the row is left as
            // it was.
            if ( Ddb.GetBoolValue(row, "IsBuilt") != false )
            {
                MessageBox.Show("You cannot build a part from parts that are also built", "Add Build Part Error");
                return;
            }

            // Update the price
            decimal webshopPrice;
            // The quantity already in the row is reused, so the tooltip prices reflect the row's
            // current quantity.
            int quantity = (int)Strings.Calculation("" + PartsTable.Rows[rowIndex].Cells[2].Value);

            PartsTable.Rows[rowIndex].Cells[0].Value = "" + row["PartNumber"];
            PartsTable.Rows[rowIndex].Cells[1].Value = "" + row["Description"];
            // Setting the ID to -1 makes save add a fresh BuiltStock row for the new component.
            // The old BuiltStock row is then no longer touched in the save loop, so it stays
            // Unchanged and is deleted with the other stale rows.
            PartsTable.Rows[rowIndex].Cells[5].Value = -1;

            // Create a tool tip on the part column showing the remaining count
            string tooltip = row["PartNumber"] + " (" + row["Count"] + " Avaliable, " + data.Functions.GetPartOnOrderQuantity(row) + " on Order)";

            PartsTable.Rows[rowIndex].Cells["PartNumber"].ToolTipText = tooltip;

            // Create a tool tip on the price column showing the current webshop price
            webshopPrice = data.Functions.GetWebshopPrice( "" + row["PartNumber"], quantity );
            if (webshopPrice == decimal.MinValue)
                webshopPrice = 0;
            
            tooltip = "Webshop price is " + Strings.Decimal2DollarString( webshopPrice ) + " ea.";

            PartsTable.Rows[rowIndex].Cells["Price"].ToolTipText = tooltip;

            // Webshop value
            decimal quantityWebshopPrice = ( ( (decimal)quantity ) * webshopPrice );
            tooltip = "Webshop value is " + Strings.Decimal2DollarString( quantityWebshopPrice ) + " for " + quantity + ".";
            
            PartsTable.Rows[rowIndex].Cells["Subtotal"].ToolTipText = tooltip;
        }

        /// <summary>
        /// Totals the Subtotal column into TextBox_BuildTotal and attaches a tooltip showing how
        /// far that total is from the single-unit webshop price of the package itself. In multiple
        /// mode the grid is not loaded, so the total box just shows "***".
        /// </summary>
        private void update_part_balance()
        {
            decimal subtotal = 0;
            decimal part_subtotal;
            ToolTip tooltip = null;
            decimal webshopPrice;

            // Don't blank out the dialog!
            if ( editing_multiple == false )
            {
                // Loop through each row and total the subtotals
                for ( int i = 0; i < PartsTable.Rows.Count; i++ )
                {
                    // Each cell is read through its text, which copes with both the raw decimals
                    // from add_build_part and the dollar strings from PartsTable_CellEndEdit.
                    part_subtotal = Strings.DollarString2Decimal( "" + PartsTable.Rows[i].Cells["Subtotal"].Value );

                    subtotal += part_subtotal;
                }

                // Display the total
                TextBox_BuildTotal.Text = Strings.Decimal2DollarString( subtotal, 3 );

                // A new ToolTip is created on every call and attached to the same text box.
                tooltip = new ToolTip();
                tooltip.InitialDelay = 200;
                tooltip.ReshowDelay = 200;

                // Find the webshop price for a single unit
                webshopPrice = data.Functions.GetWebshopPrice( "" + part.PartNumber, 1 );
                if ( webshopPrice == decimal.MinValue )
                    webshopPrice = 0;

                // See if our subtotal matches that of the actual webshop price
                decimal webshopPartEquivalent = webshopPrice - subtotal;

                // Show how far the package total is from the webshop price
                string balanceString = Strings.Decimal2DollarString(webshopPartEquivalent, 3);

                tooltip.SetToolTip(TextBox_BuildTotal, balanceString + " out of balance (Webshop price is " + Strings.Decimal2DollarString( webshopPrice, 3 ) + ")");
            }
            else
            {
                TextBox_BuildTotal.Text = "***";
            }
        }

        /// <summary>
        /// Fills the controls from part according to editing_multiple. It then sets the active
        /// icon, product groups and supplier, and for a single part loads the package grid and the
        /// sale graph. Assigning control values fires the change handlers, which is why changed is
        /// cleared as the last step.
        /// </summary>
        private void EditStockItemDialog_Load( object sender, EventArgs e )
        {
            // Used below to decide whether the sell-in-lots box is ticked.
            const int single_unit = 0x01;

            resources = new Images();

            // Set the images for the buttons
            Button_OK.Image         = resources.image_button_ok;
            Button_Cancel.Image     = resources.image_button_cancel;

            Button_BuildAdd.Image   = resources.image_button_add;
            Button_BuildDelete.Image= resources.image_button_remove;

            // Setup dialog based on single or multiple part edit mode
            if ( editing_multiple )
            {
                // Part number, description and supplier part number are per-part values, so they
                // are disabled and never written in multiple mode.
                Text                = "Edit Multiple Parts";
                TextBox_PartNumber.Enabled       = false;
                TextBox_Description.Enabled      = false;
                TextBox_SupplierPartNumber.Enabled = false;

                // In multiple mode a DBNull field is shown as "***". On save, any text box still
                // holding "***" is skipped, so that field keeps each part's own value.
                if ( part["SupplierPrice"] == System.DBNull.Value )
                    TextBox_SupplierPrice.Text          = "***";
                else
                    TextBox_SupplierPrice.Text          = "" + part.SupplierPrice;

                if ( part["SellQuantity"] == System.DBNull.Value )
                {
                    // Indeterminate marks a mixed value. Setting it makes Checked read true, which
                    // fires CheckEdit handlers and enables the quantity box before its text
                    // becomes "***".
                    CheckBox_EditSellQuantity.CheckState= CheckState.Indeterminate;
                    TextBox_SellQuantity.Text           = "***";
                }
                else
                {
                    // single_unit is 1, so the box is ticked only when the parts are sold in
                    // lots larger than one.
                    CheckBox_EditSellQuantity.Checked   = (part.SellQuantity > single_unit);
                    TextBox_SellQuantity.Enabled        = CheckBox_EditSellQuantity.Checked;
                    TextBox_SellQuantity.Text           = "" + Ddb.GetIntValue( part, "SellQuantity" );
                }

                if ( part["SellUnits"] == System.DBNull.Value )
                    TextBox_SellUnits.Text          = "***";
                else
                    TextBox_SellUnits.Text          = "" + part.SellUnits;

                if ( part["BuyMultiplier"] == System.DBNull.Value )
                {
                    CheckBox_EditBuyQuantity.CheckState = CheckState.Indeterminate;
                    TextBox_BuyQuantity.Text            = "***";
                }
                else
                {
                    // Only a multiplier above 1 ticks the box. The shown value is rounded to 2
                    // places here and to 3 places in single mode.
                    CheckBox_EditBuyQuantity.Checked = part.BuyMultiplier > 1;
                    TextBox_BuyQuantity.Enabled = (CheckBox_EditBuyQuantity.Checked);

                    decimal buyMultiple = Ddb.GetDecimalValue(part, "BuyMultiplier");
                    buyMultiple = Math.Round(buyMultiple, 2);
                    TextBox_BuyQuantity.Text = "" + buyMultiple;
                }

                if ( part["BuyUnits"] == System.DBNull.Value )
                    TextBox_BuyUnits.Text          = "***";
                else
                    TextBox_BuyUnits.Text          = "" + part.BuyUnits;

                // Force a refresh
                TextBox_SellUnits_Leave( null, null );

                // Packages and on-order figures only make sense for a single part.
                CheckBox_Built.Enabled      = false;
                TextBox_OnOrder.Enabled     = false;

                // An indeterminate box is left untouched on save, so each part keeps its own
                // national price file flag.
                if ( part["NatPriceFileEnabled"] == System.DBNull.Value )
                {
                    CheckBox_EnableNationalPriceFile.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    CheckBox_EnableNationalPriceFile.Checked = Ddb.GetBoolValue( part, "NatPriceFileEnabled" );
                }
            }
            else
            {
                TextBox_PartNumber.Text             = part.PartNumber;
                TextBox_Description.Text            = part.Description;
                TextBox_SupplierPartNumber.Text     = "" + part["SupplierPartNumber"];
                TextBox_SupplierPrice.Text          = "" + part["SupplierPrice"];

                // A lot size of 1 or less, or a missing one, leaves the box unticked and shows 1.
                // Ticking the box fires its handler, which enables the quantity box.
                if ( Ddb.GetIntValue( part, "SellQuantity" ) > 1 )
                {
                    CheckBox_EditSellQuantity.Checked   = true;
                    TextBox_SellQuantity.Text           = "" + Ddb.GetIntValue( part, "SellQuantity" );
                }
                else
                {
                    TextBox_SellQuantity.Enabled        = false;
                    TextBox_SellQuantity.Text           = "1";
                }

                // A missing multiplier counts as 1, which leaves the box unticked and the buy
                // fields disabled and set to 1.
                if ( Ddb.GetDecimalValue( part, "BuyMultiplier", 1 ) != 1 )
                {
                    CheckBox_EditBuyQuantity.Checked    = true;
                    
                    decimal buyMultiple = Ddb.GetDecimalValue(part, "BuyMultiplier");
                    buyMultiple = Math.Round(buyMultiple,3);
                    TextBox_BuyQuantity.Text            = "" + buyMultiple;
                }
                else
                {
                    TextBox_BuyQuantity.Enabled         = false;
                    TextBox_BuyUnits.Enabled            = false;
                    TextBox_BuyQuantity.Text            = "1";
                }
                
                TextBox_SellUnits.Text              = "" + part["SellUnits"];
                TextBox_BuyUnits.Text               = "" + part["BuyUnits"];

                // Shown read-only; the dialog never writes it back.
                TextBox_OnOrder.Text                = "" + data.Functions.GetPartOnOrderQuantity( part );

                CheckBox_EnableNationalPriceFile.Checked = Ddb.GetBoolValue( part, "NatPriceFileEnabled" );
            }

            // The count fields apply to both modes. In single mode DBNull still shows "***", and
            // saving a non-built part then parses whatever text the box holds.
            if ( part["Count"] == System.DBNull.Value )
                TextBox_CurrentStock.Text               = "***";
            else
                TextBox_CurrentStock.Text               = "" + Ddb.GetIntValue( part, "Count" );

            if ( part["Min"] == System.DBNull.Value )
                TextBox_MinimumStock.Text               = "***";
            else
                TextBox_MinimumStock.Text               = "" + Ddb.GetIntValue( part, "Min" );

            if ( part["MinOperating"] == System.DBNull.Value )
                TextBox_MinimumOperating.Text           = "***";
            else
                TextBox_MinimumOperating.Text           = "" + Ddb.GetIntValue( part, "MinOperating" );

            if ( part["MOQ"] == System.DBNull.Value )
                TextBox_MOQ.Text                        = "***";
            else
                TextBox_MOQ.Text                        = "" + Ddb.GetIntValue( part, "MOQ" );

            if ( part["LeadTime"] == System.DBNull.Value )
                TextBox_LeadTime.Text                   = "***";
            else
                TextBox_LeadTime.Text                   = "" + Ddb.GetIntValue( part, "LeadTime" );

            // Load the status
            TextBox_SellUnits_Leave( null, null );

            // A DBNull Inactive value shows a question mark. Save only writes Inactive when the
            // image is the cross or the tick, so an untouched question mark leaves the value as it
            // was.
            if ( part["Inactive"] == System.DBNull.Value )
            {
                PictureBox_Inactive.Image = resources.image_question;
            }
            else if ( Ddb.GetBoolValue( part, "Inactive" ) != false )
            {
                PictureBox_Inactive.Image = resources.image_table_cross;
                ToolTip_Active.SetToolTip( PictureBox_Inactive, "Part is Inactive" );
            }
            else
            {
                PictureBox_Inactive.Image = resources.image_table_tick;
                ToolTip_Active.SetToolTip( PictureBox_Inactive, "Part is Active" );
            }

            // Load product groups
            load_product_groups();

            // Load suppliers
            DataRow[]   suppliers;
            DataRow[] rows;

            // An empty filter selects every supplier, sorted by name for the drop-down.
            suppliers = data.databaseDataSet.Suppliers.Select("", "Name ASC");

            // Add an empty item for multi mode
            ComboBox_Suppliers.Items.Add("- Multiple/None -");

            for ( int i = 0; i < suppliers.Length; i++ )
            {
                ComboBox_Suppliers.Items.Add( (string)suppliers[i]["Name"] );
            }

            if ( part["SupplierID"] == System.DBNull.Value )
            {
                // Setting the index, or the text below, fires
                // ComboBox_Suppliers_SelectedIndexChanged, which fills the currency label.
                ComboBox_Suppliers.SelectedIndex = -1;
            }
            else
            {
                suppliers = data.databaseDataSet.Suppliers.Select("ID = " + part.SupplierID);

                if ( suppliers.Length > 0 )
                {
                    // Selects by name. If no item has that name, the combo box keeps its current
                    // selection.
                    ComboBox_Suppliers.Text = (string)suppliers[0]["Name"];
                }
            }

            // Built structure
            if ( editing_multiple == false )
            {
                if ( part.IsBuilt != false )
                {
                    // A package's counts and buying details are derived from its components on
                    // save, so those controls are disabled. Checking the box fires
                    // CheckBox_Built_CheckedChanged, which enables the package grid.
                    Panel_Counts.Enabled                = false;
                    GroupBox_Buying.Enabled             = false;
                    CheckBox_Built.Checked              = true;

                    // Loads each saved component row for this package into the grid, then totals
                    // them.
                    rows = data.databaseDataSet.BuiltStock.Select("BuiltID = " + part.ID );

                    for( int i = 0; i < rows.Length; i++ )
                    {
                        add_build_part( rows[i] );
                    }

                    update_part_balance();
                }

                // Setup the sale history
                DataTable sales     = null;
                object    sales_sum = null;
                // Joins sales to their part lines, keeping only lines for this part, so quantities
                // can be summed by sale date.
                sales = Ddb.JoinTables(data.databaseDataSet.Sales, data.databaseDataSet.SaleParts, "ID", "SaleID", "PartID = " + part.ID);

                // Thirteen monthly buckets ending with the current month.
                CustomControls.SmartGraph.GraphValue[] graphValues = new CustomControls.SmartGraph.GraphValue[13];

                DateTime start = DateTime.Now;
                // Truncates to the first day of the current month.
                start = new DateTime(DateTime.Now.Year, start.Month, 1);

                // Steps back 12 months. For example, if the current month is March, the first
                // bucket starts on 1 March of the previous year and the last covers the current
                // March.
                DateTime query_start = start.AddMonths((-graphValues.Length) + 1);
                DateTime query_end;

                for ( int i = 0; i < graphValues.Length; i++ )
                {
                    // Each bucket covers start inclusive to end exclusive, so a sale at midnight
                    // on the first of a month falls into that month only.
                    query_end = query_start.AddMonths(1);

                    try
                    {
                        // Cancelled sales, quotes and service orders are left out of the totals,
                        // and a service flag that is NULL counts as not a service order.
                        sales_sum = sales.Compute( "Sum([SaleParts.Quantity])", "(Sales.Date >= " + Expression.DateTime( query_start ) + ") AND (Sales.Date < " + Expression.DateTime( query_end ) + ") AND (Sales.Status <> " + Sale.Status.Cancelled + ") AND (Sales.Status <> " + Sale.Status.Quote + ") AND ((Sales.IsServiceOrder IS NULL) OR (Sales.IsServiceOrder = 0))" );

                        // Compute returns DBNull when no rows match, which is shown as zero.
                        if ( sales_sum == System.DBNull.Value )
                            sales_sum = 0;

                        graphValues[i] = new CustomControls.SmartGraph.GraphValue();
                        graphValues[i].Value = Convert.ToInt32(sales_sum);
                        graphValues[i].Date = query_start;
                        graphValues[i].Label = Time.MonthString( query_start, true);
                    }
                    catch ( Exception error )
                    {
                        log.Error( "#ESTI.LD.050 - Error loading sale history. Error: " + error.ToString() );
                        MessageBox.Show( "An error occured loading the sale history. See the log for details.", "Sale History Error" );
                        // Stops filling buckets after the first failure; the graph is still drawn
                        // with the array as it stands.
                        break;
                    }

                    query_start = query_end;
                }

                // Animate it
                SmartGraph_History.Draw(graphValues);
            }

            TextBox_PartNumber.Focus();

            // Clears the flag set by all the handlers fired while filling the controls, so only
            // user edits count.
            changed = false;
        }

        /// <summary>
        /// Runs for every close, including the OK and Cancel buttons and the window's close box. An
        /// unchanged dialog just closes. Cancel asks for confirmation. Any other result saves, with
        /// the save wrapped in a Monitor lock on the DataSet.
        /// </summary>
        private void EditStockItemDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ( changed == false )
            {
                return;
            }

            if ( DialogResult == DialogResult.Cancel )
            {
                // Answering Cancel in the message box keeps the dialog open; answering OK closes
                // it and discards the edits.
                if ( (MessageBox.Show( "You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel)) == DialogResult.Cancel )
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // Starts at -1 and takes the part's own ID, or the new ID after an insert.
                int stockID             = -1;    // Used to recall the part after adding it

                DataRow[] rows          = null;
                DataRow[] stockRows     = null;
                DataRow[] builtRows     = null;
                String    partNumber    = null;
                String    description   = null;

                int quantity;
                decimal price;

                // Make sure the part number is not used by another part
                if ( !editing_multiple )
                {
                    // Looks for another part with the same number, excluding this part's own ID. A
                    // new part has a negative ID, so every existing part is compared against it.
                    rows = data.databaseDataSet.Stock.Select( "(PartNumber = '" + Expression.EscapeChars( TextBox_PartNumber.Text ) + "') AND (ID <> " + part.ID + ")" );

                    if ( rows.Length > 0 )
                    {
                        MessageBox.Show("This part number is already used.\nPlease enter another unique part number.", "Invalid Part Number Error");
                        // Keeps the dialog open so the user can enter another number.
                        e.Cancel = true;
                        return;
                    }
                }

                // Lock the database for editing
                Monitor.Enter( data.databaseDataSet );
                try
                {

                if ( !editing_multiple )
                {
                    // New parts are added to the database first
                    stockID = part.ID;

                    // A negative ID means the row is not yet in the database. It is added first so
                    // the package rows below can refer to its real ID.
                    if ( part.ID < 0 )
                    {
                        // Add the part into the database
                        if ( data.AddRow( data.databaseDataSet.Stock, part, options.general.current_user_id, true ) == false )
                        {
                            MessageBox.Show("There was an error adding the part to the database. Please see the log for details.", "Database Error");
                            Monitor.Exit( data.databaseDataSet );
                            return;
                        }

                        // The new ID is read back from the Stock table after the insert.
                        stockID = Ddb.GetLastID( data.databaseDataSet.Stock, "ID" );
                    }

                    // Re-fetches the row by ID so that later edits go to the row held in the
                    // table.
                    rows = data.databaseDataSet.Stock.Select( "ID = " + stockID );

                    if ( rows.Length > 0 )
                    {
                        part = (databaseDataSet.StockRow)rows[0];
                    }
                    else
                    {
                        log.Error( "#EKD.FMC.010", "Part " + stockID + " could not be reloaded!" );
                        MessageBox.Show("The part details could not be found. Please see the log for details.", "Database Error");
                        // Closing from inside FormClosing ends the save; the lock is released on
                        // the next line.
                        Close();
                        Monitor.Exit( data.databaseDataSet );
                        return;
                    }

                    // Update the row
                    part.PartNumber = TextBox_PartNumber.Text.Replace(" ", "");
                    part.Description = TextBox_Description.Text;
                    part.SupplierPartNumber     = TextBox_SupplierPartNumber.Text;

                }

                if ( TextBox_SupplierPrice.Text != "***" )
                {
                    // In single mode the box never holds "***", so the price is always written. In
                    // multiple mode "***" leaves each part's price unchanged.
                    part.SupplierPrice = Strings.Calculation( TextBox_SupplierPrice.Text );
                }

                if ( ComboBox_Suppliers.Items.Count > 0 )
                {
                    if ( ( editing_multiple == true ) && ( ComboBox_Suppliers.SelectedIndex <= 0 ) )
                    {
                        // Don't change anythig in edit multiple mode and value is empty
                    }
                    else
                    {
                        // The supplier is matched by its displayed name. A name not found in the
                        // table, including the placeholder, stores -1.
                        rows = data.databaseDataSet.Suppliers.Select("Name = '" + Expression.EscapeChars( ComboBox_Suppliers.Text ) + "'");

                        if ( rows.Length > 0 )
                        {
                            part.SupplierID        = (int)rows[0]["ID"];
                        }
                        else
                        {
                            part.SupplierID        = -1;
                        }
                    }
                }
                else
                {
                    part.SupplierID        = -1;
                }

                if ( TextBox_SellQuantity.Text != "***" )
                {
                    // The value is cast to int, so any fractional part is dropped.
                    part.SellQuantity = (int)Strings.Calculation( TextBox_SellQuantity.Text );
                }

                if ( TextBox_SellUnits.Text != "***" )
                {
                    part.SellUnits     = TextBox_SellUnits.Text;
                }

                if ( TextBox_BuyQuantity.Text != "***" )
                {
                    part.BuyMultiplier = Strings.Calculation( TextBox_BuyQuantity.Text );
                }

                if ( TextBox_BuyUnits.Text != "***" )
                {
                    part.BuyUnits     = TextBox_BuyUnits.Text;
                }

                // Product group
                if ( ( editing_multiple == true ) && ( ComboBox_ProductGroup.SelectedIndex < 0 ) )
                {
                    // Don't change anythig in edit multiple mode and value is empty
                }
                else
                {
                    rows = data.databaseDataSet.ProductGroups.Select("Label = '" + Expression.EscapeChars( ComboBox_ProductGroup.Text ) + "'");

                    if ( rows.Length > 0 )
                    {
                        part.GroupID        = (int)rows[0]["ID"];
                    }
                    else
                    {
                        part.GroupID        = -1;
                    }
                }

                // Reads the state back from the icon. The question mark matches neither image, so
                // Inactive stays as loaded.
                if ( PictureBox_Inactive.Image == resources.image_table_cross )
                    part.Inactive       = true;
                else if ( PictureBox_Inactive.Image == resources.image_table_tick )
                    part.Inactive       = false;

                // Set main stock
                if ( editing_multiple == true )
                {
                    // In multiple mode only fields that no longer show "***" are written.
                    if ( TextBox_CurrentStock.Text != "***" )
                        part.Count = (int)Strings.Calculation( TextBox_CurrentStock.Text );

                    if ( TextBox_MinimumStock.Text != "***" )
                        part.Min = (int)Strings.Calculation( TextBox_MinimumStock.Text );

                    if ( TextBox_MinimumOperating.Text != "***" )
                        part.MinOperating = (int)Strings.Calculation( TextBox_MinimumOperating.Text );

                    if ( TextBox_MOQ.Text != "***" )
                        part.MOQ = (int)Strings.Calculation( TextBox_MOQ.Text );

                    if ( TextBox_LeadTime.Text != "***" )
                        part.LeadTime = (int)Strings.Calculation( TextBox_LeadTime.Text );

                    // Checked is also true when the state is indeterminate, so the state itself is
                    // tested.
                    if ( CheckBox_EnableNationalPriceFile.CheckState != CheckState.Indeterminate )
                    {
                        part.NatPriceFileEnabled = CheckBox_EnableNationalPriceFile.Checked;
                    }
                }
                else
                {

                    // Single mode writes the flags directly, then rebuilds the package's component
                    // links from the grid.
                    part.IsBuilt                = CheckBox_Built.Checked;
                    part.NatPriceFileEnabled    = CheckBox_EnableNationalPriceFile.Checked;

                    // Total the counts of the parts in the package
                    int curCount        = 0;
                    int curMin          = 0;
                    int curMinOperating = 0;
                    bool found          = false;

                    quantity            = 0;
                    
                    // For each grid row, finds its component by part number. A row with no
                    // matching stock part, or with more than one match, is skipped entirely, and
                    // so its old BuiltStock row is deleted below.
                    for ( int i = 0; i < PartsTable.Rows.Count; i++ )
                    {
                        // The hidden ID column holds the BuiltStock row ID, or -1 for rows added
                        // with the Add button or swapped to another part.
                        int     id = (int)PartsTable.Rows[i].Cells["ID"].Value;
                        partNumber      = "" + PartsTable.Rows[i].Cells["PartNumber"].Value;
                        description     = "" + PartsTable.Rows[i].Cells["Description"].Value;
                        quantity    = (int)Strings.Calculation("" + PartsTable.Rows[i].Cells["Quantity"].Value);
                        price       = Strings.DollarString2Decimal("" + PartsTable.Rows[i].Cells["Price"].Value);

                        stockRows       = data.databaseDataSet.Stock.Select("PartNumber = '" + partNumber + "'");

                        // Check to see if this part has stock
                        if ( stockRows.Length == 1 )
                        {
                            // Integer division gives how many packages this component can supply.
                            // For example, 25 in stock at 4 per package gives 6.
                            int quantity_avaliable = Ddb.GetIntValue( stockRows[0], "Count" ) / quantity;

                            // Make sure the minimum value is found on the first found stock item,
                            // otherwise, if a lower count doesn't exist, it will force no stock built
                            // left to be 0
                            if ( ( quantity_avaliable < curCount ) || ( found == false ) )
                            {
                                curCount = quantity_avaliable;
                                found = true;
                            }

                            // Component minimums are summed here and averaged after the loop.
                            curMin += Ddb.GetIntValue( stockRows[0], "Min" );
                            curMinOperating += Ddb.GetIntValue( stockRows[0], "MinOperating" );

                            // Find the build part in the table
                            builtRows = data.databaseDataSet.BuiltStock.Select( "ID = " + id );

                            // An ID of -1, or one no longer in BuiltStock, adds a new row instead
                            // of updating.
                            if ( ( id >= 0 ) && ( builtRows.Length >= 1 ) )
                            {
                                // Writing these values marks the existing row as modified, which
                                // keeps it out of the stale-row select below.
                                builtRows[0]["BuiltID"]      = Ddb.GetIntValue( part, "ID" );
                                builtRows[0]["Quantity"]     = quantity;
                                builtRows[0]["Price"]        = price;
                                builtRows[0]["Description"]  = description;
                            }
                            else
                            {
                                // Add a new part to the table
                                databaseDataSet.BuiltStockRow newRow = data.databaseDataSet.BuiltStock.NewBuiltStockRow();
                                // part.ID is the real ID at this point, because new parts were
                                // inserted first.
                                newRow.BuiltID              = part.ID;
                                newRow.PartID               = Ddb.GetIntValue( stockRows[0], "ID" );
                                newRow.Quantity             = quantity;
                                newRow.Price                = price;
                                newRow.Description          = description;

                                data.databaseDataSet.BuiltStock.Rows.Add( newRow );
                            }
                        }
                    }

                    // Remove any stale build parts
                    rows = data.databaseDataSet.BuiltStock.Select("BuiltID = " + part.ID, "",
                        DataViewRowState.Unchanged);
                    
                    for ( int i = 0; i < rows.Length; i++ )
                    {
                        // Flag for deletion
                        rows[i].Delete();
                    }

                    // Set the correct available counts
                    if ( CheckBox_Built.Checked )
                    {
                        // A package's count is the smallest count among its components, and it is
                        // 0 when the grid is empty or no component was found.
                        part.Count = curCount;

                        if ( PartsTable.Rows.Count > 0 )
                        {
                            // Integer average. For example, component minimums of 10 and 5 across
                            // two rows give 7.
                            part.Min = curMin / PartsTable.Rows.Count;
                            part.MinOperating = curMinOperating / PartsTable.Rows.Count;
                        }
                        else
                        {
                            part.Min = 0;
                            part.MinOperating = 0;
                        }
                        
                        // Packages aren't ordered from suppliers, so the ordering fields are
                        // zeroed.
                        part.MOQ = 0;
                        part.LeadTime = 0;
                    }
                    else
                    {
                        // A non-built part takes its counts from the text boxes.
                        part.Count = (int)Strings.Calculation( TextBox_CurrentStock.Text );

                        part.Min = (int)Strings.Calculation( TextBox_MinimumStock.Text );
                        part.MinOperating = (int)Strings.Calculation( TextBox_MinimumOperating.Text );
                        part.MOQ = (int)Strings.Calculation( TextBox_MOQ.Text );
                        part.LeadTime = (int)Strings.Calculation( TextBox_LeadTime.Text );
                    }

                    // Push the changes to the database
                    try
                    {
                        // A failed update is only logged, and the dialog still closes. The
                        // BuiltStock update runs after Stock, so new package rows refer to a saved
                        // part.
                        if ( data.UpdateTable( data.databaseDataSet.Stock, options.general.current_user_id, true ) == true )
                        {
                            log.Activity( "Part '" + part.PartNumber + "' saved from the dialog." );
                        }
                        else
                        {
                            log.Error( "#EKD.FMC.100", "There was an error saving part '" + part.PartNumber + "'." );
                        }

                        if ( data.UpdateTable( data.databaseDataSet.BuiltStock, options.general.current_user_id, true ) == false )
                        {
                            log.Error( "#EKD.FMC.101", "There was an error updating the BuiltStock table." );
                        }
                    }
                    catch ( Exception error )
                    {
                        log.Error( "#EKD.FMC.110", "Error updating part database tables. Error: " + error.ToString() );
                    }
                }

                }
                catch
                {
                    Monitor.Exit( data.databaseDataSet );
                    throw;
                }

                Monitor.Exit( data.databaseDataSet );
            }
        }

        /// <summary>
        /// Fills the currency label from the chosen supplier's currency and blanks it when that
        /// currency is missing. A name that matches no supplier, such as the placeholder, leaves
        /// the label as it was.
        /// </summary>
        private void ComboBox_Suppliers_SelectedIndexChanged( object sender, EventArgs e )
        {
            DataRow[] rows          = null;
            DataRow[] currencyRows  = null;

            rows = data.databaseDataSet.Suppliers.Select( "Name = '" + Expression.EscapeChars(ComboBox_Suppliers.Text) + "'" );

            if ( rows.Length != 0 )
            {
                currencyRows = data.databaseDataSet.Currencies.Select( "ID = " + rows[0]["CurrencyID"] );

                if ( currencyRows.Length != 0 )
                {
                    Label_SupplierCurrency.Text = (string)currencyRows[0]["Name"];
                }
                else
                {
                    Label_SupplierCurrency.Text = "";
                }
            }

            changed = true;
        }

        private void PartDollarTextBox_LoseFocus( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Unticking resets the lot size to 1, so save stores single units.
        /// </summary>
        private void CheckBox_EditSellQuantity_CheckedChanged( object sender, EventArgs e )
        {
            if ( CheckBox_EditSellQuantity.Checked )
            {
                TextBox_SellQuantity.Enabled = true;
            }
            else
            {
                TextBox_SellQuantity.Enabled = false;
                TextBox_SellQuantity.Text = "1";
            }

            changed = true;
        }

        /// <summary>
        /// Also wired to the buy units box, yet both paths copy the sell units into the label
        /// beside the buy quantity.
        /// </summary>
        private void TextBox_SellUnits_Leave( object sender, EventArgs e )
        {
            Label_SellUnits.Text = TextBox_SellUnits.Text;
        }

        /// <summary>
        /// Unticking disables both buy fields and resets the multiplier to 1. The units text is
        /// kept and still saved.
        /// </summary>
        private void CheckBox_EditBuyQuantity_CheckedChanged( object sender, EventArgs e )
        {
            if ( CheckBox_EditBuyQuantity.Checked )
            {
                TextBox_BuyQuantity.Enabled     = true;
                TextBox_BuyUnits.Enabled        = true;
            }
            else
            {
                TextBox_BuyQuantity.Enabled     = false;
                TextBox_BuyUnits.Enabled        = false;
                TextBox_BuyQuantity.Text        = "1";
            }
            
            changed = true;
        }

        /// <summary>
        /// Ticking switches the dialog into package mode by enabling the build grid and disabling
        /// counts and buying. Unticking a package that has components asks first, then clears the
        /// grid.
        /// </summary>
        private void CheckBox_Built_CheckedChanged( object sender, EventArgs e )
        {
            if ( CheckBox_Built.Checked != false )
            {
                GroupBox_BuildPart.Enabled      = true;
                Panel_Counts.Enabled            = false;
                GroupBox_Buying.Enabled         = false;
            }
            else
            {
                if ( ( PartsTable.Rows.Count > 0 ) && ( MessageBox.Show( "This will remove all parts from the build list. Are you sure?", "Part Not Built", MessageBoxButtons.YesNo) == DialogResult.No ) )
                {
                    // Re-checking fires this handler again with Checked true, which restores
                    // package mode and sets changed before the return.
                    CheckBox_Built.Checked = true;
                    return;
                }

                Panel_Counts.Enabled            = true;
                GroupBox_Buying.Enabled         = true;
                GroupBox_BuildPart.Enabled      = false;
                // Clearing the grid means save deletes all this part's BuiltStock rows as stale.
                PartsTable.Rows.Clear();
            }

            changed = true;
        }

        /// <summary>
        /// Lets the user pick several non-built parts and appends each one as a new component with
        /// no BuiltStock ID.
        /// </summary>
        private void Button_BuildAdd_Click( object sender, EventArgs e )
        {
            // Any negative value makes add_build_part use the webshop price.
            int noPriceOverride = -1;

            SelectPartDialog partDialog = new SelectPartDialog();

            partDialog.data             = data;
            partDialog.options          = options;
            partDialog.selectedID       = -1;
            partDialog.allow_multiple   = true;
            partDialog.show_built       = false;

            if ( partDialog.ShowDialog() == DialogResult.OK )
            {
                if ( partDialog.selectedIDs.Length > 0 )
                {
                    // Add the parts to the table
                    for ( int i = 0; i < partDialog.selectedIDs.Length; i++ )
                    {
                        DataRow[] row = data.databaseDataSet.Stock.Select("ID = " + partDialog.selectedIDs[i]);

                        if ( row.Length > 0 )
                        {
                            // A negative price uses the webshop price
                            decimal priceOverride = noPriceOverride;

                            // The starting quantity is the component's own sell lot size. With the
                            // quantity equal to one lot, the price lookup asks for one lot.
                            add_build_part( row[0], -1, Ddb.GetIntValue(row[0], "SellQuantity") , null, priceOverride);
                        }
                    }

                    Button_BuildDelete.Enabled      = true;
                    update_part_balance();
                    changed                         = true;
                }
            }
        }

        /// <summary>
        /// Removes the row holding the current cell. Its BuiltStock row is deleted only when the
        /// dialog is saved.
        /// </summary>
        private void Button_BuildDelete_Click( object sender, EventArgs e )
        {
            // Make sure a part is selected
            if ( PartsTable.SelectedCells.Count == 0 )
            {
                MessageBox.Show( "Please select a part", "Remove Part Error" );
                return;
            }

            PartsTable.Rows.RemoveAt(PartsTable.CurrentRow.Index);

            if ( PartsTable.Rows.Count == 0 )
            {
                // With no rows left there is nothing to remove, so the button is disabled until
                // Add runs again.
                Button_BuildDelete.Enabled      = false;
            }

            update_part_balance();
            changed = true;
        }

        /// <summary>
        /// Replaces a number box's text with the value that Strings.Calculation returns for it when
        /// focus leaves, so the box shows the value that save will parse.
        /// </summary>
        private void NumberTextBox_LoseFocus( object sender, EventArgs e )
        {
            decimal calc = 0;

            calc = Strings.Calculation( ( (TextBox)sender).Text );

            ( (TextBox)sender).Text = "" + calc;
        }

        /// <summary>
        /// Strips characters that are not allowed in part numbers as they are typed. Part numbers
        /// are placed inside quoted DataTable filter strings, such as the one in the save loop.
        /// </summary>
        private void TextBox_PartNumber_TextChanged(object sender, EventArgs e)
        {
            if (editing)
            {
                return;
            }


            if (TextBox_PartNumber.Text.IndexOf('*') >= 0 ||
                TextBox_PartNumber.Text.IndexOf(',') >= 0 ||
                TextBox_PartNumber.Text.IndexOf(';') >= 0 ||
                TextBox_PartNumber.Text.IndexOf('\'') >= 0 ||
                TextBox_PartNumber.Text.IndexOf('"') >= 0)
            {
                // The caret position is saved because replacing Text moves it.
                int caret = TextBox_PartNumber.SelectionStart;

                MessageBox.Show("That part number contains an invalid character!", "Part Number Error");
                // Assigning Text fires this handler again. That second pass finds nothing to strip
                // and just sets changed.
                TextBox_PartNumber.Text = TextBox_PartNumber.Text.Replace("*", "").Replace(",", "").Replace(";", "").Replace("'", "").Replace("\"", "");
                TextBox_PartNumber.Focus();
                TextBox_PartNumber.SelectionStart = caret;
            }

            changed = true;
        }

      
        /// <summary>
        /// Opens the product group editor on the shared ProductGroups table, then reloads the combo
        /// box.
        /// </summary>
        private void Button_EditGroups_Click( object sender, EventArgs e )
        {
            EditProductGroups groups = new EditProductGroups();
            
            groups.product_groups   = data.databaseDataSet.ProductGroups;
            groups.data = data; groups.options = options; groups.log = log;

            groups.ShowDialog();

            // Reloading reselects the part's stored group, so an unsaved group choice made in this
            // dialog is replaced.
            load_product_groups();
        }

        /// <summary>
        /// Refills the group list in the table's Order sequence and selects the part's stored group
        /// by label. If the part has no group, or its group is gone, nothing is selected.
        /// </summary>
        private void load_product_groups()
        {
            ComboBox_ProductGroup.Items.Clear();

            // Get the product group list
            DataRow[] list = data.databaseDataSet.ProductGroups.Select( "", "Order ASC" );

            for( int i = 0; i < list.Length; i++ )
            {
                ComboBox_ProductGroup.Items.Add( (string)list[i]["Label"] );
            }

            if ( part["GroupID"] != System.DBNull.Value )
            {
                list = data.databaseDataSet.ProductGroups.Select( "ID = " + part["GroupID"] );

                if ( list.Length > 0 )
                {
                    ComboBox_ProductGroup.Text = (string)list[0]["Label"];
                }
            }
        }

        /// <summary>
        /// Shared by most inputs in the designer, including check boxes and the group combo box, to
        /// flag an edit.
        /// </summary>
        private void TextChanged( object sender, EventArgs e )
        {
            changed = true;
        }

        /// <summary>
        /// Toggles between active and inactive. Clicking the question mark sets the part to active.
        /// </summary>
        private void PictureBox_Inactive_MouseClick(object sender, MouseEventArgs e)
        {
            if ( PictureBox_Inactive.Image == resources.image_table_tick )
            {
                PictureBox_Inactive.Image = resources.image_table_cross;
                ToolTip_Active.SetToolTip( PictureBox_Inactive, "Part is Inactive" );
            }
            else
            {
                PictureBox_Inactive.Image = resources.image_table_tick;
                ToolTip_Active.SetToolTip( PictureBox_Inactive, "Part is Active" );
            }

            changed = true;
        }

        /// <summary>
        /// Keeps each row's Price, Quantity and Subtotal consistent after a cell edit, normalises
        /// the edited value and refreshes the package total. Edits to other columns only set
        /// changed.
        /// </summary>
        private void PartsTable_CellEndEdit( object sender, DataGridViewCellEventArgs e )
        {
            decimal subtotal;
            decimal price;
            int     quantity;

            decimal decimalQuantity;
            decimal unitPrice;

            // Header cells report index -1 and have no data to recompute.
            if ( e.RowIndex == -1 )
            {
                return;
            }

            if ( e.ColumnIndex == -1 )
            {
                return;
            }

            DataGridView temp = (DataGridView)sender;

            if ( ( PartsTable.Columns[e.ColumnIndex].Name.Equals( "Quantity" ) == true ) ||
                ( PartsTable.Columns[e.ColumnIndex].Name.Equals( "Price" ) == true ) )
            {
                // Quantity or price changed, calculate a new subtotal
                quantity    = (int)Strings.Calculation("" + PartsTable.Rows[e.RowIndex].Cells["Quantity"].Value);
                price       = Strings.Calculation("" + PartsTable.Rows[e.RowIndex].Cells["Price"].Value);

                if ( PartsTable.Columns[e.ColumnIndex].Name.Equals( "Quantity" ) == true )
                    PartsTable.Rows[e.RowIndex].Cells["Quantity"].Value = "" + quantity;
                else if ( PartsTable.Columns[e.ColumnIndex].Name.Equals( "Price" ) == true )
                    PartsTable.Rows[e.RowIndex].Cells["Price"].Value = Strings.Decimal2DollarString(price, 3);

                decimalQuantity = (decimal)quantity;
                unitPrice       = price;
                // For example, quantity 3 at price 2.50 gives a subtotal of 7.50.
                subtotal        = unitPrice * decimalQuantity;

                PartsTable.Rows[e.RowIndex].Cells["Subtotal"].Value = Strings.Decimal2DollarString(subtotal, 3);

                update_part_balance();
            }
            else if ( PartsTable.Columns[e.ColumnIndex].Name.Equals( "Subtotal" ) == true )
            {
                // Totals changed, recalculate the price
                quantity        = (int)Strings.Calculation("" + PartsTable.Rows[e.RowIndex].Cells["Quantity"].Value);
                subtotal        = Strings.Calculation("" + PartsTable.Rows[e.RowIndex].Cells["Subtotal"].Value);

                PartsTable.Rows[e.RowIndex].Cells["Subtotal"].Value = Strings.Decimal2DollarString( subtotal, 3 );
                
                decimalQuantity                         = (decimal)quantity;
                price                                   = subtotal / decimalQuantity;
                PartsTable.Rows[e.RowIndex].Cells["Price"].Value    = Strings.Decimal2DollarString(price, 3);

                update_part_balance();
            }

            changed = true;
        }

        // Lookup a stock item by double clicking in to make it easier to find
        private void PartsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SelectPartDialog partDialog     = null;
            DataRow[]        partRow        = null;

            if ( e.RowIndex == -1 )
            {
                return;
            }

            if ( e.ColumnIndex == -1 )
            {
                return;
            }

            DataGridView grid = (DataGridView)sender;

            // Column 0 is the prt number
            if ( e.ColumnIndex == 0 )
            {
                partDialog                  = new SelectPartDialog();
                partDialog.data             = data;
                partDialog.options          = options;
                // Only one part can replace a grid row, and built parts are hidden because
                // packages can't nest.
                partDialog.allow_multiple   = false;
                partDialog.show_built       = false;
                partDialog.filter           = "" + grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                if ( partDialog.ShowDialog() == DialogResult.OK )
                {
                    partRow = data.databaseDataSet.Stock.Select("ID = " + partDialog.selectedID);

                    if ( partRow.Length > 0 )
                    {
                        // Keeps the row's quantity and price, and sets its ID to -1 so that save
                        // links the new part.
                        update_build_part( e.RowIndex, partRow[0] );

                        changed = true;
                    }
                }
            }
        }
    }
}
