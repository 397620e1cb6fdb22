/*
 * Builds a dashboard control that summarises sales, lists pending tasks and draws two small trend
 * graphs from an in-memory dataset. The host must assign database, data, options and log before
 * calling update, which reads all four; the load handler reads only database, through the two
 * graph methods. update writes a text summary into the sales analysis label and a task list into
 * the to-do label, then redraws both graphs. Each graph method slides a date window across the
 * Sales table in 30-day steps and hands one value per window to its SmartGraph.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace AuctionManager {
    public class DashboardPage : UserControl {
        /// <summary>
        /// Supplies the configuration values read by the to-do checks: the current balance and its
        /// warning threshold.
        /// </summary>
        public SqlDatabase.Database data;
        public HtmlDocument status_document;
        /// <summary>
        /// Dataset whose Sales, Cards and sold-listing tables are queried with DataTable Select and
        /// Compute filter strings; it must be set before Load fires, because the load handler draws
        /// both graphs from it.
        /// </summary>
        public SqlDatabase.databaseDataSet database;
        /// <summary>
        /// Read only for its tax rate percentage, which turns tax-inclusive totals into
        /// tax-exclusive ones.
        /// </summary>
        public Options options;
        public Utilities.Logging log;
        public DataGridView StockAlertTable;
        public WebBrowser webBrowser_News;
        public SplitContainer SplitContainer_StockAlert;
        private CustomControls.SmartGraph.SmartGraph salesGraph2;
        private CustomControls.SmartGraph.SmartGraph salesGraph1;
        private Panel panel3;
        private Panel panel4;
        private GroupBox GroupBox_SalesAnalysis;
        private Label Label_SalesAnalysis;
        private Panel panel2;
        private GroupBox GroupBox_ToDo;
        private Label Label_ToDo;
        private Panel panel1;
        private Label label1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private IContainer components = null;

        /// <summary>
        /// Rebuilds both label texts from scratch on each call, so repeated calls replace rather
        /// than append earlier text.
        /// </summary>
        public void update() {
            string info = null;
            string filter = null;
            DataRow[] matching_sales, card_rows, sold_listing_rows;
            string expression;

            decimal total = 0;

            // An empty filter selects every row, so this only tests whether any sale exists; with
            // none, the analysis text becomes a short notice, but the tasks and graphs below still
            // run.
            DataRow[] sales_rows = database.Sales.Select("");
            if (sales_rows.Length < 1) {
                Label_SalesAnalysis.Text = "No sale data.";
            }
            else {
                try {
                    // Divisor for removing tax: a tax_rate of 15 gives 1.15, so an inclusive total
                    // of 115.00 is shown as 100.00.
                    double rate = 1 + (double)options.general.tax_rate / 100;

                    // Account that are awaiting payment
                    int count = Utilities.Ddb.ComputeInt(database.Sales, "Count(ID)", "Status = " + Sale.Status.Pending);
                    total = Utilities.Ddb.ComputeDecimal(database.Sales, "Sum(Total)", "Status = " + Sale.Status.Pending);
                    info = "- There ";
                    if (count == 1)
                        info += "is " + count + " sale";
                    else
                        info += "are " + count + " sales";
                    info += " awaiting payment";
                    // The sum is appended only when at least one sale is pending; with zero, the
                    // line ends at "awaiting payment.".
                    if (count != 0)
                        info += ", totalling " + Utilities.Strings.Decimal2DollarString(total);
                    info += ".";

                    // Sales received but still processing
                    count = Utilities.Ddb.ComputeInt(database.Sales, "Count(ID)", "Status = " + Sale.Status.FundsReceived);
                    total = Utilities.Ddb.ComputeDecimal(database.Sales, "Sum(Total)", "Status = " + Sale.Status.FundsReceived);
                    info += Environment.NewLine + "- There ";
                    if (count == 1)
                        info += "is " + count + " sale";
                    else
                        info += "are " + count + " sales";
                    info += " being processed.";

                    // Average sale this week
                    DateTime week_start = Utilities.Time.StartOfWeek(DateTime.Now);
                    filter = "(Date >= " + Utilities.Expression.DateTime(week_start) + ")";
                    week_start = week_start.AddDays(7);
                    // The upper bound is strict, so the window covers exactly seven days from the
                    // week start and a sale stamped at next week's start is left out.
                    filter += " AND (Date < " + Utilities.Expression.DateTime(week_start) + ")";
                    // Cancelled sales, quotes and service orders are excluded from every turnover
                    // figure below; a null IsServiceOrder counts as an ordinary sale.
                    filter += " AND (Status <> " + Sale.Status.Cancelled + ") AND (Status <> " + Sale.Status.Quote + ") AND ((IsServiceOrder IS NULL) OR (IsServiceOrder = 0))";
                    count = Utilities.Ddb.ComputeInt(database.Sales, "Count(ID)", filter);
                    total = Utilities.Ddb.ComputeDecimal(database.Sales, "Avg(Total)", filter);
                    info += Environment.NewLine + "- The average sale total this week is " + Utilities.Strings.Decimal2DollarString(total) + " incl. GST (" + count + " sale";
                    if (count != 1)
                        info += "s";
                    info += ").";

                    // Turnover for the last 30 days, compared with the 30 days before
                    DateTime now = DateTime.Now;
                    // Two adjacent 30-day windows ending now. The shared boundary, now minus 30
                    // days, belongs only to the later window because of the >= and < bounds.
                    filter = "(Date >= " + Utilities.Expression.DateTime(now.AddDays(-30)) + ") AND (Date < " + Utilities.Expression.DateTime(now) + ")";
                    filter += " AND (Status <> " + Sale.Status.Cancelled + ") AND (Status <> " + Sale.Status.Quote + ") AND ((IsServiceOrder IS NULL) OR (IsServiceOrder = 0))";
                    total = Utilities.Ddb.ComputeDecimal(database.Sales, "Sum(Total)", filter);

                    filter = "(Date >= " + Utilities.Expression.DateTime(now.AddDays(-60)) + ") AND (Date < " + Utilities.Expression.DateTime(now.AddDays(-30)) + ")";
                    filter += " AND (Status <> " + Sale.Status.Cancelled + ") AND (Status <> " + Sale.Status.Quote + ") AND ((IsServiceOrder IS NULL) OR (IsServiceOrder = 0))";
                    decimal previous_total = Utilities.Ddb.ComputeDecimal(database.Sales, "Sum(Total)", filter);

                    info += Environment.NewLine + "- Turnover for the last 30 days is " + Utilities.Strings.Decimal2DollarString((decimal)((double)total / rate)) + " excl. GST";
                    double percent;
                    // The comparison is written only when the earlier window had sales, which
                    // keeps the divisor non-zero. For example, 1200 against 1000 gives 120, shown
                    // as "20% up from", and 950 against 1000 gives "5% down from". Values from 100
                    // up to just under 101 read "the same as". Both totals include tax, so the
                    // ratio is unaffected by rate.
                    if (previous_total > 0) {
                        percent = (double)total / (double)previous_total * 100;
                        info += " which is ";
                        if (percent >= 101)
                            info += string.Format("{0:f0}", percent - 100) + "% up from";
                        else if (percent < 100)
                            info += string.Format("{0:f0}", 100 - percent) + "% down from";
                        else
                            info += "the same as";
                        info += " the previous period";
                    }

                    // Monthly average over the last year
                    DateTime today = DateTime.Now;
                    // Starts on the first day of the current month one year back, so the window
                    // ends at the start of the current month and leaves it out. For example, any
                    // day in March gives 1 March last year up to 1 March this year.
                    DateTime year_start = new DateTime(today.Year, today.Month, 1).AddYears(-1);
                    filter = "(Date >= " + Utilities.Expression.DateTime(year_start) + ")";
                    filter += " AND (Date < " + Utilities.Expression.DateTime(year_start.AddYears(1)) + ")";
                    filter += " AND (Status <> " + Sale.Status.Cancelled + ") AND (Status <> " + Sale.Status.Quote + ") AND ((IsServiceOrder IS NULL) OR (IsServiceOrder = 0))";
                    double monthly_average = 0;
                    // The count check avoids casting a DBNull sum when no row matches. The sum is
                    // always divided by 12, even if some months had no sales.
                    if ((int)database.Sales.Compute("Count(ID)", filter) != 0)
                        monthly_average = (double)(decimal)database.Sales.Compute("Sum(Total)", filter) / 12;
                    if (monthly_average > 0) {
                        // The connective depends on whether the previous-period clause was already
                        // written, so the sentence reads either "which is ... and ..." or just
                        // "which is ...".
                        if (previous_total > 0)
                            info += " and ";
                        else
                            info += " which is ";
                        // Compares the tax-inclusive 30-day total against the tax-inclusive
                        // monthly average; the rate is removed only for the displayed figure.
                        percent = (double)total / monthly_average * 100;
                        if (percent >= 101)
                            info += string.Format("{0:f0}", percent - 100) + "% up from";
                        else if (percent < 100)
                            info += string.Format("{0:f0}", 100 - percent) + "% down from";
                        else
                            info += "the same as";
                        info += " the monthly average of " + Utilities.Strings.Decimal2DollarString((decimal)(monthly_average / rate)) + " excl. GST";
                    }
                    info += ".";

                    // Turnover for the fiscal year so far
                    DateTime fiscal_start = Utilities.Time.StartOfFinancialYear();
                    filter = "(Date >= " + Utilities.Expression.DateTime(fiscal_start) + ") AND (Date < " + Utilities.Expression.DateTime(DateTime.Now) + ")";
                    filter += " AND (Status <> " + Sale.Status.Cancelled + ") AND (Status <> " + Sale.Status.Quote + ") AND ((IsServiceOrder IS NULL) OR (IsServiceOrder = 0))";
                    total = Utilities.Ddb.ComputeDecimal(database.Sales, "Sum(Total)", filter);
                    info += Environment.NewLine + "- The turnover so far this fiscal year is " + Utilities.Strings.Decimal2DollarString((decimal)((double)total / rate)) + " excl. GST.";

                    Label_SalesAnalysis.Text = info;
                }
                catch (Exception e) {
                    // Any failure in the analysis is logged under its code and reported once. The
                    // label keeps its earlier text, and the tasks and graphs below still update.
                    log.Error("#DSH.UPD.100", "Error loading the sales analysis details. Error: " + e.ToString());
                    MessageBox.Show("There was an error loading the sales analysis details. See the log for details.");
                }
            }


            // Tasks
            string tasks = "";
            // Counts sold listings without feedback whose buyer alias matches a card and that have
            // a shipped sale for that card whose Number contains the listing number.
            sold_listing_rows = database.TMSoldListings.Select("FBPlaced = false");
            int feedback_count = 0;
            for (int i = 0; i < sold_listing_rows.Length; i++) {
                // Single quotes are doubled so the alias can sit inside the quoted filter literal;
                // only the first matching card is used.
                card_rows = database.Cards.Select("(Alias = '" + sold_listing_rows[i]["BuyerName"].ToString().Replace("'", "''") + "')");
                if (card_rows.Length != 0) {
                    // Status is compared numerically, so every value at or above Shipped counts
                    // except the two excluded ones.
                    expression = "(CardID = " + (int)card_rows[0]["ID"] + ") AND (Status >= " + Sale.Status.Shipped + ") AND (Status <> " + Sale.Status.Cancelled + ") AND (Status <> " + Sale.Status.Quote + ")";
                    // The * wildcards on both sides make this a contains-match on the listing
                    // number.
                    expression += " AND (Number LIKE '*" + sold_listing_rows[i]["Number"] + "*')";
                    matching_sales = database.Sales.Select(expression);
                    if (matching_sales.Length > 0)
                        feedback_count++;

                }
            }
            if (feedback_count > 0) {
                tasks += "- Place feedback on " + feedback_count + " sold Trademe listing";
                if (feedback_count > 1)
                    tasks += "s";
                tasks += "." + Environment.NewLine;
            }

            decimal tm_bal_warning = data.Configuration.TradeMeBalanceWarning;
            // A top-up task is added only when the balance is strictly below the warning level; a
            // balance equal to it adds nothing.
            if (data.Configuration.TradeMeBalance < tm_bal_warning) {
                tasks += "- Top-up your Trademe account balance." + Environment.NewLine;
            }

            // With no tasks gathered, a fixed message replaces the empty string.
            if (tasks.Length == 0)
                tasks = "There is nothing urgent to do. Good work!";

            Label_ToDo.Text = tasks;


            // Update graphs.


            update_sales_sales_graph();
            update_sales_growth_graph();
        }

        /// <summary>
        /// Builds up to 12 points and draws them on the first graph. The line turns red when the
        /// last point falls below 90% of the first.
        /// </summary>
        public void update_sales_sales_graph() {
            CustomControls.SmartGraph.GraphValue[] points = new CustomControls.SmartGraph.GraphValue[0];
            Array.Resize(ref points, 12);

            DateTime graph_start_date;
            DateTime chart_end;
            string filter;
            object answer;

            chart_end = DateTime.Now;
            DateTime today = new DateTime(chart_end.Year, chart_end.Month, chart_end.Day);

            // Roll back a couple of months so that we only have complete months - current month isn't counted.
            graph_start_date = today.AddDays(-60 - points.Length * 30);

            // The first window starts 60 + 12 * 30 = 420 days before today at midnight and moves
            // 30 days per step.
            for (int i = 0; i < points.Length; i++) {
                DateTime graph_end_date = graph_start_date.AddDays(90); // Need more than 30 days to allow for when the month starts on d.31
                filter = "(Date >= " + Utilities.Expression.DateTime(graph_start_date) + ")";
                filter += " AND (Date < " + Utilities.Expression.DateTime(graph_end_date) + ")";
                answer = database.Sales.Compute("Sum(Total)", filter);
                // A DBNull sum means the window had no sale. The array shrinks by one and i steps
                // back, so the next window fills the same slot. The start date still advances, so
                // 12 windows are visited in total, whatever the final point count.
                if (answer == DBNull.Value) {
                    // months with no sales are not included
                    Array.Resize(ref points, points.Length - 1);
                    i--;
                }
                else
                    points[i] = new CustomControls.SmartGraph.GraphValue((double)(decimal)answer);

                graph_start_date = graph_start_date.AddDays(30);
            }


            // Colour the line red if sales are going backwards (but only by 10%)
            Color lineColor = Color.SteelBlue;
            // Resetting to blue first stops a red line from an earlier call from carrying over.
            salesGraph1.LineColor = lineColor;
            if (points.Length != 0)
                if (points[points.Length - 1].Value < (points[0].Value * 0.9)) {
                    lineColor = Color.IndianRed;
                    salesGraph1.LineColor = lineColor;
                }


            salesGraph1.Draw(points);
        }
        /// <summary>
        /// Each point is the change in window sum from the previous window, for example 500 then
        /// 700 gives 200. Empty windows at the start are dropped, as in the sales graph, and later
        /// empty windows count as zero sales.
        /// </summary>
        public void update_sales_growth_graph() {
            CustomControls.SmartGraph.GraphValue[] points = new CustomControls.SmartGraph.GraphValue[0];
            Array.Resize(ref points, 12);


            DateTime graph_start_date;
            DateTime chart_end;
            string filter;

            chart_end = DateTime.Now;
            DateTime today = new DateTime(chart_end.Year, chart_end.Month, chart_end.Day);


            // Roll back a couple of months so that we only have complete months - current month isn't counted.
            graph_start_date = today.AddDays(-60 - points.Length * 30);

            object answer;

            int value = 0, value_last = 0;

            for (int i = 0; i < points.Length; i++) {
                DateTime graph_end_date = graph_start_date.AddDays(90); // Need more than 30 days to allow for when the month starts on d.31
                filter = "(Date >= " + Utilities.Expression.DateTime(graph_start_date) + ")";
                filter += " AND (Date < " + Utilities.Expression.DateTime(graph_end_date) + ")";
                answer = database.Sales.Compute("Sum(Total)", filter);
                if (answer == DBNull.Value) {
                    // months with no sales are not included
                    if (i == 0) {
                        Array.Resize(ref points, points.Length - 1);
                        i--;
                    }
                    else {
                        value = 0;
                    }
                }
                else {

                    // The decimal sum is cast to int, which drops any fractional part before the
                    // difference is taken.
                    value = (int)(decimal)answer;
                }



                // i is -1 only right after a leading empty window was dropped, and then no point
                // is written.
                if (i >= 0) {
                    points[i] = new CustomControls.SmartGraph.GraphValue(value - value_last);

                    if (i == 1)
                        points[0] = new CustomControls.SmartGraph.GraphValue(value - value_last);

                }

                // Carried into the next step as the base for the next difference, including after
                // a dropped or zero window.
                value_last = value;

                graph_start_date = graph_start_date.AddDays(30);
            }

            salesGraph2.Draw(points);
        }

        public DashboardPage() {
            InitializeComponent();
        }

        /// <summary>
        /// Only the designer component container is disposed here; the child controls are released
        /// through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a horizontal split. The upper part holds the title, the sales analysis and
        /// to-do boxes with the two small graphs on the left, and the news browser on the right;
        /// the lower part holds the stock alert grid, which keeps its height when the control is
        /// resized. Layout is suspended during setup and resumed at the end, and the Load handler
        /// is wired here.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DashboardPage));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            label1 = new Label();
            groupBox1 = new GroupBox();
            webBrowser_News = new WebBrowser();
            groupBox2 = new GroupBox();
            StockAlertTable = new DataGridView();
            panel1 = new Panel();
            SplitContainer_StockAlert = new SplitContainer();
            panel3 = new Panel();
            panel4 = new Panel();
            GroupBox_SalesAnalysis = new GroupBox();
            Label_SalesAnalysis = new Label();
            panel2 = new Panel();
            salesGraph1 = new CustomControls.SmartGraph.SmartGraph();
            salesGraph2 = new CustomControls.SmartGraph.SmartGraph();
            GroupBox_ToDo = new GroupBox();
            Label_ToDo = new Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)StockAlertTable).BeginInit();
            panel1.SuspendLayout();
            SplitContainer_StockAlert.Panel1.SuspendLayout();
            SplitContainer_StockAlert.Panel2.SuspendLayout();
            SplitContainer_StockAlert.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            GroupBox_SalesAnalysis.SuspendLayout();
            panel2.SuspendLayout();
            GroupBox_ToDo.SuspendLayout();
            SuspendLayout();
            //
            // label1
            //
            label1.Dock = DockStyle.Top;
            label1.Font = new Font("Candara", 28F);
            label1.Image = (Image)resources.GetObject("label1.Image");
            label1.ImageAlign = ContentAlignment.MiddleLeft;
            label1.Location = new Point(0, 0);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Padding = new Padding(8, 4, 8, 4);
            label1.Size = new Size(800, 56);
            label1.TabIndex = 0;
            label1.Text = "Dashboard";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            //
            // groupBox1
            //
            groupBox1.Controls.Add(webBrowser_News);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(6, 2, 6, 6);
            groupBox1.Size = new Size(320, 344);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "News";
            //
            // webBrowser_News
            //
            webBrowser_News.AllowWebBrowserDrop = false;
            webBrowser_News.Dock = DockStyle.Fill;
            webBrowser_News.Location = new Point(6, 15);
            webBrowser_News.MinimumSize = new Size(20, 20);
            webBrowser_News.Name = "webBrowser_News";
            webBrowser_News.ScriptErrorsSuppressed = true;
            webBrowser_News.Size = new Size(308, 323);
            webBrowser_News.TabIndex = 8;
            webBrowser_News.WebBrowserShortcutsEnabled = false;
            //
            // groupBox2
            //
            groupBox2.Controls.Add(StockAlertTable);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new Point(0, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(6, 2, 6, 6);
            groupBox2.Size = new Size(800, 196);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Stock Alert";
            //
            // StockAlertTable
            //
            StockAlertTable.AllowUserToAddRows = false;
            StockAlertTable.AllowUserToDeleteRows = false;
            StockAlertTable.AllowUserToOrderColumns = true;
            StockAlertTable.AllowUserToResizeRows = false;
            StockAlertTable.BackgroundColor = SystemColors.Control;
            StockAlertTable.BorderStyle = BorderStyle.Fixed3D;
            StockAlertTable.CellBorderStyle = DataGridViewCellBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            StockAlertTable.ColumnHeadersDefaultCellStyle = headerStyle;
            StockAlertTable.ColumnHeadersHeight = 35;
            StockAlertTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            StockAlertTable.Dock = DockStyle.Fill;
            StockAlertTable.Location = new Point(6, 15);
            StockAlertTable.Name = "StockAlertTable";
            StockAlertTable.ReadOnly = true;
            StockAlertTable.RowHeadersVisible = false;
            StockAlertTable.RowTemplate.Height = 20;
            StockAlertTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            StockAlertTable.Size = new Size(788, 175);
            StockAlertTable.TabIndex = 15;
            //
            // panel1
            //
            panel1.Controls.Add(groupBox2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(800, 196);
            panel1.TabIndex = 3;
            //
            // SplitContainer_StockAlert
            //
            SplitContainer_StockAlert.Dock = DockStyle.Fill;
            SplitContainer_StockAlert.FixedPanel = FixedPanel.Panel2;
            SplitContainer_StockAlert.Location = new Point(0, 0);
            SplitContainer_StockAlert.Name = "SplitContainer_StockAlert";
            SplitContainer_StockAlert.Orientation = Orientation.Horizontal;
            SplitContainer_StockAlert.Panel1.Controls.Add(panel3);
            SplitContainer_StockAlert.Panel1.Controls.Add(panel4);
            SplitContainer_StockAlert.Panel1.Controls.Add(label1);
            SplitContainer_StockAlert.Panel2.Controls.Add(panel1);
            SplitContainer_StockAlert.Size = new Size(800, 600);
            SplitContainer_StockAlert.SplitterDistance = 400;
            SplitContainer_StockAlert.TabIndex = 4;
            //
            // panel3
            //
            panel3.Controls.Add(groupBox1);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(480, 56);
            panel3.Name = "panel3";
            panel3.Size = new Size(320, 344);
            panel3.TabIndex = 3;
            //
            // panel4
            //
            panel4.Controls.Add(GroupBox_SalesAnalysis);
            panel4.Controls.Add(GroupBox_ToDo);
            panel4.Dock = DockStyle.Left;
            panel4.Location = new Point(0, 56);
            panel4.Name = "panel4";
            panel4.Size = new Size(480, 344);
            panel4.TabIndex = 4;
            //
            // GroupBox_SalesAnalysis
            //
            GroupBox_SalesAnalysis.Controls.Add(Label_SalesAnalysis);
            GroupBox_SalesAnalysis.Controls.Add(panel2);
            GroupBox_SalesAnalysis.Location = new Point(2, 0);
            GroupBox_SalesAnalysis.Name = "GroupBox_SalesAnalysis";
            GroupBox_SalesAnalysis.Padding = new Padding(6, 2, 6, 6);
            GroupBox_SalesAnalysis.Size = new Size(475, 150);
            GroupBox_SalesAnalysis.TabIndex = 1;
            GroupBox_SalesAnalysis.TabStop = false;
            GroupBox_SalesAnalysis.Text = "Sales Analysis";
            //
            // Label_SalesAnalysis
            //
            Label_SalesAnalysis.Dock = DockStyle.Fill;
            Label_SalesAnalysis.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Label_SalesAnalysis.Location = new Point(6, 15);
            Label_SalesAnalysis.Name = "Label_SalesAnalysis";
            Label_SalesAnalysis.Size = new Size(348, 129);
            Label_SalesAnalysis.TabIndex = 0;
            Label_SalesAnalysis.Text = "No database loaded.";
            //
            // panel2
            //
            panel2.Controls.Add(salesGraph1);
            panel2.Controls.Add(salesGraph2);
            panel2.Dock = DockStyle.Right;
            panel2.Location = new Point(354, 15);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(115, 129);
            panel2.TabIndex = 1;
            //
            // salesGraph1
            //
            salesGraph1.AlternatingBackgroundColor = Color.Empty;
            salesGraph1.AxisLabelColor = Color.Black;
            salesGraph1.AxisLabelFont = new Font("Arial", 8.25F);
            salesGraph1.AxisTitleColor = Color.Black;
            salesGraph1.AxisTitleFont = new Font("Arial", 10F, FontStyle.Bold);
            salesGraph1.BackColor = Color.White;
            salesGraph1.BackgroundColor = Color.White;
            salesGraph1.DataClickEnable = false;
            salesGraph1.DataColor = Color.SteelBlue;
            salesGraph1.DataHighlightColor = Color.LimeGreen;
            salesGraph1.DataLabelColor = Color.Black;
            salesGraph1.DataLabelFont = new Font("Arial", 8.25F);
            salesGraph1.DataOutlineColor = Color.Black;
            salesGraph1.Dock = DockStyle.Top;
            salesGraph1.GraphType = CustomControls.SmartGraph.SmartGraphType.Line;
            salesGraph1.GridlineColor = Color.LightGray;
            salesGraph1.LineColor = Color.SteelBlue;
            salesGraph1.LineSize = 2D;
            salesGraph1.Location = new Point(0, 0);
            salesGraph1.Name = "salesGraph1";
            salesGraph1.ShowGridlines = false;
            salesGraph1.ShowTickmarks = false;
            salesGraph1.ShowXAxisLabels = false;
            salesGraph1.ShowYAxisLabels = false;
            salesGraph1.Size = new Size(115, 58);
            salesGraph1.TabIndex = 5;
            salesGraph1.Title = "Sales";
            salesGraph1.TitleColor = Color.Black;
            salesGraph1.TitleFont = new Font("Arial", 7.5F);
            salesGraph1.TrendlineColor = Color.FromArgb(210, 60, 0);
            //
            // salesGraph2
            //
            salesGraph2.AlternatingBackgroundColor = Color.Empty;
            salesGraph2.AxisLabelColor = Color.Black;
            salesGraph2.AxisLabelFont = new Font("Arial", 8.25F);
            salesGraph2.AxisTitleColor = Color.Black;
            salesGraph2.AxisTitleFont = new Font("Arial", 10F, FontStyle.Bold);
            salesGraph2.BackColor = Color.White;
            salesGraph2.BackgroundColor = Color.White;
            salesGraph2.DataClickEnable = false;
            salesGraph2.DataColor = Color.SteelBlue;
            salesGraph2.DataHighlightColor = Color.LimeGreen;
            salesGraph2.DataLabelColor = Color.Black;
            salesGraph2.DataLabelFont = new Font("Arial", 8.25F);
            salesGraph2.DataOutlineColor = Color.Black;
            salesGraph2.Dock = DockStyle.Bottom;
            salesGraph2.GraphType = CustomControls.SmartGraph.SmartGraphType.Line;
            salesGraph2.GridlineColor = Color.LightGray;
            salesGraph2.LineColor = Color.LimeGreen;
            salesGraph2.LineSize = 2D;
            salesGraph2.Location = new Point(0, 71);
            salesGraph2.Name = "salesGraph2";
            salesGraph2.ShowGridlines = false;
            salesGraph2.ShowTickmarks = false;
            salesGraph2.ShowXAxisLabels = false;
            salesGraph2.ShowYAxisLabels = false;
            salesGraph2.Size = new Size(115, 58);
            salesGraph2.TabIndex = 4;
            salesGraph2.Title = "Growth";
            salesGraph2.TitleColor = Color.Black;
            salesGraph2.TitleFont = new Font("Arial", 7.5F);
            salesGraph2.TrendlineColor = Color.FromArgb(210, 60, 0);
            //
            // GroupBox_ToDo
            //
            GroupBox_ToDo.Controls.Add(Label_ToDo);
            GroupBox_ToDo.Location = new Point(2, 156);
            GroupBox_ToDo.Name = "GroupBox_ToDo";
            GroupBox_ToDo.Padding = new Padding(6, 2, 6, 6);
            GroupBox_ToDo.Size = new Size(475, 90);
            GroupBox_ToDo.TabIndex = 2;
            GroupBox_ToDo.TabStop = false;
            GroupBox_ToDo.Text = "Things to Do";
            //
            // Label_ToDo
            //
            Label_ToDo.Dock = DockStyle.Fill;
            Label_ToDo.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            Label_ToDo.Location = new Point(6, 15);
            Label_ToDo.Name = "Label_ToDo";
            Label_ToDo.Size = new Size(463, 69);
            Label_ToDo.TabIndex = 1;
            Label_ToDo.Text = "Nothing.";
            //
            // DashboardPage
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(SplitContainer_StockAlert);
            Margin = new Padding(0);
            Name = "DashboardPage";
            Size = new Size(800, 600);
            Load += new EventHandler(DashboardPage_Load);
            groupBox1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ((ISupportInitialize)StockAlertTable).EndInit();
            panel1.ResumeLayout(false);
            SplitContainer_StockAlert.Panel1.ResumeLayout(false);
            SplitContainer_StockAlert.Panel2.ResumeLayout(false);
            SplitContainer_StockAlert.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            GroupBox_SalesAnalysis.ResumeLayout(false);
            panel2.ResumeLayout(false);
            GroupBox_ToDo.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Loads the news page and draws both graphs. The two text summaries keep their placeholder
        /// text until update is called.
        /// </summary>
        private void DashboardPage_Load(object sender, EventArgs e) {
            webBrowser_News.AllowWebBrowserDrop = false;
            webBrowser_News.Navigate("http://www.vendor-site.example/webservice/dashboard_news.php");

            update_sales_sales_graph();
            update_sales_growth_graph();
        }
    }
}
