/*
 * Builds a read-only analysis window for one stock part. The load handler joins the sales and
 * purchase-order tables on the part's ID and totals quantities and money over all time and over
 * the last 12, 6 and 3 months. It writes the results into two in-memory tables that the two grids
 * are bound to, plus summary labels, and ranks the parts most often sold on the same invoices.
 * update_history_graph draws a 25-month chart, first from the load handler and again whenever a
 * chart radio button changes. The caller must set part, data and options before the form loads,
 * and log for graph errors.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using AuctionManagerResources;
using Utilities;
using CustomControls;
using CustomControls.SmartGraph;
using SqlDatabase;

namespace AuctionManager
{
	public class ProductAnalysisDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// The stock row being analysed; its ID filters every join, and its Description and
		/// PartNumber appear in the title and labels.
		/// </summary>
		public DataRow part;
		/// <summary>
		/// Supplies the in-memory Sales, SaleParts, PurchaseOrders, PurchaseOrderParts and Stock
		/// tables, the shipping-cost setting and the sale-part subtotal helper.
		/// </summary>
		public Database data;
		/// <summary>
		/// Read for general.tax_rate, a percentage; left null, it makes the load handler fail on
		/// its second statement.
		/// </summary>
		public Options options = null;
		/// <summary>
		/// Used only to record errors raised while building the history graph.
		/// </summary>
		public Utilities.Logging log;
		/// <summary>
		/// Holds the Details and AssociatedParts tables built in the constructor and filled by the
		/// load handler; the two grids bind to them by table name.
		/// </summary>
		private DataSet tablesDataSet;
		private GroupBox GroupBox_Performance;
		private Label Label_FailureRate;

		/// <summary>
		/// Created in the load handler; supplies the Done button image and the progress dialog's
		/// blank image.
		/// </summary>
		private Images resources = null;
		private System.Windows.Forms.RadioButton RadioButton_PurchasedPrice;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label Label_Totals;
		private System.Windows.Forms.Label Label_Averages;
		private CustomControls.SmartGraph.SmartGraph SmartGraph_History;
		private System.Windows.Forms.RadioButton RadioButton_Counts;
		private System.Windows.Forms.RadioButton RadioButton_AvgProfit;
		private System.Windows.Forms.RadioButton RadioButton_AvgSalePrice;
		private System.Windows.Forms.RadioButton RadioButton_PurchasedCount;
		private System.Windows.Forms.RadioButton RadioButton_Turnover;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.DataGridView dataGridView_AssociatedProducts;
		private System.Windows.Forms.Panel Panel_Bottom;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button Button_OK;
		private System.Windows.Forms.GroupBox GroupBox_Details;
		private System.Windows.Forms.GroupBox GroupBox_Associated;
		private System.Windows.Forms.Label Label_PartNumber;
		private System.Windows.Forms.DataGridView dataGridView_PartDetails;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Redraws the graph with one point per month for the measure chosen by type: 0 sold
        /// quantity, 1 sale turnover, 2 average sale price, 3 average profit excluding tax, 4
        /// received purchase quantity, 5 carried average unit purchase cost. Sales and purchases
        /// are joined again on every call, so each radio button change rescans both tables.
        /// </summary>
        private void update_history_graph(int type)
        {
            GraphValue[] graph = null;
            int index;
            // Twenty-five points: the current month plus the 24 before it.
            const int months = 25;              // Number of months to graph
            int count_sold = 0;
            decimal sold_total;

            try
            {
                // Only the title and unit prefix are set here; the value for each month is chosen
                // again inside the loop by the same type code.
                if (type == 0)
                {
                    this.SmartGraph_History.Title = "Sale History (Quantity)";
                    this.SmartGraph_History.DataSymbol = "";
                }
                else if (type == 1)
                {
                    this.SmartGraph_History.Title = "Sale History (Turnover)";
                    this.SmartGraph_History.DataSymbol = "$";
                }
                else if (type == 2)
                {
                    this.SmartGraph_History.Title = "Sale History (Average Sale Price)";
                    this.SmartGraph_History.DataSymbol = "$";
                }
                else if (type == 3)
                {
                    this.SmartGraph_History.Title = "Sale History (Average Profit excl.)";
                    this.SmartGraph_History.DataSymbol = "$";
                }
                else if (type == 4)
                {
                    this.SmartGraph_History.Title = "Purchase History (Quantity)";
                    this.SmartGraph_History.DataSymbol = "";
                }
                else if (type == 5)
                {
                    this.SmartGraph_History.Title = "Purchase History (Price)";
                    this.SmartGraph_History.DataSymbol = "";
                }

                // Array.Resize on a null reference creates a new array of that length, so graph
                // gets 25 empty slots.
                System.Array.Resize(ref graph, months);

                DataTable parts_sold;
                DataColumn column;
                String criteria;
                int count;
                // First day of the current month; start_date goes back 24 months from it, so the
                // last slot is the current, still partial, month. If the current month is May,
                // slot 0 starts on the first of May two years earlier.
                DateTime last_month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                DateTime start_date = last_month.AddMonths(1 - graph.Length);

                // Each joined row is one sale line for this part, with columns prefixed Sales. and
                // SaleParts.; the filter string is built from the part's ID.
                parts_sold = Ddb.JoinTables(
                    data.databaseDataSet.Sales,
                    data.databaseDataSet.SaleParts,
                    "ID", "SaleID",
                    "PartID = " + part["ID"]);

                // Line value is price times quantity with no discount term; the turnover, average
                // price and profit graphs sum it.
                column = new DataColumn();
                column.ColumnName = "Total";
                column.DataType = typeof(decimal);
                column.Expression = "[SaleParts.Price]*[SaleParts.Quantity]";
                parts_sold.Columns.Add(column);

                DataTable parts_bought;

                // Purchase lines for this part joined to their orders, using the same prefix
                // scheme with PurchaseOrders. and PurchaseOrderParts.
                parts_bought = Ddb.JoinTables(
                    data.databaseDataSet.PurchaseOrders,
                    data.databaseDataSet.PurchaseOrderParts,
                    "ID", "PurchaseOrderID",
                    "PartID = " + part["ID"]);

                column = new DataColumn();
                column.ColumnName = "Total";
                column.DataType = typeof(decimal);
                // Cost in the home currency is received quantity times price, divided by the
                // order's exchange rate. When shipping is divided, it is also raised by the
                // order's shipping-to-subtotal ratio: price 10, 5 received, shipping 20 on a 200
                // subtotal and rate 2 gives 50 × 1.1 / 2 = 27.5. The IIF keeps a zero subtotal
                // from dividing by zero.
                if (this.data.Configuration.DivideShippingCosts) { column.Expression = "([PurchaseOrderParts.Price]*[PurchaseOrderParts.ReceivedQuantity]*" + "(1+IIF([PurchaseOrders.Subtotal]>0,[PurchaseOrders.Shipping]/[PurchaseOrders.Subtotal],0)))/[PurchaseOrders.ExchangeRate]"; }
                else { column.Expression = "[PurchaseOrderParts.Price]*[PurchaseOrderParts.ReceivedQuantity]/[PurchaseOrders.ExchangeRate]"; }
                parts_bought.Columns.Add(column);

                DateTime count_date = start_date;
                DateTime next_count_date;
                // Average unit cost carried from month to month; -1 means no received purchase has
                // been seen yet, which makes the profit and purchase price graphs show invalid
                // points.
                double count_cost = -1;
                // Seeds the carried cost from every received order dated before the first graphed
                // month, so the first points already have a cost if older purchases exist. Orders
                // with a zero subtotal are left out here and in the monthly cost totals.
                criteria = "(PurchaseOrders.Date < "
                    + Expression.DateTime(start_date)
                    + ") AND (PurchaseOrders.Status >= "
                    + PurchaseOrder.Status.ItemsReceived
                    + ") AND (PurchaseOrders.Subtotal > 0)";
                // At this stage count_sold and sold_total hold purchase figures, whatever their
                // names say. sold_total is overwritten by the sales sum further down, so the cost
                // must be taken from it before that happens.
                count_sold =
                    Ddb.ComputeInt(parts_bought, "Sum([PurchaseOrderParts.ReceivedQuantity])", criteria);
                sold_total =
                    Ddb.ComputeDecimal(parts_bought, "Sum([Total])", criteria);
                if (count_sold > 0)
                    count_cost = (double)sold_total / count_sold;

                // Each pass covers one calendar month, from count_date up to but not including the
                // first of the next month.
                for (index = 0; index < graph.Length; index++)
                {
                    // Compute totals
                    next_count_date = count_date.AddMonths(1);
                    criteria = "(PurchaseOrders.Date >= "
                        + Expression.DateTime(count_date)
                        + ") AND (PurchaseOrders.Date < "
                        + Expression.DateTime(next_count_date)
                        + ") AND (PurchaseOrders.Status >= "
                        + PurchaseOrder.Status.ItemsReceived
                        + ") AND (PurchaseOrders.Subtotal > 0)";
                    count_sold =
                        Ddb.ComputeInt(parts_bought, "Sum([PurchaseOrderParts.ReceivedQuantity])", criteria);
                    sold_total =
                        Ddb.ComputeDecimal(parts_bought, "Sum([Total])", criteria);
                    // A month without received purchases keeps the previous cost, so type 5 shows
                    // the latest known average rather than a gap. For example, 110 spent on 10
                    // units in March gives 11 for March and every later month until another
                    // purchase.
                    if (count_sold > 0)
                        count_cost = (double)sold_total / count_sold;

                    // Sales in the graph exclude cancelled sales, quotes and service orders, the
                    // same filter the load handler uses for its sold totals.
                    criteria = "(Sales.Date >= "
                        + Expression.DateTime(count_date)
                        + ") AND (Sales.Date < "
                        + Expression.DateTime(next_count_date)
                        + ") AND (Sales.Status <> "
                        + Sale.Status.Cancelled
                        + ") AND (Sales.Status <> "
                        + Sale.Status.Quote
                        + ") AND ((Sales.IsServiceOrder IS NULL) OR (Sales.IsServiceOrder = 0))";
                    graph[index] = new GraphValue();
                    count =
                        Ddb.ComputeInt(parts_sold, "Sum([SaleParts.Quantity])", criteria);
                    sold_total =
                        Ddb.ComputeDecimal(parts_sold, "Sum(Total)", criteria);
                    if (type == 0)
                    {
                        graph[index].Value = count;    // Count value
                    }
                    else if (type == 1)
                    {
                        graph[index].Value = (double)sold_total; // Turnover value
                    }
                    else if (type == 2)
                    {
                        // Average sale price is the month's turnover over its quantity: 440 for 4
                        // units gives 110. A month with no sales gets GraphValue.InvalidValue
                        // instead of 0.
                        if (count > 0) { graph[index].Value = (double)sold_total / count; }
                        else { graph[index].Value = GraphValue.InvalidValue; }
                    }
                    else if (type == 3)
                    {
                        // Removes tax from the month's average sale price and subtracts the
                        // carried cost. With a 10 tax rate, 440 for 4 units gives 110 / 1.1 = 100,
                        // less a cost of 60, which is 40. The point needs both a known cost and at
                        // least one sale in the month.
                        if (count_cost >= 0 && count > 0)
                        {
                            double count_avg_sale_price = (double)sold_total / count;   // Average Sale Price in this month
                            graph[index].Value =
                                count_avg_sale_price / (1.0 + this.options.general.tax_rate / 100.0) - count_cost; // Average Profit
                        }
                        else { graph[index].Value = GraphValue.InvalidValue; }
                    }
                    else if (type == 4)
                    {
                        String criteria_buys;
                        // Unlike the carried-cost criteria, this one has no Subtotal > 0
                        // condition, so received lines on zero-subtotal orders still add to the
                        // purchased quantity.
                        criteria_buys = "(PurchaseOrders.Date >= "
                            + Expression.DateTime(count_date)
                            + ") AND (PurchaseOrders.Date < "
                            + Expression.DateTime(next_count_date)
                            + ") AND (PurchaseOrders.Status >= "
                            + PurchaseOrder.Status.ItemsReceived
                            + ")";
                        count =
                            Ddb.ComputeInt(parts_bought, "Sum([PurchaseOrderParts.ReceivedQuantity])", criteria_buys);
                        graph[index].Value = count;    // Count value
                    }
                    else if (type == 5)
                    {
                        if (count_cost >= 0)
                        {
                            graph[index].Value = count_cost; // Count value
                        }
                        else { graph[index].Value = GraphValue.InvalidValue; }
                    }

                    // Graph (x.50) is the start of the month
                    graph[index].Date = count_date;
                    // The label is built from the Time helpers' month and year text for the slot's
                    // start date.
                    graph[index].Label = Time.MonthString(count_date, true) + " " + Time.YearString(count_date, true);

                    // Next month
                    count_date = next_count_date;
                }

                // Draw is reached only when every month has been computed; any exception skips it
                // and goes to the handler below.
                this.SmartGraph_History.Draw(graph);
            }
            catch (System.Exception e)
            {
                // The log gets the exception's full text, while the user sees only a generic
                // message box.
                this.log.Error("#PRA.UHG.100", "Error: " + e.ToString());
                MessageBox.Show("An error occured while updating the graph. See the log for deatils.", "Data Error");
            }
        }

		/// <summary>
		/// Builds both grid tables up front so the load handler can bind and fill them. If anything
		/// fails, the form is disposed before the exception is passed on.
		/// </summary>
		public ProductAnalysisDialog()
		{
			DataColumn column;
			DataTable table = null;

			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				this.tablesDataSet = new DataSet();
				this.tablesDataSet.DataSetName = "tablesDataSet";

				// Every Details column is a string, because its rows mix plain counts with dollar
				// strings and percentages.
				table = new DataTable();
				table.TableName = "Details";
				column = new DataColumn();
				column.ColumnName = "Label";
				column.DataType = typeof(string);
				table.Columns.Add(column);
				column = new DataColumn();
				column.ColumnName = "Total";
				column.DataType = typeof(string);
				table.Columns.Add(column);
				column = new DataColumn();
				column.ColumnName = "12 Months";
				column.DataType = typeof(string);
				table.Columns.Add(column);
				column = new DataColumn();
				column.ColumnName = "6 Months";
				column.DataType = typeof(string);
				table.Columns.Add(column);
				column = new DataColumn();
				column.ColumnName = "3 Months";
				column.DataType = typeof(string);
				table.Columns.Add(column);
				this.tablesDataSet.Tables.Add(table);

				// AssociatedParts keeps Total as an int, while Turnover and Association are stored
				// as preformatted strings.
				table = new DataTable();
				table.TableName = "AssociatedParts";
				column = new DataColumn();
				column.ColumnName = "Part";
				column.DataType = typeof(string);
				table.Columns.Add(column);
				column = new DataColumn();
				column.ColumnName = "Total";
				column.DataType = typeof(int);
				table.Columns.Add(column);
				column = new DataColumn();
				column.ColumnName = "Turnover";
				column.DataType = typeof(string);
				table.Columns.Add(column);
				column = new DataColumn();
				column.ColumnName = "Association";
				column.DataType = typeof(string);
				table.Columns.Add(column);
				this.tablesDataSet.Tables.Add(table);
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductAnalysisDialog));
            this.GroupBox_Details = new System.Windows.Forms.GroupBox();
            this.Label_Totals = new System.Windows.Forms.Label();
            this.Label_Averages = new System.Windows.Forms.Label();
            this.dataGridView_PartDetails = new System.Windows.Forms.DataGridView();
            this.Label_PartNumber = new System.Windows.Forms.Label();
            this.GroupBox_Associated = new System.Windows.Forms.GroupBox();
            this.dataGridView_AssociatedProducts = new System.Windows.Forms.DataGridView();
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.SmartGraph_History = new CustomControls.SmartGraph.SmartGraph();
            this.RadioButton_Counts = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RadioButton_PurchasedPrice = new System.Windows.Forms.RadioButton();
            this.RadioButton_PurchasedCount = new System.Windows.Forms.RadioButton();
            this.RadioButton_AvgProfit = new System.Windows.Forms.RadioButton();
            this.RadioButton_AvgSalePrice = new System.Windows.Forms.RadioButton();
            this.RadioButton_Turnover = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.GroupBox_Performance = new System.Windows.Forms.GroupBox();
            this.Label_FailureRate = new System.Windows.Forms.Label();
            this.GroupBox_Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PartDetails)).BeginInit();
            this.GroupBox_Associated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AssociatedProducts)).BeginInit();
            this.Panel_Bottom.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.GroupBox_Performance.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox_Details
            // 
            this.GroupBox_Details.Controls.Add(this.Label_Totals);
            this.GroupBox_Details.Controls.Add(this.Label_Averages);
            this.GroupBox_Details.Controls.Add(this.dataGridView_PartDetails);
            this.GroupBox_Details.Controls.Add(this.Label_PartNumber);
            this.GroupBox_Details.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox_Details.Location = new System.Drawing.Point(6, 6);
            this.GroupBox_Details.Name = "GroupBox_Details";
            this.GroupBox_Details.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.GroupBox_Details.Size = new System.Drawing.Size(582, 240);
            this.GroupBox_Details.TabIndex = 0;
            this.GroupBox_Details.TabStop = false;
            this.GroupBox_Details.Text = "Product Details";
            // 
            // Label_Totals
            // 
            this.Label_Totals.AutoSize = true;
            this.Label_Totals.Location = new System.Drawing.Point(10, 57);
            this.Label_Totals.Name = "Label_Totals";
            this.Label_Totals.Size = new System.Drawing.Size(280, 13);
            this.Label_Totals.TabIndex = 5;
            this.Label_Totals.Text = "Total Sold: 0 ($0), Total Purchased: 0 ($0), Total Profit: $0";
            // 
            // Label_Averages
            // 
            this.Label_Averages.AutoSize = true;
            this.Label_Averages.Location = new System.Drawing.Point(10, 38);
            this.Label_Averages.Name = "Label_Averages";
            this.Label_Averages.Size = new System.Drawing.Size(373, 13);
            this.Label_Averages.TabIndex = 4;
            this.Label_Averages.Text = "Average Sale Price: $0.00,  Average Cost Price: $0.00,  Average Profit: $0.00";
            // 
            // dataGridView_PartDetails
            // 
            this.dataGridView_PartDetails.AllowUserToAddRows = false;
            this.dataGridView_PartDetails.AllowUserToDeleteRows = false;
            this.dataGridView_PartDetails.AllowUserToResizeRows = false;
            this.dataGridView_PartDetails.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_PartDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_PartDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_PartDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PartDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridView_PartDetails.Location = new System.Drawing.Point(6, 74);
            this.dataGridView_PartDetails.MultiSelect = false;
            this.dataGridView_PartDetails.Name = "dataGridView_PartDetails";
            this.dataGridView_PartDetails.ReadOnly = true;
            this.dataGridView_PartDetails.RowHeadersVisible = false;
            this.dataGridView_PartDetails.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_PartDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_PartDetails.Size = new System.Drawing.Size(570, 160);
            this.dataGridView_PartDetails.TabIndex = 3;
            // 
            // Label_PartNumber
            // 
            this.Label_PartNumber.AutoSize = true;
            this.Label_PartNumber.Location = new System.Drawing.Point(10, 19);
            this.Label_PartNumber.Name = "Label_PartNumber";
            this.Label_PartNumber.Size = new System.Drawing.Size(161, 13);
            this.Label_PartNumber.TabIndex = 0;
            this.Label_PartNumber.Text = "Part: ABCD0123 (Imaginary Part)";
            // 
            // GroupBox_Associated
            // 
            this.GroupBox_Associated.Controls.Add(this.dataGridView_AssociatedProducts);
            this.GroupBox_Associated.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox_Associated.Location = new System.Drawing.Point(6, 296);
            this.GroupBox_Associated.Name = "GroupBox_Associated";
            this.GroupBox_Associated.Padding = new System.Windows.Forms.Padding(6, 2, 6, 6);
            this.GroupBox_Associated.Size = new System.Drawing.Size(582, 240);
            this.GroupBox_Associated.TabIndex = 1;
            this.GroupBox_Associated.TabStop = false;
            this.GroupBox_Associated.Text = "Associated Products";
            // 
            // dataGridView_AssociatedProducts
            // 
            this.dataGridView_AssociatedProducts.AllowUserToAddRows = false;
            this.dataGridView_AssociatedProducts.AllowUserToDeleteRows = false;
            this.dataGridView_AssociatedProducts.AllowUserToResizeRows = false;
            this.dataGridView_AssociatedProducts.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_AssociatedProducts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_AssociatedProducts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_AssociatedProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_AssociatedProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_AssociatedProducts.Location = new System.Drawing.Point(6, 15);
            this.dataGridView_AssociatedProducts.MultiSelect = false;
            this.dataGridView_AssociatedProducts.Name = "dataGridView_AssociatedProducts";
            this.dataGridView_AssociatedProducts.ReadOnly = true;
            this.dataGridView_AssociatedProducts.RowHeadersVisible = false;
            this.dataGridView_AssociatedProducts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_AssociatedProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_AssociatedProducts.Size = new System.Drawing.Size(570, 219);
            this.dataGridView_AssociatedProducts.TabIndex = 14;
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.panel5);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(6, 702);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(582, 34);
            this.Panel_Bottom.TabIndex = 13;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Button_OK);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(468, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(114, 34);
            this.panel5.TabIndex = 10;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(5, 3);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(100, 26);
            this.Button_OK.TabIndex = 8;
            this.Button_OK.Text = "  Done ";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // SmartGraph_History
            // 
            this.SmartGraph_History.AlternatingBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(235)))));
            this.SmartGraph_History.AxisLabelColor = System.Drawing.Color.Black;
            this.SmartGraph_History.AxisLabelFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SmartGraph_History.AxisTitleColor = System.Drawing.Color.Black;
            this.SmartGraph_History.AxisTitleFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SmartGraph_History.BackgroundColor = System.Drawing.SystemColors.Control;
            this.SmartGraph_History.DataClickEnable = false;
            this.SmartGraph_History.DataColor = System.Drawing.Color.SteelBlue;
            this.SmartGraph_History.DataHighlightColor = System.Drawing.Color.LimeGreen;
            this.SmartGraph_History.DataLabelColor = System.Drawing.Color.Black;
            this.SmartGraph_History.DataLabelFont = new System.Drawing.Font("Arial", 8.25F);
            this.SmartGraph_History.DataOutlineColor = System.Drawing.Color.Black;
            this.SmartGraph_History.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SmartGraph_History.DotRadius = 2;
            this.SmartGraph_History.GraphType = CustomControls.SmartGraph.SmartGraphType.LineBar;
            this.SmartGraph_History.GridlineColor = System.Drawing.Color.LightGray;
            this.SmartGraph_History.LineColor = System.Drawing.Color.SteelBlue;
            this.SmartGraph_History.LineSize = 2D;
            this.SmartGraph_History.Location = new System.Drawing.Point(0, 22);
            this.SmartGraph_History.Name = "SmartGraph_History";
            this.SmartGraph_History.ShowTrendline = true;
            this.SmartGraph_History.Size = new System.Drawing.Size(582, 144);
            this.SmartGraph_History.TabIndex = 81;
            this.SmartGraph_History.Title = "Sale History";
            this.SmartGraph_History.TitleColor = System.Drawing.Color.Black;
            this.SmartGraph_History.TitleFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SmartGraph_History.TrendlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(60)))), ((int)(((byte)(0)))));
            // 
            // RadioButton_Counts
            // 
            this.RadioButton_Counts.AutoSize = true;
            this.RadioButton_Counts.Checked = true;
            this.RadioButton_Counts.Location = new System.Drawing.Point(3, 3);
            this.RadioButton_Counts.Name = "RadioButton_Counts";
            this.RadioButton_Counts.Size = new System.Drawing.Size(77, 17);
            this.RadioButton_Counts.TabIndex = 82;
            this.RadioButton_Counts.TabStop = true;
            this.RadioButton_Counts.Text = "Sold Count";
            this.RadioButton_Counts.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RadioButton_PurchasedPrice);
            this.panel1.Controls.Add(this.RadioButton_PurchasedCount);
            this.panel1.Controls.Add(this.RadioButton_AvgProfit);
            this.panel1.Controls.Add(this.RadioButton_AvgSalePrice);
            this.panel1.Controls.Add(this.RadioButton_Turnover);
            this.panel1.Controls.Add(this.RadioButton_Counts);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 22);
            this.panel1.TabIndex = 83;
            // 
            // RadioButton_PurchasedPrice
            // 
            this.RadioButton_PurchasedPrice.AutoSize = true;
            this.RadioButton_PurchasedPrice.Location = new System.Drawing.Point(479, 3);
            this.RadioButton_PurchasedPrice.Name = "RadioButton_PurchasedPrice";
            this.RadioButton_PurchasedPrice.Size = new System.Drawing.Size(97, 17);
            this.RadioButton_PurchasedPrice.TabIndex = 87;
            this.RadioButton_PurchasedPrice.Text = "Purchase Price";
            this.RadioButton_PurchasedPrice.UseVisualStyleBackColor = true;
            this.RadioButton_PurchasedPrice.CheckedChanged += new System.EventHandler(this.RadioButton_Turnover_CheckedChanged);
            // 
            // RadioButton_PurchasedCount
            // 
            this.RadioButton_PurchasedCount.AutoSize = true;
            this.RadioButton_PurchasedCount.Location = new System.Drawing.Point(369, 3);
            this.RadioButton_PurchasedCount.Name = "RadioButton_PurchasedCount";
            this.RadioButton_PurchasedCount.Size = new System.Drawing.Size(107, 17);
            this.RadioButton_PurchasedCount.TabIndex = 86;
            this.RadioButton_PurchasedCount.Text = "Purchased Count";
            this.RadioButton_PurchasedCount.UseVisualStyleBackColor = true;
            this.RadioButton_PurchasedCount.CheckedChanged += new System.EventHandler(this.RadioButton_Turnover_CheckedChanged);
            // 
            // RadioButton_AvgProfit
            // 
            this.RadioButton_AvgProfit.AutoSize = true;
            this.RadioButton_AvgProfit.Location = new System.Drawing.Point(273, 3);
            this.RadioButton_AvgProfit.Name = "RadioButton_AvgProfit";
            this.RadioButton_AvgProfit.Size = new System.Drawing.Size(92, 17);
            this.RadioButton_AvgProfit.TabIndex = 85;
            this.RadioButton_AvgProfit.Text = "Average Profit";
            this.RadioButton_AvgProfit.UseVisualStyleBackColor = true;
            this.RadioButton_AvgProfit.CheckedChanged += new System.EventHandler(this.RadioButton_Turnover_CheckedChanged);
            // 
            // RadioButton_AvgSalePrice
            // 
            this.RadioButton_AvgSalePrice.AutoSize = true;
            this.RadioButton_AvgSalePrice.Location = new System.Drawing.Point(154, 3);
            this.RadioButton_AvgSalePrice.Name = "RadioButton_AvgSalePrice";
            this.RadioButton_AvgSalePrice.Size = new System.Drawing.Size(116, 17);
            this.RadioButton_AvgSalePrice.TabIndex = 84;
            this.RadioButton_AvgSalePrice.Text = "Average Sale Price";
            this.RadioButton_AvgSalePrice.UseVisualStyleBackColor = true;
            this.RadioButton_AvgSalePrice.CheckedChanged += new System.EventHandler(this.RadioButton_Turnover_CheckedChanged);
            // 
            // RadioButton_Turnover
            // 
            this.RadioButton_Turnover.AutoSize = true;
            this.RadioButton_Turnover.Location = new System.Drawing.Point(82, 3);
            this.RadioButton_Turnover.Name = "RadioButton_Turnover";
            this.RadioButton_Turnover.Size = new System.Drawing.Size(68, 17);
            this.RadioButton_Turnover.TabIndex = 83;
            this.RadioButton_Turnover.Text = "Turnover";
            this.RadioButton_Turnover.UseVisualStyleBackColor = true;
            this.RadioButton_Turnover.CheckedChanged += new System.EventHandler(this.RadioButton_Turnover_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.SmartGraph_History);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(6, 536);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(582, 166);
            this.panel2.TabIndex = 84;
            // 
            // GroupBox_Performance
            // 
            this.GroupBox_Performance.Controls.Add(this.Label_FailureRate);
            this.GroupBox_Performance.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox_Performance.Location = new System.Drawing.Point(6, 246);
            this.GroupBox_Performance.Name = "GroupBox_Performance";
            this.GroupBox_Performance.Size = new System.Drawing.Size(582, 50);
            this.GroupBox_Performance.TabIndex = 85;
            this.GroupBox_Performance.TabStop = false;
            this.GroupBox_Performance.Text = "Performance";
            // 
            // Label_FailureRate
            // 
            this.Label_FailureRate.AutoSize = true;
            this.Label_FailureRate.Location = new System.Drawing.Point(10, 21);
            this.Label_FailureRate.Name = "Label_FailureRate";
            this.Label_FailureRate.Size = new System.Drawing.Size(135, 13);
            this.Label_FailureRate.TabIndex = 1;
            this.Label_FailureRate.Text = "Failure Rate 0% (0 Failures)";
            // 
            // ProductAnalysisDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_OK;
            this.ClientSize = new System.Drawing.Size(594, 742);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.GroupBox_Associated);
            this.Controls.Add(this.GroupBox_Performance);
            this.Controls.Add(this.Panel_Bottom);
            this.Controls.Add(this.GroupBox_Details);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductAnalysisDialog";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product Analysis";
            this.Load += new System.EventHandler(this.ProductAnalysisDialog_Load);
            this.GroupBox_Details.ResumeLayout(false);
            this.GroupBox_Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PartDetails)).EndInit();
            this.GroupBox_Associated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_AssociatedProducts)).EndInit();
            this.Panel_Bottom.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.GroupBox_Performance.ResumeLayout(false);
            this.GroupBox_Performance.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs the whole analysis on the UI thread while a progress dialog is shown. The order is
		/// sale totals and the invoice list, failure rate, purchase costs, associated parts, then
		/// the Details rows and labels, and finally the first graph. Progress moves through 0–20,
		/// 20–40, 40–60 and 60–78 for these stages, then jumps to 95.
		/// </summary>
		private void ProductAnalysisDialog_Load(object sender, System.EventArgs e)
		{
			DataGridViewTextBoxColumn column = null;
			// Divisor that strips tax from a tax-inclusive amount: a tax rate of 10 gives 1.1, and
			// 110 becomes 100.
			Double tax_divisor = 1.0 + this.options.general.tax_rate / 100.0; // Held in preference to reduce calls when performing analysis
			
			this.resources = new Images();
			this.Button_OK.Image = this.resources.image_button_ok;

			this.Text = "Product Analysis for '" + this.part["Description"] + "'";

            // These settings replace the LineBar type and visible trendline set in
            // InitializeComponent before the first draw.
            this.SmartGraph_History.GraphType = CustomControls.SmartGraph.SmartGraphType.LineBox;
            this.SmartGraph_History.TrendlineLineSize = 1.5;
            this.SmartGraph_History.ShowTrendline = false;
			
			// Columns are cleared and rebuilt by hand; each DataPropertyName must match a column
			// name in the constructor's tables to bind to it.
			this.dataGridView_PartDetails.Columns.Clear();
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "Label";
			column.HeaderText = "";
			column.Name = "Label";
			column.ReadOnly = true;
			column.Width = 200;
			column.MinimumWidth = 40;
			this.dataGridView_PartDetails.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "Total";
			column.HeaderText = "Total";
			column.Name = "Total";
			column.ReadOnly = true;
			column.Width = 80;
			column.MinimumWidth = 50;
			this.dataGridView_PartDetails.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "12 Months";
			column.HeaderText = "12 Months";
			column.Name = "12 Months";
			column.ReadOnly = true;
			column.Width = 80;
			column.MinimumWidth = 50;
			this.dataGridView_PartDetails.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "6 Months";
			column.HeaderText = "6 Months";
			column.Name = "6 Months";
			column.ReadOnly = true;
			column.Width = 80;
			column.MinimumWidth = 50;
			this.dataGridView_PartDetails.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "3 Months";
			column.HeaderText = "3 Months";
			column.Name = "3 Months";
			column.ReadOnly = true;
			column.Width = 80;
			column.MinimumWidth = 50;
			this.dataGridView_PartDetails.Columns.Add(column);
			
			this.dataGridView_AssociatedProducts.Columns.Clear();
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "Part";
			column.HeaderText = "Part";
			column.Name = "Part";
			column.ReadOnly = true;
			column.Width = 330;
			column.MinimumWidth = 40;
			this.dataGridView_AssociatedProducts.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "Total";
			column.HeaderText = "Total";
			column.Name = "Total";
			column.ReadOnly = true;
			column.Width = 50;
			column.MinimumWidth = 50;
			this.dataGridView_AssociatedProducts.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "Turnover";
			column.HeaderText = "Turnover";
			column.Name = "Turnover";
			column.ReadOnly = true;
			column.Width = 70;
			column.MinimumWidth = 50;
			this.dataGridView_AssociatedProducts.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.DataPropertyName = "Association";
			column.HeaderText = "Association";
			column.Name = "Association";
			column.ReadOnly = true;
			column.Width = 70;
			column.MinimumWidth = 50;
			this.dataGridView_AssociatedProducts.Columns.Add(column);
			
			// The tables are still empty here; rows added further down appear in the grids through
			// this binding.
			this.dataGridView_PartDetails.DataSource = this.tablesDataSet;
			this.dataGridView_PartDetails.DataMember = "Details";
			
			this.dataGridView_AssociatedProducts.DataSource = this.tablesDataSet;
			this.dataGridView_AssociatedProducts.DataMember = "AssociatedParts";

			// Start the progress
			ProgressDialog progress_dialog = new ProgressDialog();
			progress_dialog.set_image(this.resources.image_blank);
			progress_dialog.set_major("Performing Analysis on '" + this.part["Description"] + "'...", 0);
			progress_dialog.set_minor("", -1);
			progress_dialog.Show();

            // Count performance
            DataTable parts_sold;
            DataColumn subtotal_column;

            // Same join the graph uses; every sale status is present until the Select below
            // filters the rows.
            parts_sold = Ddb.JoinTables(
                this.data.databaseDataSet.Sales,
                this.data.databaseDataSet.SaleParts,
                "ID", "SaleID",
                "PartID = " + part["ID"]);

            // Subtotal applies the line discount as a percentage, treating a null discount as 0:
            // price 50, quantity 2 and discount 10 give 100 × 0.9 = 90.
            subtotal_column = new DataColumn();
            subtotal_column.ColumnName = "Subtotal";
            subtotal_column.DataType = typeof(decimal);
            subtotal_column.Expression = "[SaleParts.Price]*[SaleParts.Quantity]*(1-CONVERT(ISNULL([SaleParts.Discount], 0), System.Double)/100.0)";
            parts_sold.Columns.Add(subtotal_column);

            DataRow[] rows;
            int count = 0;
            DateTime date_check;
            DateTime now = System.DateTime.Now;

            int count_12, count_6, count_3;
            decimal count_total, count_total_12, count_total_6, count_total_3;
            
            count_12 = count_6 = count_3 = 0;
            count_total = count_total_12 = count_total_6 = count_total_3 = 0;

            // Parallel arrays indexed alike. associated_parts holds part IDs, and
            // associated_count, associated_turnover and associated_counter hold that part's
            // quantity, money and number of shared invoices at the same index. part_sale_invoice
            // lists distinct sale IDs from the last 12 months.
            int[] part_sale_invoice = null;
            int[] associated_parts = null;
            int[] associated_count = null;
            decimal[] associated_turnover = null;
            int[] associated_counter = null;
            int[] counted_sale_parts = null;

            // Resizing to 0 turns the null references into empty arrays, so IndexOf and Length
            // work on the first pass. counted_sale_parts stays null here and is created per
            // invoice below.
            System.Array.Resize(ref part_sale_invoice, 0);
            System.Array.Resize(ref associated_parts, 0);
            System.Array.Resize(ref associated_count, 0);
            System.Array.Resize(ref associated_turnover, 0);
            System.Array.Resize(ref associated_counter, 0);

            // Sold figures exclude cancelled sales, quotes and service orders; service orders are
            // counted separately for the failure rate.
            rows = parts_sold.Select(
                "(Sales.Status <> " + Sale.Status.Cancelled
                + ") AND (Sales.Status <> " + Sale.Status.Quote
                + ") AND ((Sales.IsServiceOrder IS NULL) OR (Sales.IsServiceOrder = 0))" );
            for (int i = 0; i < rows.Length; i++)
            {
                // Integer progress within 0–20; the loop doesn't run when rows is empty, so this
                // never divides by zero.
                progress_dialog.set_major(((i * 20) / rows.Length));
                count += Ddb.GetIntValue(rows[i], "SaleParts.Quantity");
                count_total += Ddb.GetDecimalValue(rows[i], "Subtotal");

                // Windows are measured back from the current moment, not from a month start, and
                // include the boundary instant. They nest, so a sale from last week adds to the
                // 12, 6 and 3 month totals alike.
                date_check = now.AddMonths(-12);
                if (System.DateTime.Compare((System.DateTime)rows[i]["Sales.Date"], date_check) >= 0)
                {
                    count_12 += Ddb.GetIntValue(rows[i], "SaleParts.Quantity");
                    count_total_12 += Ddb.GetDecimalValue(rows[i], "Subtotal");
                    // Only invoices from the last 12 months are collected, so the
                    // associated-products list and its percentages cover the last year, not all
                    // time. Each sale ID is added once, even when the part appears on several of
                    // its lines.
                    if (System.Array.IndexOf(part_sale_invoice, (int)rows[i]["Sales.ID"]) == -1)
                    {
                        System.Array.Resize(ref part_sale_invoice, part_sale_invoice.Length + 1);
                        part_sale_invoice[part_sale_invoice.Length - 1] = (int)rows[i]["Sales.ID"];
                    }
                }

                date_check = now.AddMonths(-6);
                if (System.DateTime.Compare((System.DateTime)rows[i]["Sales.Date"], date_check) >= 0)
                {
                    count_6 += Ddb.GetIntValue(rows[i], "SaleParts.Quantity");
                    count_total_6 += Ddb.GetDecimalValue(rows[i], "Subtotal");
                }

                date_check = now.AddMonths(-3);
                if (System.DateTime.Compare((System.DateTime)rows[i]["Sales.Date"], date_check) >= 0)
                {
                    count_3 += Ddb.GetIntValue(rows[i], "SaleParts.Quantity");
                    count_total_3 += Ddb.GetDecimalValue(rows[i], "Subtotal");
                }
            }

            // Failure Rate Calculation
            int service_count = Ddb.ComputeInt(parts_sold, "Sum([SaleParts.Quantity])", "(Sales.IsServiceOrder IS NOT NULL) AND (Sales.IsServiceOrder = 1) AND (SaleParts.PriceType = 0)");
            // Failure rate is the quantity of this part on service orders with price type 0, as a
            // percentage of the non-service quantity sold: 3 of 60 gives 5.0%. With nothing sold
            // it is shown as 0.
            double failureRate;
            if (count > 0) { failureRate = (service_count * 100.0) / count; }
            else { failureRate = 0; }
            this.Label_FailureRate.Text =
                String.Format("Failure Rate: {0,0:F1}% ({1} failures)", failureRate, service_count);

            int count_buy, count_buy_12, count_buy_6, count_buy_3;
            decimal count_buy_cost;
            decimal count_buy_cost_12, count_buy_cost_6, count_buy_cost_3;

            count_buy = count_buy_12 = count_buy_6 = count_buy_3 = 0;
            count_buy_cost = count_buy_cost_12 = count_buy_cost_6 = count_buy_cost_3 = 0;

            DataTable parts_bought;

            parts_bought = Ddb.JoinTables(
                this.data.databaseDataSet.PurchaseOrders,
                this.data.databaseDataSet.PurchaseOrderParts,
                "ID", "PurchaseOrderID",
                "PartID = " + part["ID"]);

            // Only orders with a status at or above ItemsReceived and a nonzero subtotal count
            // toward purchase cost.
            rows = parts_bought.Select(
                "(PurchaseOrders.Status >= " + PurchaseOrder.Status.ItemsReceived
                + ") AND (PurchaseOrders.Subtotal > 0)");
            for (int i = 0; i < rows.Length; i++)
            {
                // Progress moves through 20–40 for this loop.
                progress_dialog.set_major((((i * 20) / rows.Length) + 20));
                int purchase_count;
                decimal line_cost;                                      // SUbTotal
                purchase_count =
                    Ddb.GetIntValue(rows[i], "PurchaseOrderParts.ReceivedQuantity");
                line_cost = 0.0M;
                decimal exchange_rate = Ddb.GetDecimalValue(rows[i], "PurchaseOrders.ExchangeRate");
                // When the order's GST flag is set, the line price is taken as tax inclusive and
                // divided by tax_divisor. The arithmetic goes through float, so the result carries
                // float precision: price 11, 10 units and a tax rate of 10 give 110 / 1.1 = 100.
                if (Ddb.GetBoolValue(rows[i], "PurchaseOrders.GST"))             // GST?
                {
                    decimal quantity = purchase_count;
                    line_cost =                                         // Adjusted for GST in the part price
                        (decimal)(float)((float)(Ddb.GetDecimalValue(rows[i], "PurchaseOrderParts.Price") * quantity) /
                        tax_divisor);   // Inclusive of GST
                }
                else                                                // No GST
                {
                    decimal quantity = purchase_count;
                    line_cost =                                         // Not Adjusted for GST
                        Ddb.GetDecimalValue(rows[i], "PurchaseOrderParts.Price") * quantity;
                }
                // Shipping is spread over the lines in proportion to their value: shipping 50 on a
                // 500 subtotal multiplies each line by 1.1, so 100 becomes 110. A zero subtotal
                // leaves the multiplier at 1.
                if (this.data.Configuration.DivideShippingCosts)
                {
                    decimal multiple = 1;

                    if (Ddb.GetDecimalValue(rows[i], "PurchaseOrders.Subtotal") > 0)
                    {
                        multiple = (decimal) 1 + (Ddb.GetDecimalValue(rows[i], "PurchaseOrders.Shipping") / Ddb.GetDecimalValue(rows[i], "PurchaseOrders.Subtotal"));
                    }
                    line_cost *= multiple;
                }
                // Converts to the home currency by dividing by the order's exchange rate, again
                // through float: 110 at a rate of 0.5 gives 220.
                line_cost = (decimal)((float)line_cost / (float)exchange_rate); 
                count_buy += purchase_count;
                count_buy_cost += line_cost;
                // Same nested windows as the sales loop, tested on the order date.
                date_check = now.AddMonths(-12);
                if (System.DateTime.Compare((System.DateTime)rows[i]["PurchaseOrders.Date"], date_check) >= 0)
                {
                    count_buy_12 += purchase_count;
                    count_buy_cost_12 += line_cost;
                }

                date_check = now.AddMonths(-6);
                if (System.DateTime.Compare((System.DateTime)rows[i]["PurchaseOrders.Date"], date_check) >= 0)
                {
                    count_buy_6 += purchase_count;
                    count_buy_cost_6 += line_cost;
                }

                date_check = now.AddMonths(-3);
                if (System.DateTime.Compare((System.DateTime)rows[i]["PurchaseOrders.Date"], date_check) >= 0)
                {
                    count_buy_3 += purchase_count;
                    count_buy_cost_3 += line_cost;
                }
            }

            // An empty window takes the next wider window's figure, so 3-month purchase figures
            // fall back to 6-month, then 12-month, then all-time purchases. Counts and costs are
            // checked separately, and a short-window profit may therefore compare recent sales
            // with older costs.
            if (count_buy_12 == 0) { count_buy_12 = count_buy; }
            if (count_buy_6 == 0) { count_buy_6 = count_buy_12; }
            if (count_buy_3 == 0) { count_buy_3 = count_buy_6; }

            if (count_buy_cost_12 == 0) { count_buy_cost_12 = count_buy_cost; }
            if (count_buy_cost_6 == 0) { count_buy_cost_6 = count_buy_cost_12; }
            if (count_buy_cost_3 == 0) { count_buy_cost_3 = count_buy_cost_6; }
            
            // Compute related parts
            for (int i = 0; i < part_sale_invoice.Length; i++)
            {
                // Progress 40–60 while scanning each collected invoice.
                progress_dialog.set_major(((i * 20) / part_sale_invoice.Length) + 40);
                // All lines of one invoice, read straight from SaleParts, including the lines for
                // other parts.
                DataRow[] child_rows = this.data.databaseDataSet.SaleParts.Select("[SaleID] = " + part_sale_invoice[i]);
                // Reset for each invoice, so another part is counted once per invoice however many
                // lines it has there.
                System.Array.Resize(ref counted_sale_parts, 0);
                for (int j = 0; j < child_rows.Length; j++)
                {
                    // The analysed part's own lines are skipped.
                    if ((int)child_rows[j]["PartID"] != (int)part["ID"])
                    {
                        int pos = System.Array.IndexOf(associated_parts, (int)child_rows[j]["PartID"]);
                        if (pos == -1)
                        {
                            pos = associated_parts.Length;
                            System.Array.Resize(ref associated_parts, pos + 1);
                            System.Array.Resize(ref associated_count, pos + 1);
                            System.Array.Resize(ref associated_turnover, pos + 1);
                            System.Array.Resize(ref associated_counter, pos + 1);
                            associated_parts[pos] = (int)child_rows[j]["PartID"];
                            associated_count[pos] = 0;
                            associated_turnover[pos] = (decimal) 0.0;
                        }
                        // Quantity and turnover add up every line of the part across the collected
                        // invoices; turnover comes from the data layer's sale-part subtotal
                        // helper.
                        associated_count[pos] += Ddb.GetIntValue(child_rows[j], "Quantity");
                        associated_turnover[pos] += data.Functions.GetSalePartSubtotal(child_rows[j]);
                        if (System.Array.IndexOf(counted_sale_parts, (int)child_rows[j]["PartID"]) == -1)
                        {
                            System.Array.Resize(ref counted_sale_parts, counted_sale_parts.Length + 1);
                            counted_sale_parts[counted_sale_parts.Length - 1] = (int)child_rows[j]["PartID"];
                        }
                    }
                }
                System.Array.Resize(ref associated_counter, associated_parts.Length);
                // associated_counter ends up holding the number of collected invoices that contain
                // each part: a part on 7 of 20 invoices gets 7, shown later as 35%.
                for (int j = 0; j < counted_sale_parts.Length; j++)
                {
                    int part_index;
                    part_index = System.Array.IndexOf(associated_parts, counted_sale_parts[j]);
                    if (part_index != -1)
                    {
                        associated_counter[part_index]++;
                    }
                }
            }

            // Part IDs chosen for the list, in ranking order.
            int[] top_associations = null;
            System.Array.Resize(ref top_associations, 0);
            // Picks up to 10 parts by repeated selection of the highest invoice percentage not yet
            // taken. Ties keep the earlier part. A part whose integer percentage truncates to 0 is
            // never picked, because the test is strictly greater than best_percentage.
            for(int i = 0; i < 10; i++)
            {
                progress_dialog.set_major((i * 2 + 60));
                int best_percentage = 0;
                int best_part_id = -1;
                for (int j = 0; j < associated_parts.Length; j++)
                {
                    // Percentages use integer arithmetic: 7 × 100 / 20 = 35. When
                    // part_sale_invoice is empty, associated_parts is empty too, so this division
                    // is never reached with a zero divisor.
                    if (System.Array.IndexOf(top_associations, associated_parts[j]) == -1 && associated_counter[j] * 100 / part_sale_invoice.Length > best_percentage)
                    {
                        best_percentage = associated_counter[j] * 100 / part_sale_invoice.Length;
                        best_part_id = associated_parts[j];
                    }
                }
                // Stops early when no remaining part has a positive percentage.
                if (best_part_id == -1) { break; }
                int temp_pos = System.Array.IndexOf(top_associations, best_part_id);
                if (temp_pos == -1)
                {
                    temp_pos = top_associations.Length;
                    System.Array.Resize(ref top_associations, temp_pos + 1);
                    top_associations[temp_pos] = best_part_id;
                }
            }

            // Rows are added in ranking order, so the grid lists the strongest association first.
            for (int i = 0; i < top_associations.Length; i++)
            {
                int part_index;
                part_index = System.Array.IndexOf(associated_parts, top_associations[i]);
                if (part_index != -1)
                {
                    // A part ID with no matching Stock row is left out of the grid.
                    DataRow[] part_detail = this.data.databaseDataSet.Stock.Select("ID = " + associated_parts[part_index]);
                    if (part_detail.Length > 0)
                    {
                        DataRow row = this.tablesDataSet.Tables["AssociatedParts"].NewRow();
                        row["Part"] = part_detail[0]["Description"] + " (" + part_detail[0]["PartNumber"] + ")";
                        row["Total"] = associated_count[part_index];
                        row["Turnover"] = Strings.Decimal2DollarString(associated_turnover[part_index], 2);
                        // The association text recomputes the same integer percentage used for the
                        // ranking.
                        row["Association"] = (associated_counter[part_index] * 100 / part_sale_invoice.Length) + "%";
                        this.tablesDataSet.Tables["AssociatedParts"].Rows.Add(row);
                    }
                }
            }

            // Details rows in display order: items sold, turnover, average sale price, average
            // purchase price, average profit and average margin. Each row has a total plus 12, 6
            // and 3 month values.
            DataRow details_row = this.tablesDataSet.Tables["Details"].NewRow();
			details_row["Label"] = "Items Sold";
			// Counts are stored as ints in string columns and are converted to text when stored.
			details_row["Total"] = count;
			details_row["12 Months"] = count_12;
			details_row["6 Months"] = count_6;
			details_row["3 Months"] = count_3;
			this.tablesDataSet.Tables["Details"].Rows.Add(details_row);

			details_row = this.tablesDataSet.Tables["Details"].NewRow();
			details_row["Label"] = "Turnover";
			details_row["Total"] = Strings.Decimal2DollarString(count_total, 2);
			details_row["12 Months"] = Strings.Decimal2DollarString(count_total_12, 2);
			details_row["6 Months"] = Strings.Decimal2DollarString(count_total_6, 2);
			details_row["3 Months"] = Strings.Decimal2DollarString(count_total_3, 2);
			this.tablesDataSet.Tables["Details"].Rows.Add(details_row);
			
			details_row = this.tablesDataSet.Tables["Details"].NewRow();
			details_row["Label"] = "Average Sale Price";
			// Average sale price is turnover over quantity, with tax left in; a window with no
			// sales shows $0.00.
			if (count > 0) { details_row["Total"] = Strings.Decimal2DollarString(count_total  / (decimal)count, 2); }
			else { details_row["Total"] = "$0.00"; }
			if (count_12 > 0) { details_row["12 Months"] = Strings.Decimal2DollarString(count_total_12 / (decimal)count_12, 2); }
			else { details_row["12 Months"] = "$0.00"; }
			if (count_6 > 0) { details_row["6 Months"] = Strings.Decimal2DollarString(count_total_6  / (decimal)count_6, 2); }
			else { details_row["6 Months"] = "$0.00"; }
			if (count_3 > 0) { details_row["3 Months"] = Strings.Decimal2DollarString(count_total_3 / (decimal)count_3, 2); }
			else { details_row["3 Months"] = "$0.00"; }
			this.tablesDataSet.Tables["Details"].Rows.Add(details_row);

			details_row = this.tablesDataSet.Tables["Details"].NewRow();
			details_row["Label"] = "Average Purchase Price";
			// Purchase averages divide cost by received quantity through float; the 12, 6 and 3
			// month figures may come from a wider window's fallback values.
			if (count_buy > 0) { details_row["Total"] = Strings.Decimal2DollarString((decimal)((float)count_buy_cost / (float)count_buy), 2); }
			else { details_row["Total"] = "$0.00"; }
			if (count_buy_12 > 0) { details_row["12 Months"] = Strings.Decimal2DollarString((decimal)((float)count_buy_cost_12 / (float)count_buy_12), 2); }
			else { details_row["12 Months"] = "$0.00"; }
			if (count_buy_6 > 0) { details_row["6 Months"] = Strings.Decimal2DollarString((decimal)((float)count_buy_cost_6 / (float)count_buy_6), 2); }
			else { details_row["6 Months"] = "$0.00"; }
			if (count_buy_3 > 0) { details_row["3 Months"] = Strings.Decimal2DollarString((decimal)((float)count_buy_cost_3 / (float)count_buy_3), 2); }
			else { details_row["3 Months"] = "$0.00"; }
			this.tablesDataSet.Tables["Details"].Rows.Add(details_row);
			
			details_row = this.tablesDataSet.Tables["Details"].NewRow();
			details_row["Label"] = "Average Profit";
			// Profit per unit is the ex-tax average sale price minus the average purchase cost.
			// 1100 turnover on 10 units at a tax rate of 10 gives 100, and 600 cost for 10 units
			// gives 60, so the profit is 40.
			if (count_buy > 0 && count > 0) { details_row["Total"] = Strings.Decimal2DollarString((decimal)((float)count_total / tax_divisor / count - ((double)(float)count_buy_cost / count_buy)), 2); }
			else { details_row["Total"] = "$0.00"; }
			if (count_buy_12 > 0 && count_12 > 0) { details_row["12 Months"] = Strings.Decimal2DollarString((decimal)((float)count_total_12 / tax_divisor / count_12 - ((double)(float)count_buy_cost_12 / count_buy_12)), 2); }
			else { details_row["12 Months"] = "$0.00"; }
			if (count_buy_6 > 0 && count_6 > 0) { details_row["6 Months"] = Strings.Decimal2DollarString((decimal)((float)count_total_6 / tax_divisor / count_6 - ((double)(float)count_buy_cost_6 / count_buy_6)), 2); }
			else { details_row["6 Months"] = "$0.00"; }
			if (count_buy_3 > 0 && count_3 > 0) { details_row["3 Months"] = Strings.Decimal2DollarString((decimal)((float)count_total_3 / tax_divisor / count_3 - ((double)(float)count_buy_cost_3 / count_buy_3)), 2); }
			else { details_row["3 Months"] = "$0.00"; }
			this.tablesDataSet.Tables["Details"].Rows.Add(details_row);
			
			details_row = this.tablesDataSet.Tables["Details"].NewRow();
			details_row["Label"] = "Average Margin";
            // Margin is that profit over the ex-tax average sale price, formatted with P1: 40 /
            // 100 shows 40.0%. Missing data leaves the cell blank rather than $0.00.
            if (count_buy > 0 && count > 0) { details_row["Total"] = (((float)count_total / tax_divisor / count - ((double)(float)count_buy_cost / count_buy)) / ((float)count_total / tax_divisor / count)).ToString("P1"); }
			else { details_row["Total"] = ""; }
            if (count_buy_12 > 0 && count_12 > 0) { details_row["12 Months"] = (((float)count_total_12 / tax_divisor / count_12 - ((double)(float)count_buy_cost_12 / count_buy_12)) / ((float)count_total_12 / tax_divisor / count_12)).ToString("P1"); }
			else { details_row["12 Months"] = ""; }
            if (count_buy_6 > 0 && count_6 > 0) { details_row["6 Months"] = (((float)count_total_6 / tax_divisor / count_6 - ((double)(float)count_buy_cost_6 / count_buy_6)) / ((float)count_total_6 / tax_divisor / count_6)).ToString("P1"); }
			else { details_row["6 Months"] = ""; }
            if (count_buy_3 > 0 && count_3 > 0) { details_row["3 Months"] = (((float)count_total_3 / tax_divisor / count_3 - ((double)(float)count_buy_cost_3 / count_buy_3)) / ((float)count_total_3 / tax_divisor / count_3)).ToString("P1"); }
			else { details_row["3 Months"] = ""; }
			this.tablesDataSet.Tables["Details"].Rows.Add(details_row);

            decimal average_cost;
            // All-time averages for the summary labels, again computed through float.
            if (count_buy > 0) { average_cost = (decimal)((float)count_buy_cost / (float)count_buy); }
            else { average_cost = (decimal)0.0; }
            decimal average_price;
            if (count > 0) { average_price = (decimal)((float)count_total / (float)count); }
            else { average_price = (decimal)0.0; }
            decimal average_price_excl_tax = (decimal)((float)average_price / tax_divisor);
            // Shows the tax-inclusive average and, in brackets, the amount before tax.
            this.Label_Averages.Text = "Average Sale Price: " + Strings.Decimal2DollarString(average_price, 2) + " (" + Strings.Decimal2DollarString(average_price_excl_tax, 2) + " + GST)";
            // Without any received purchases, cost and profit are shown as NA.
            if (count_buy > 0)
            {
                this.Label_Averages.Text += ",  Average Purchase Price: " + Strings.Decimal2DollarString(average_cost, 2);
                decimal average_profit = (decimal)((float)average_price / tax_divisor) - average_cost;
                this.Label_Averages.Text += ", Average Profit: " + Strings.Decimal2DollarString(average_profit, 2);
            }
            else
            {
                this.Label_Averages.Text += ",  Average Purchase Price: NA,  Average Profit: NA";
            }
			
            this.Label_Totals.Text = "Total Sold: " + count + " (" + Strings.Decimal2DollarString(count_total, 0) + ")";
            this.Label_Totals.Text += ", Total Purchased: " + count_buy + " (" + Strings.Decimal2DollarString(count_buy_cost, 0) + ")";
            // Total profit multiplies the per-unit profit by all units sold; with no purchases
            // average_cost is 0, so the total equals the ex-tax turnover.
            decimal total_profit = ((decimal)((float)average_price / tax_divisor) - average_cost) * (decimal)count;
            this.Label_Totals.Text += ", Total Profit: " + Strings.Decimal2DollarString(total_profit, 0);
				
			this.Label_PartNumber.Text = "Part: " + part["Description"] + " (" + part["PartNumber"] + ")";

			// Finish the progress
			progress_dialog.set_major(95);

			// Sold Count is checked in InitializeComponent, so this first draw uses type 0 unless
			// Turnover has been checked.
			this.update_history_graph(RadioButton_Turnover.Checked ? 1 : 0);

			// End the progress
			progress_dialog.Close();
		}

        /// <summary>
        /// Attached to every chart radio button except Sold Count. The buttons share a panel, so at
        /// most one is checked, and the sum is that button's code from 1 to 5, or 0 when Sold Count
        /// is the checked one. A switch raises CheckedChanged on both the button losing the check
        /// and the one gaining it, so one click can rebuild the graph more than once.
        /// </summary>
        private void RadioButton_Turnover_CheckedChanged(object sender, System.EventArgs e)
        {
            this.update_history_graph(
                  (RadioButton_Turnover.Checked ? 1 : 0)
                + (RadioButton_AvgSalePrice.Checked ? 1 : 0) * 2
			    + (RadioButton_AvgProfit.Checked ? 1 : 0) * 3
                + (RadioButton_PurchasedCount.Checked ? 1 : 0) * 4
                + (RadioButton_PurchasedPrice.Checked ? 1 : 0) * 5);
        }
	}
}
