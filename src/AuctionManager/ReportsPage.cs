/*
 * Draws one report at a time as a graph. A tab picks the report family, and radio buttons, combo
 * boxes, a list box and a check box pick the measure and the time buckets. Event handlers are
 * blocked while the editing flag is set; otherwise they call update_graph, which runs
 * calculate_data, applies the graph type and trend settings, and then draws. calculate_data reads
 * the selected tab and radios, sets the titles and calls one get_*_graph_data builder, which fills
 * the shared graph_data field. The builders filter dataset rows by the part numbers in
 * reports_pns, the date range in options.reports and the sale or order status, then sum rows into
 * weekly or monthly slots and attach hover text. The host must assign data and options, and
 * ReportsPage_Load must run before any report is built; source list changes are delayed by a
 * one-second timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace AuctionManager
{
	public partial class ReportsPage : UserControl
	{
		/// <summary>
		/// Only creates the controls: data, options and the timer stay null until the owner assigns
		/// them and the Load event runs.
		/// </summary>
		public ReportsPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer component container when disposing is true, then lets the base
		/// class dispose the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a top strip holding the options tab control (fill), the Filters group
		/// and the graph type and trend groups (both docked right), with the graph panel filling
		/// the rest. Report radios send CheckedChanged to GraphSelectionRadioChanged, and the
		/// combos, list box and check box send their changes to GraphSelectionChanged, so each edit
		/// triggers a redraw. The radios marked Checked here (11, 41, 22, 32, 35, 55, 52, Report61,
		/// TrendLine2, GraphType1) are the defaults that calculate_data sees first. Only GraphType1
		/// is wired for graph type, and it raises CheckedChanged whether it is checked or
		/// unchecked.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel22 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.tabControlReportOptions = new System.Windows.Forms.TabControl();
			this.tabPageReportScheduledAuctions = new System.Windows.Forms.TabPage();
			this.RadioButton_Reports13 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Reports11 = new System.Windows.Forms.RadioButton();
			this.Label_Reports1Total = new System.Windows.Forms.Label();
			this.RadioButton_Reports12 = new System.Windows.Forms.RadioButton();
			this.tabPageReportCurrentListings = new System.Windows.Forms.TabPage();
			this.RadioButton_Reports41 = new System.Windows.Forms.RadioButton();
			this.Label_Reports4Total = new System.Windows.Forms.Label();
			this.RadioButton_Reports42 = new System.Windows.Forms.RadioButton();
			this.tabPageReportSoldListings = new System.Windows.Forms.TabPage();
			this.RadioButton_Reports23 = new System.Windows.Forms.RadioButton();
			this.label23 = new System.Windows.Forms.Label();
			this.ComboBox_Reports2Filter = new System.Windows.Forms.ComboBox();
			this.RadioButton_Reports21 = new System.Windows.Forms.RadioButton();
			this.Label_Reports2Total = new System.Windows.Forms.Label();
			this.RadioButton_Reports22 = new System.Windows.Forms.RadioButton();
			this.tabPageReportSales = new System.Windows.Forms.TabPage();
			this.CheckBox_Reports3NewCustomers = new System.Windows.Forms.CheckBox();
			this.ListBox_Reports3Source = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ComboBox_Reports3StatusFilter = new System.Windows.Forms.ComboBox();
			this.RadioButton_Reports33 = new System.Windows.Forms.RadioButton();
			this.panel20 = new System.Windows.Forms.Panel();
			this.RadioButton_Reports37 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Reports36 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Reports35 = new System.Windows.Forms.RadioButton();
			this.label24 = new System.Windows.Forms.Label();
			this.ComboBox_Reports3Filter = new System.Windows.Forms.ComboBox();
			this.RadioButton_Reports31 = new System.Windows.Forms.RadioButton();
			this.Label_Reports3Total = new System.Windows.Forms.Label();
			this.RadioButton_Reports32 = new System.Windows.Forms.RadioButton();
			this.tabPageReportSoldParts = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.RadioButton_Reports59 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Reports58 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Reports57 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Reports56 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Reports55 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Reports53 = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.ComboBox_Reports5Filter = new System.Windows.Forms.ComboBox();
			this.Label_Reports5Total = new System.Windows.Forms.Label();
			this.RadioButton_Reports52 = new System.Windows.Forms.RadioButton();
			this.tabPageReportGrowth = new System.Windows.Forms.TabPage();
			this.tabPageReportPurchases = new System.Windows.Forms.TabPage();
			this.Label_Reports6Total = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.RadioButton_Report64 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Report63 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Report62 = new System.Windows.Forms.RadioButton();
			this.RadioButton_Report61 = new System.Windows.Forms.RadioButton();
			this.panel21 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Button_ReportsSelectDateRange = new System.Windows.Forms.Button();
			this.Button_ReportsSelectParts = new System.Windows.Forms.Button();
			this.Button_ReportsAllParts = new System.Windows.Forms.Button();
			this.Label_FilterPartsSelection = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RadioButton_ReportsTrendLine3 = new System.Windows.Forms.RadioButton();
			this.RadioButton_ReportsTrendLine2 = new System.Windows.Forms.RadioButton();
			this.RadioButton_ReportsTrendLine1 = new System.Windows.Forms.RadioButton();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.RadioButton_ReportsGraphType2 = new System.Windows.Forms.RadioButton();
			this.RadioButton_ReportsGraphType1 = new System.Windows.Forms.RadioButton();
			this.panel23 = new System.Windows.Forms.Panel();
			this.graph = new CustomControls.SmartGraph.SmartGraph();
			this.panel22.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.tabControlReportOptions.SuspendLayout();
			this.tabPageReportScheduledAuctions.SuspendLayout();
			this.tabPageReportCurrentListings.SuspendLayout();
			this.tabPageReportSoldListings.SuspendLayout();
			this.tabPageReportSales.SuspendLayout();
			this.panel20.SuspendLayout();
			this.tabPageReportSoldParts.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPageReportPurchases.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel21.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel9.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.panel23.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel22
			// 
			this.panel22.Controls.Add(this.panel4);
			this.panel22.Controls.Add(this.panel21);
			this.panel22.Controls.Add(this.panel9);
			this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel22.Location = new System.Drawing.Point(0, 0);
			this.panel22.Name = "panel22";
			this.panel22.Padding = new System.Windows.Forms.Padding(5, 2, 5, 0);
			this.panel22.Size = new System.Drawing.Size(1000, 130);
			this.panel22.TabIndex = 26;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.groupBox8);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(5, 2);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(710, 128);
			this.panel4.TabIndex = 35;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.tabControlReportOptions);
			this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox8.Location = new System.Drawing.Point(0, 0);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(5, 2, 5, 4);
			this.groupBox8.Size = new System.Drawing.Size(710, 128);
			this.groupBox8.TabIndex = 26;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Options";
			// 
			// tabControlReportOptions
			// 
			this.tabControlReportOptions.Controls.Add(this.tabPageReportScheduledAuctions);
			this.tabControlReportOptions.Controls.Add(this.tabPageReportCurrentListings);
			this.tabControlReportOptions.Controls.Add(this.tabPageReportSoldListings);
			this.tabControlReportOptions.Controls.Add(this.tabPageReportSales);
			this.tabControlReportOptions.Controls.Add(this.tabPageReportSoldParts);
			this.tabControlReportOptions.Controls.Add(this.tabPageReportGrowth);
			this.tabControlReportOptions.Controls.Add(this.tabPageReportPurchases);
			this.tabControlReportOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlReportOptions.ItemSize = new System.Drawing.Size(102, 22);
			this.tabControlReportOptions.Location = new System.Drawing.Point(5, 15);
			this.tabControlReportOptions.Name = "tabControlReportOptions";
			this.tabControlReportOptions.SelectedIndex = 0;
			this.tabControlReportOptions.Size = new System.Drawing.Size(700, 109);
			this.tabControlReportOptions.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControlReportOptions.TabIndex = 24;
			this.tabControlReportOptions.SelectedIndexChanged += new System.EventHandler(this.tabControlReportOptions_SelectedIndexChanged);
			// 
			// tabPageReportScheduledAuctions
			// 
			this.tabPageReportScheduledAuctions.Controls.Add(this.RadioButton_Reports13);
			this.tabPageReportScheduledAuctions.Controls.Add(this.RadioButton_Reports11);
			this.tabPageReportScheduledAuctions.Controls.Add(this.Label_Reports1Total);
			this.tabPageReportScheduledAuctions.Controls.Add(this.RadioButton_Reports12);
			this.tabPageReportScheduledAuctions.Location = new System.Drawing.Point(4, 26);
			this.tabPageReportScheduledAuctions.Name = "tabPageReportScheduledAuctions";
			this.tabPageReportScheduledAuctions.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageReportScheduledAuctions.Size = new System.Drawing.Size(692, 79);
			this.tabPageReportScheduledAuctions.TabIndex = 0;
			this.tabPageReportScheduledAuctions.Text = " Scheduled Auctions ";
			this.tabPageReportScheduledAuctions.UseVisualStyleBackColor = true;
			// 
			// RadioButton_Reports13
			// 
			this.RadioButton_Reports13.AutoSize = true;
			this.RadioButton_Reports13.Location = new System.Drawing.Point(314, 11);
			this.RadioButton_Reports13.Name = "RadioButton_Reports13";
			this.RadioButton_Reports13.Size = new System.Drawing.Size(64, 17);
			this.RadioButton_Reports13.TabIndex = 24;
			this.RadioButton_Reports13.Text = "Timeline";
			this.RadioButton_Reports13.UseVisualStyleBackColor = true;
			this.RadioButton_Reports13.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Reports11
			// 
			this.RadioButton_Reports11.AutoSize = true;
			this.RadioButton_Reports11.Checked = true;
			this.RadioButton_Reports11.Location = new System.Drawing.Point(161, 11);
			this.RadioButton_Reports11.Name = "RadioButton_Reports11";
			this.RadioButton_Reports11.Size = new System.Drawing.Size(142, 17);
			this.RadioButton_Reports11.TabIndex = 7;
			this.RadioButton_Reports11.TabStop = true;
			this.RadioButton_Reports11.Text = "Scheduled Day of Week";
			this.RadioButton_Reports11.UseVisualStyleBackColor = true;
			this.RadioButton_Reports11.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// Label_Reports1Total
			// 
			this.Label_Reports1Total.AutoSize = true;
			this.Label_Reports1Total.Location = new System.Drawing.Point(8, 60);
			this.Label_Reports1Total.Name = "Label_Reports1Total";
			this.Label_Reports1Total.Size = new System.Drawing.Size(153, 13);
			this.Label_Reports1Total.TabIndex = 23;
			this.Label_Reports1Total.Text = "A total of 0 scheduled auctions";
			// 
			// RadioButton_Reports12
			// 
			this.RadioButton_Reports12.AutoSize = true;
			this.RadioButton_Reports12.Location = new System.Drawing.Point(14, 11);
			this.RadioButton_Reports12.Name = "RadioButton_Reports12";
			this.RadioButton_Reports12.Size = new System.Drawing.Size(136, 17);
			this.RadioButton_Reports12.TabIndex = 8;
			this.RadioButton_Reports12.Text = "Scheduled Hour of Day";
			this.RadioButton_Reports12.UseVisualStyleBackColor = true;
			this.RadioButton_Reports12.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// tabPageReportCurrentListings
			// 
			this.tabPageReportCurrentListings.Controls.Add(this.RadioButton_Reports41);
			this.tabPageReportCurrentListings.Controls.Add(this.Label_Reports4Total);
			this.tabPageReportCurrentListings.Controls.Add(this.RadioButton_Reports42);
			this.tabPageReportCurrentListings.Location = new System.Drawing.Point(4, 26);
			this.tabPageReportCurrentListings.Name = "tabPageReportCurrentListings";
			this.tabPageReportCurrentListings.Size = new System.Drawing.Size(692, 79);
			this.tabPageReportCurrentListings.TabIndex = 3;
			this.tabPageReportCurrentListings.Text = " Current Listings ";
			this.tabPageReportCurrentListings.UseVisualStyleBackColor = true;
			// 
			// RadioButton_Reports41
			// 
			this.RadioButton_Reports41.AutoSize = true;
			this.RadioButton_Reports41.Checked = true;
			this.RadioButton_Reports41.Location = new System.Drawing.Point(14, 11);
			this.RadioButton_Reports41.Name = "RadioButton_Reports41";
			this.RadioButton_Reports41.Size = new System.Drawing.Size(125, 17);
			this.RadioButton_Reports41.TabIndex = 24;
			this.RadioButton_Reports41.TabStop = true;
			this.RadioButton_Reports41.Text = "Closing Day of Week";
			this.RadioButton_Reports41.UseVisualStyleBackColor = true;
			this.RadioButton_Reports41.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// Label_Reports4Total
			// 
			this.Label_Reports4Total.AutoSize = true;
			this.Label_Reports4Total.Location = new System.Drawing.Point(8, 60);
			this.Label_Reports4Total.Name = "Label_Reports4Total";
			this.Label_Reports4Total.Size = new System.Drawing.Size(128, 13);
			this.Label_Reports4Total.TabIndex = 26;
			this.Label_Reports4Total.Text = "A total of 0 current listings";
			// 
			// RadioButton_Reports42
			// 
			this.RadioButton_Reports42.AutoSize = true;
			this.RadioButton_Reports42.Location = new System.Drawing.Point(174, 11);
			this.RadioButton_Reports42.Name = "RadioButton_Reports42";
			this.RadioButton_Reports42.Size = new System.Drawing.Size(119, 17);
			this.RadioButton_Reports42.TabIndex = 25;
			this.RadioButton_Reports42.Text = "Closing Hour of Day";
			this.RadioButton_Reports42.UseVisualStyleBackColor = true;
			this.RadioButton_Reports42.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// tabPageReportSoldListings
			// 
			this.tabPageReportSoldListings.Controls.Add(this.RadioButton_Reports23);
			this.tabPageReportSoldListings.Controls.Add(this.label23);
			this.tabPageReportSoldListings.Controls.Add(this.ComboBox_Reports2Filter);
			this.tabPageReportSoldListings.Controls.Add(this.RadioButton_Reports21);
			this.tabPageReportSoldListings.Controls.Add(this.Label_Reports2Total);
			this.tabPageReportSoldListings.Controls.Add(this.RadioButton_Reports22);
			this.tabPageReportSoldListings.Location = new System.Drawing.Point(4, 26);
			this.tabPageReportSoldListings.Name = "tabPageReportSoldListings";
			this.tabPageReportSoldListings.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageReportSoldListings.Size = new System.Drawing.Size(692, 79);
			this.tabPageReportSoldListings.TabIndex = 1;
			this.tabPageReportSoldListings.Text = " Sold Listings";
			this.tabPageReportSoldListings.UseVisualStyleBackColor = true;
			// 
			// RadioButton_Reports23
			// 
			this.RadioButton_Reports23.AutoSize = true;
			this.RadioButton_Reports23.Location = new System.Drawing.Point(185, 11);
			this.RadioButton_Reports23.Name = "RadioButton_Reports23";
			this.RadioButton_Reports23.Size = new System.Drawing.Size(62, 17);
			this.RadioButton_Reports23.TabIndex = 29;
			this.RadioButton_Reports23.Text = "Monthly";
			this.RadioButton_Reports23.UseVisualStyleBackColor = true;
			this.RadioButton_Reports23.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(298, 14);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(32, 13);
			this.label23.TabIndex = 28;
			this.label23.Text = "Filter:";
			this.label23.Visible = false;
			// 
			// ComboBox_Reports2Filter
			// 
			this.ComboBox_Reports2Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Reports2Filter.FormattingEnabled = true;
			this.ComboBox_Reports2Filter.Items.AddRange(new object[] {
            "All Sold Listings",
            "Sold By Reserve Met",
            "Sold By Buy Now",
            "Sold By Fixed Price Offer"});
			this.ComboBox_Reports2Filter.Location = new System.Drawing.Point(332, 10);
			this.ComboBox_Reports2Filter.Name = "ComboBox_Reports2Filter";
			this.ComboBox_Reports2Filter.Size = new System.Drawing.Size(173, 21);
			this.ComboBox_Reports2Filter.TabIndex = 27;
			this.ComboBox_Reports2Filter.Visible = false;
			this.ComboBox_Reports2Filter.SelectedIndexChanged += new System.EventHandler(this.GraphSelectionChanged);
			// 
			// RadioButton_Reports21
			// 
			this.RadioButton_Reports21.AutoSize = true;
			this.RadioButton_Reports21.Location = new System.Drawing.Point(14, 11);
			this.RadioButton_Reports21.Name = "RadioButton_Reports21";
			this.RadioButton_Reports21.Size = new System.Drawing.Size(88, 17);
			this.RadioButton_Reports21.TabIndex = 24;
			this.RadioButton_Reports21.Text = "Day of Week";
			this.RadioButton_Reports21.UseVisualStyleBackColor = true;
			this.RadioButton_Reports21.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// Label_Reports2Total
			// 
			this.Label_Reports2Total.AutoSize = true;
			this.Label_Reports2Total.Location = new System.Drawing.Point(8, 60);
			this.Label_Reports2Total.Name = "Label_Reports2Total";
			this.Label_Reports2Total.Size = new System.Drawing.Size(114, 13);
			this.Label_Reports2Total.TabIndex = 26;
			this.Label_Reports2Total.Text = "A total of 0 sold listings";
			// 
			// RadioButton_Reports22
			// 
			this.RadioButton_Reports22.AutoSize = true;
			this.RadioButton_Reports22.Checked = true;
			this.RadioButton_Reports22.Location = new System.Drawing.Point(113, 11);
			this.RadioButton_Reports22.Name = "RadioButton_Reports22";
			this.RadioButton_Reports22.Size = new System.Drawing.Size(61, 17);
			this.RadioButton_Reports22.TabIndex = 25;
			this.RadioButton_Reports22.TabStop = true;
			this.RadioButton_Reports22.Text = "Weekly";
			this.RadioButton_Reports22.UseVisualStyleBackColor = true;
			this.RadioButton_Reports22.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// tabPageReportSales
			// 
			this.tabPageReportSales.Controls.Add(this.CheckBox_Reports3NewCustomers);
			this.tabPageReportSales.Controls.Add(this.ListBox_Reports3Source);
			this.tabPageReportSales.Controls.Add(this.label1);
			this.tabPageReportSales.Controls.Add(this.ComboBox_Reports3StatusFilter);
			this.tabPageReportSales.Controls.Add(this.RadioButton_Reports33);
			this.tabPageReportSales.Controls.Add(this.panel20);
			this.tabPageReportSales.Controls.Add(this.label24);
			this.tabPageReportSales.Controls.Add(this.ComboBox_Reports3Filter);
			this.tabPageReportSales.Controls.Add(this.RadioButton_Reports31);
			this.tabPageReportSales.Controls.Add(this.Label_Reports3Total);
			this.tabPageReportSales.Controls.Add(this.RadioButton_Reports32);
			this.tabPageReportSales.Location = new System.Drawing.Point(4, 26);
			this.tabPageReportSales.Name = "tabPageReportSales";
			this.tabPageReportSales.Size = new System.Drawing.Size(692, 79);
			this.tabPageReportSales.TabIndex = 2;
			this.tabPageReportSales.Text = " Sales ";
			this.tabPageReportSales.UseVisualStyleBackColor = true;
			// 
			// CheckBox_Reports3NewCustomers
			// 
			this.CheckBox_Reports3NewCustomers.AutoSize = true;
			this.CheckBox_Reports3NewCustomers.Location = new System.Drawing.Point(12, 37);
			this.CheckBox_Reports3NewCustomers.Name = "CheckBox_Reports3NewCustomers";
			this.CheckBox_Reports3NewCustomers.Size = new System.Drawing.Size(124, 17);
			this.CheckBox_Reports3NewCustomers.TabIndex = 44;
			this.CheckBox_Reports3NewCustomers.Text = "New Customer Sales";
			this.CheckBox_Reports3NewCustomers.UseVisualStyleBackColor = true;
			this.CheckBox_Reports3NewCustomers.CheckedChanged += new System.EventHandler(this.GraphSelectionChanged);
			// 
			// ListBox_Reports3Source
			// 
			this.ListBox_Reports3Source.FormattingEnabled = true;
			this.ListBox_Reports3Source.Location = new System.Drawing.Point(385, 5);
			this.ListBox_Reports3Source.Name = "ListBox_Reports3Source";
			this.ListBox_Reports3Source.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.ListBox_Reports3Source.Size = new System.Drawing.Size(160, 69);
			this.ListBox_Reports3Source.TabIndex = 43;
			this.ListBox_Reports3Source.SelectedIndexChanged += new System.EventHandler(this.GraphSelectionChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(149, 38);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 42;
			this.label1.Text = "Status Filter:";
			// 
			// ComboBox_Reports3StatusFilter
			// 
			this.ComboBox_Reports3StatusFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Reports3StatusFilter.FormattingEnabled = true;
			this.ComboBox_Reports3StatusFilter.Items.AddRange(new object[] {
            "All Sales",
            "Funds Received",
            "Shipped",
            "Complete"});
			this.ComboBox_Reports3StatusFilter.Location = new System.Drawing.Point(216, 34);
			this.ComboBox_Reports3StatusFilter.Name = "ComboBox_Reports3StatusFilter";
			this.ComboBox_Reports3StatusFilter.Size = new System.Drawing.Size(150, 21);
			this.ComboBox_Reports3StatusFilter.TabIndex = 41;
			this.ComboBox_Reports3StatusFilter.SelectedIndexChanged += new System.EventHandler(this.GraphSelectionChanged);
			// 
			// RadioButton_Reports33
			// 
			this.RadioButton_Reports33.AutoSize = true;
			this.RadioButton_Reports33.Location = new System.Drawing.Point(185, 11);
			this.RadioButton_Reports33.Name = "RadioButton_Reports33";
			this.RadioButton_Reports33.Size = new System.Drawing.Size(62, 17);
			this.RadioButton_Reports33.TabIndex = 40;
			this.RadioButton_Reports33.Text = "Monthly";
			this.RadioButton_Reports33.UseVisualStyleBackColor = true;
			this.RadioButton_Reports33.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// panel20
			// 
			this.panel20.Controls.Add(this.RadioButton_Reports37);
			this.panel20.Controls.Add(this.RadioButton_Reports36);
			this.panel20.Controls.Add(this.RadioButton_Reports35);
			this.panel20.Location = new System.Drawing.Point(564, 4);
			this.panel20.Name = "panel20";
			this.panel20.Size = new System.Drawing.Size(122, 68);
			this.panel20.TabIndex = 34;
			// 
			// RadioButton_Reports37
			// 
			this.RadioButton_Reports37.AutoSize = true;
			this.RadioButton_Reports37.Location = new System.Drawing.Point(3, 45);
			this.RadioButton_Reports37.Name = "RadioButton_Reports37";
			this.RadioButton_Reports37.Size = new System.Drawing.Size(119, 17);
			this.RadioButton_Reports37.TabIndex = 37;
			this.RadioButton_Reports37.Text = "Average Sale Value";
			this.RadioButton_Reports37.UseVisualStyleBackColor = true;
			this.RadioButton_Reports37.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Reports36
			// 
			this.RadioButton_Reports36.AutoSize = true;
			this.RadioButton_Reports36.Location = new System.Drawing.Point(3, 24);
			this.RadioButton_Reports36.Name = "RadioButton_Reports36";
			this.RadioButton_Reports36.Size = new System.Drawing.Size(73, 17);
			this.RadioButton_Reports36.TabIndex = 36;
			this.RadioButton_Reports36.Text = "Total Cost";
			this.RadioButton_Reports36.UseVisualStyleBackColor = true;
			this.RadioButton_Reports36.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Reports35
			// 
			this.RadioButton_Reports35.AutoSize = true;
			this.RadioButton_Reports35.Checked = true;
			this.RadioButton_Reports35.Location = new System.Drawing.Point(3, 3);
			this.RadioButton_Reports35.Name = "RadioButton_Reports35";
			this.RadioButton_Reports35.Size = new System.Drawing.Size(103, 17);
			this.RadioButton_Reports35.TabIndex = 35;
			this.RadioButton_Reports35.TabStop = true;
			this.RadioButton_Reports35.Text = "Number of Sales";
			this.RadioButton_Reports35.UseVisualStyleBackColor = true;
			this.RadioButton_Reports35.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(314, 8);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(69, 13);
			this.label24.TabIndex = 33;
			this.label24.Text = "Source Filter:";
			// 
			// ComboBox_Reports3Filter
			// 
			this.ComboBox_Reports3Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Reports3Filter.FormattingEnabled = true;
			this.ComboBox_Reports3Filter.Location = new System.Drawing.Point(537, 30);
			this.ComboBox_Reports3Filter.MaxDropDownItems = 10;
			this.ComboBox_Reports3Filter.Name = "ComboBox_Reports3Filter";
			this.ComboBox_Reports3Filter.Size = new System.Drawing.Size(173, 21);
			this.ComboBox_Reports3Filter.TabIndex = 32;
			this.ComboBox_Reports3Filter.Visible = false;
			this.ComboBox_Reports3Filter.SelectedIndexChanged += new System.EventHandler(this.GraphSelectionChanged);
			// 
			// RadioButton_Reports31
			// 
			this.RadioButton_Reports31.AutoSize = true;
			this.RadioButton_Reports31.Location = new System.Drawing.Point(14, 11);
			this.RadioButton_Reports31.Name = "RadioButton_Reports31";
			this.RadioButton_Reports31.Size = new System.Drawing.Size(88, 17);
			this.RadioButton_Reports31.TabIndex = 29;
			this.RadioButton_Reports31.Text = "Day of Week";
			this.RadioButton_Reports31.UseVisualStyleBackColor = true;
			this.RadioButton_Reports31.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// Label_Reports3Total
			// 
			this.Label_Reports3Total.AutoSize = true;
			this.Label_Reports3Total.Location = new System.Drawing.Point(8, 60);
			this.Label_Reports3Total.Name = "Label_Reports3Total";
			this.Label_Reports3Total.Size = new System.Drawing.Size(85, 13);
			this.Label_Reports3Total.TabIndex = 31;
			this.Label_Reports3Total.Text = "A total of 0 sales";
			// 
			// RadioButton_Reports32
			// 
			this.RadioButton_Reports32.AutoSize = true;
			this.RadioButton_Reports32.Checked = true;
			this.RadioButton_Reports32.Location = new System.Drawing.Point(113, 11);
			this.RadioButton_Reports32.Name = "RadioButton_Reports32";
			this.RadioButton_Reports32.Size = new System.Drawing.Size(61, 17);
			this.RadioButton_Reports32.TabIndex = 30;
			this.RadioButton_Reports32.TabStop = true;
			this.RadioButton_Reports32.Text = "Weekly";
			this.RadioButton_Reports32.UseVisualStyleBackColor = true;
			this.RadioButton_Reports32.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// tabPageReportSoldParts
			// 
			this.tabPageReportSoldParts.Controls.Add(this.panel1);
			this.tabPageReportSoldParts.Controls.Add(this.RadioButton_Reports53);
			this.tabPageReportSoldParts.Controls.Add(this.label2);
			this.tabPageReportSoldParts.Controls.Add(this.ComboBox_Reports5Filter);
			this.tabPageReportSoldParts.Controls.Add(this.Label_Reports5Total);
			this.tabPageReportSoldParts.Controls.Add(this.RadioButton_Reports52);
			this.tabPageReportSoldParts.Location = new System.Drawing.Point(4, 26);
			this.tabPageReportSoldParts.Name = "tabPageReportSoldParts";
			this.tabPageReportSoldParts.Size = new System.Drawing.Size(692, 79);
			this.tabPageReportSoldParts.TabIndex = 4;
			this.tabPageReportSoldParts.Text = "Sold Parts";
			this.tabPageReportSoldParts.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.RadioButton_Reports59);
			this.panel1.Controls.Add(this.RadioButton_Reports58);
			this.panel1.Controls.Add(this.RadioButton_Reports57);
			this.panel1.Controls.Add(this.RadioButton_Reports56);
			this.panel1.Controls.Add(this.RadioButton_Reports55);
			this.panel1.Location = new System.Drawing.Point(419, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(185, 68);
			this.panel1.TabIndex = 40;
			// 
			// RadioButton_Reports59
			// 
			this.RadioButton_Reports59.AutoSize = true;
			this.RadioButton_Reports59.Location = new System.Drawing.Point(113, 24);
			this.RadioButton_Reports59.Name = "RadioButton_Reports59";
			this.RadioButton_Reports59.Size = new System.Drawing.Size(49, 17);
			this.RadioButton_Reports59.TabIndex = 39;
			this.RadioButton_Reports59.Text = "Profit";
			this.RadioButton_Reports59.UseVisualStyleBackColor = true;
			this.RadioButton_Reports59.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Reports58
			// 
			this.RadioButton_Reports58.AutoSize = true;
			this.RadioButton_Reports58.Location = new System.Drawing.Point(113, 3);
			this.RadioButton_Reports58.Name = "RadioButton_Reports58";
			this.RadioButton_Reports58.Size = new System.Drawing.Size(68, 17);
			this.RadioButton_Reports58.TabIndex = 38;
			this.RadioButton_Reports58.Text = "Turnover";
			this.RadioButton_Reports58.UseVisualStyleBackColor = true;
			this.RadioButton_Reports58.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Reports57
			// 
			this.RadioButton_Reports57.AutoSize = true;
			this.RadioButton_Reports57.Location = new System.Drawing.Point(3, 45);
			this.RadioButton_Reports57.Name = "RadioButton_Reports57";
			this.RadioButton_Reports57.Size = new System.Drawing.Size(92, 17);
			this.RadioButton_Reports57.TabIndex = 37;
			this.RadioButton_Reports57.Text = "Average Profit";
			this.RadioButton_Reports57.UseVisualStyleBackColor = true;
			this.RadioButton_Reports57.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Reports56
			// 
			this.RadioButton_Reports56.AutoSize = true;
			this.RadioButton_Reports56.Location = new System.Drawing.Point(3, 24);
			this.RadioButton_Reports56.Name = "RadioButton_Reports56";
			this.RadioButton_Reports56.Size = new System.Drawing.Size(92, 17);
			this.RadioButton_Reports56.TabIndex = 36;
			this.RadioButton_Reports56.Text = "Average Price";
			this.RadioButton_Reports56.UseVisualStyleBackColor = true;
			this.RadioButton_Reports56.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Reports55
			// 
			this.RadioButton_Reports55.AutoSize = true;
			this.RadioButton_Reports55.Checked = true;
			this.RadioButton_Reports55.Location = new System.Drawing.Point(3, 3);
			this.RadioButton_Reports55.Name = "RadioButton_Reports55";
			this.RadioButton_Reports55.Size = new System.Drawing.Size(77, 17);
			this.RadioButton_Reports55.TabIndex = 35;
			this.RadioButton_Reports55.TabStop = true;
			this.RadioButton_Reports55.Text = "Sold Count";
			this.RadioButton_Reports55.UseVisualStyleBackColor = true;
			this.RadioButton_Reports55.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Reports53
			// 
			this.RadioButton_Reports53.AutoSize = true;
			this.RadioButton_Reports53.Location = new System.Drawing.Point(102, 12);
			this.RadioButton_Reports53.Name = "RadioButton_Reports53";
			this.RadioButton_Reports53.Size = new System.Drawing.Size(62, 17);
			this.RadioButton_Reports53.TabIndex = 39;
			this.RadioButton_Reports53.Text = "Monthly";
			this.RadioButton_Reports53.UseVisualStyleBackColor = true;
			this.RadioButton_Reports53.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(187, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 38;
			this.label2.Text = "Filter:";
			// 
			// ComboBox_Reports5Filter
			// 
			this.ComboBox_Reports5Filter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Reports5Filter.FormattingEnabled = true;
			this.ComboBox_Reports5Filter.Items.AddRange(new object[] {
            "All Sales",
            "From Trademe",
            "From Commerce",
            "Other"});
			this.ComboBox_Reports5Filter.Location = new System.Drawing.Point(221, 10);
			this.ComboBox_Reports5Filter.Name = "ComboBox_Reports5Filter";
			this.ComboBox_Reports5Filter.Size = new System.Drawing.Size(173, 21);
			this.ComboBox_Reports5Filter.TabIndex = 37;
			this.ComboBox_Reports5Filter.SelectedIndexChanged += new System.EventHandler(this.GraphSelectionChanged);
			// 
			// Label_Reports5Total
			// 
			this.Label_Reports5Total.AutoSize = true;
			this.Label_Reports5Total.Location = new System.Drawing.Point(8, 60);
			this.Label_Reports5Total.Name = "Label_Reports5Total";
			this.Label_Reports5Total.Size = new System.Drawing.Size(106, 13);
			this.Label_Reports5Total.TabIndex = 36;
			this.Label_Reports5Total.Text = "A total of 0 sold parts";
			// 
			// RadioButton_Reports52
			// 
			this.RadioButton_Reports52.AutoSize = true;
			this.RadioButton_Reports52.Checked = true;
			this.RadioButton_Reports52.Location = new System.Drawing.Point(14, 11);
			this.RadioButton_Reports52.Name = "RadioButton_Reports52";
			this.RadioButton_Reports52.Size = new System.Drawing.Size(61, 17);
			this.RadioButton_Reports52.TabIndex = 35;
			this.RadioButton_Reports52.TabStop = true;
			this.RadioButton_Reports52.Text = "Weekly";
			this.RadioButton_Reports52.UseVisualStyleBackColor = true;
			this.RadioButton_Reports52.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// tabPageReportGrowth
			// 
			this.tabPageReportGrowth.Location = new System.Drawing.Point(4, 26);
			this.tabPageReportGrowth.Name = "tabPageReportGrowth";
			this.tabPageReportGrowth.Size = new System.Drawing.Size(692, 79);
			this.tabPageReportGrowth.TabIndex = 5;
			this.tabPageReportGrowth.Text = "Growth";
			this.tabPageReportGrowth.UseVisualStyleBackColor = true;
			// 
			// tabPageReportPurchases
			// 
			this.tabPageReportPurchases.Controls.Add(this.Label_Reports6Total);
			this.tabPageReportPurchases.Controls.Add(this.panel2);
			this.tabPageReportPurchases.Location = new System.Drawing.Point(4, 26);
			this.tabPageReportPurchases.Name = "tabPageReportPurchases";
			this.tabPageReportPurchases.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageReportPurchases.Size = new System.Drawing.Size(692, 79);
			this.tabPageReportPurchases.TabIndex = 6;
			this.tabPageReportPurchases.Text = "Purchases";
			this.tabPageReportPurchases.UseVisualStyleBackColor = true;
			// 
			// Label_Reports6Total
			// 
			this.Label_Reports6Total.AutoSize = true;
			this.Label_Reports6Total.Location = new System.Drawing.Point(8, 60);
			this.Label_Reports6Total.Name = "Label_Reports6Total";
			this.Label_Reports6Total.Size = new System.Drawing.Size(106, 13);
			this.Label_Reports6Total.TabIndex = 42;
			this.Label_Reports6Total.Text = "A total of 0 sold parts";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.RadioButton_Report64);
			this.panel2.Controls.Add(this.RadioButton_Report63);
			this.panel2.Controls.Add(this.RadioButton_Report62);
			this.panel2.Controls.Add(this.RadioButton_Report61);
			this.panel2.Location = new System.Drawing.Point(7, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(336, 55);
			this.panel2.TabIndex = 41;
			// 
			// RadioButton_Report64
			// 
			this.RadioButton_Report64.AutoSize = true;
			this.RadioButton_Report64.Location = new System.Drawing.Point(129, 24);
			this.RadioButton_Report64.Name = "RadioButton_Report64";
			this.RadioButton_Report64.Size = new System.Drawing.Size(130, 17);
			this.RadioButton_Report64.TabIndex = 38;
			this.RadioButton_Report64.Text = "Sock Count (Estimate)";
			this.RadioButton_Report64.UseVisualStyleBackColor = true;
			this.RadioButton_Report64.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Report63
			// 
			this.RadioButton_Report63.AutoSize = true;
			this.RadioButton_Report63.Location = new System.Drawing.Point(129, 3);
			this.RadioButton_Report63.Name = "RadioButton_Report63";
			this.RadioButton_Report63.Size = new System.Drawing.Size(92, 17);
			this.RadioButton_Report63.TabIndex = 37;
			this.RadioButton_Report63.Text = "Average Price";
			this.RadioButton_Report63.UseVisualStyleBackColor = true;
			this.RadioButton_Report63.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Report62
			// 
			this.RadioButton_Report62.AutoSize = true;
			this.RadioButton_Report62.Location = new System.Drawing.Point(3, 24);
			this.RadioButton_Report62.Name = "RadioButton_Report62";
			this.RadioButton_Report62.Size = new System.Drawing.Size(94, 17);
			this.RadioButton_Report62.TabIndex = 36;
			this.RadioButton_Report62.Text = "Purchase Cost";
			this.RadioButton_Report62.UseVisualStyleBackColor = true;
			this.RadioButton_Report62.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// RadioButton_Report61
			// 
			this.RadioButton_Report61.AutoSize = true;
			this.RadioButton_Report61.Checked = true;
			this.RadioButton_Report61.Location = new System.Drawing.Point(3, 3);
			this.RadioButton_Report61.Name = "RadioButton_Report61";
			this.RadioButton_Report61.Size = new System.Drawing.Size(107, 17);
			this.RadioButton_Report61.TabIndex = 35;
			this.RadioButton_Report61.TabStop = true;
			this.RadioButton_Report61.Text = "Purchased Count";
			this.RadioButton_Report61.UseVisualStyleBackColor = true;
			this.RadioButton_Report61.CheckedChanged += new System.EventHandler(this.GraphSelectionRadioChanged);
			// 
			// panel21
			// 
			this.panel21.Controls.Add(this.groupBox2);
			this.panel21.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel21.Location = new System.Drawing.Point(715, 2);
			this.panel21.Name = "panel21";
			this.panel21.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.panel21.Size = new System.Drawing.Size(170, 128);
			this.panel21.TabIndex = 37;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.Button_ReportsSelectDateRange);
			this.groupBox2.Controls.Add(this.Button_ReportsSelectParts);
			this.groupBox2.Controls.Add(this.Button_ReportsAllParts);
			this.groupBox2.Controls.Add(this.Label_FilterPartsSelection);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(6, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(158, 128);
			this.groupBox2.TabIndex = 34;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Filters";
			// 
			// Button_ReportsSelectDateRange
			// 
			this.Button_ReportsSelectDateRange.Location = new System.Drawing.Point(24, 97);
			this.Button_ReportsSelectDateRange.Name = "Button_ReportsSelectDateRange";
			this.Button_ReportsSelectDateRange.Size = new System.Drawing.Size(110, 24);
			this.Button_ReportsSelectDateRange.TabIndex = 34;
			this.Button_ReportsSelectDateRange.Text = "Select Dates...";
			this.Button_ReportsSelectDateRange.UseVisualStyleBackColor = true;
			// 
			// Button_ReportsSelectParts
			// 
			this.Button_ReportsSelectParts.Location = new System.Drawing.Point(6, 15);
			this.Button_ReportsSelectParts.Name = "Button_ReportsSelectParts";
			this.Button_ReportsSelectParts.Size = new System.Drawing.Size(75, 24);
			this.Button_ReportsSelectParts.TabIndex = 29;
			this.Button_ReportsSelectParts.Text = "Select Parts";
			this.Button_ReportsSelectParts.UseVisualStyleBackColor = true;
			this.Button_ReportsSelectParts.Click += new System.EventHandler(this.Button_ReportsSelectParts_Click);
			// 
			// Button_ReportsAllParts
			// 
			this.Button_ReportsAllParts.Location = new System.Drawing.Point(86, 15);
			this.Button_ReportsAllParts.Name = "Button_ReportsAllParts";
			this.Button_ReportsAllParts.Size = new System.Drawing.Size(65, 24);
			this.Button_ReportsAllParts.TabIndex = 33;
			this.Button_ReportsAllParts.Text = "All Parts";
			this.Button_ReportsAllParts.UseVisualStyleBackColor = true;
			this.Button_ReportsAllParts.Click += new System.EventHandler(this.Button_ReportsAllParts_Click);
			// 
			// Label_FilterPartsSelection
			// 
			this.Label_FilterPartsSelection.Location = new System.Drawing.Point(6, 43);
			this.Label_FilterPartsSelection.Name = "Label_FilterPartsSelection";
			this.Label_FilterPartsSelection.Size = new System.Drawing.Size(144, 50);
			this.Label_FilterPartsSelection.TabIndex = 30;
			this.Label_FilterPartsSelection.Text = "All Parts";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.groupBox1);
			this.panel9.Controls.Add(this.groupBox9);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel9.Location = new System.Drawing.Point(885, 2);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(110, 128);
			this.panel9.TabIndex = 36;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RadioButton_ReportsTrendLine3);
			this.groupBox1.Controls.Add(this.RadioButton_ReportsTrendLine2);
			this.groupBox1.Controls.Add(this.RadioButton_ReportsTrendLine1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 52);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(110, 76);
			this.groupBox1.TabIndex = 33;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Trend Line";
			// 
			// RadioButton_ReportsTrendLine3
			// 
			this.RadioButton_ReportsTrendLine3.AutoSize = true;
			this.RadioButton_ReportsTrendLine3.Location = new System.Drawing.Point(9, 48);
			this.RadioButton_ReportsTrendLine3.Name = "RadioButton_ReportsTrendLine3";
			this.RadioButton_ReportsTrendLine3.Size = new System.Drawing.Size(53, 17);
			this.RadioButton_ReportsTrendLine3.TabIndex = 2;
			this.RadioButton_ReportsTrendLine3.Text = "Curve";
			this.RadioButton_ReportsTrendLine3.UseVisualStyleBackColor = true;
			this.RadioButton_ReportsTrendLine3.CheckedChanged += new System.EventHandler(this.RadioButton_ReportsTrendLine_CheckChanged);
			// 
			// RadioButton_ReportsTrendLine2
			// 
			this.RadioButton_ReportsTrendLine2.AutoSize = true;
			this.RadioButton_ReportsTrendLine2.Checked = true;
			this.RadioButton_ReportsTrendLine2.Location = new System.Drawing.Point(9, 31);
			this.RadioButton_ReportsTrendLine2.Name = "RadioButton_ReportsTrendLine2";
			this.RadioButton_ReportsTrendLine2.Size = new System.Drawing.Size(72, 17);
			this.RadioButton_ReportsTrendLine2.TabIndex = 1;
			this.RadioButton_ReportsTrendLine2.TabStop = true;
			this.RadioButton_ReportsTrendLine2.Text = "Strait Line";
			this.RadioButton_ReportsTrendLine2.UseVisualStyleBackColor = true;
			this.RadioButton_ReportsTrendLine2.CheckedChanged += new System.EventHandler(this.RadioButton_ReportsTrendLine_CheckChanged);
			// 
			// RadioButton_ReportsTrendLine1
			// 
			this.RadioButton_ReportsTrendLine1.AutoSize = true;
			this.RadioButton_ReportsTrendLine1.Location = new System.Drawing.Point(9, 14);
			this.RadioButton_ReportsTrendLine1.Name = "RadioButton_ReportsTrendLine1";
			this.RadioButton_ReportsTrendLine1.Size = new System.Drawing.Size(51, 17);
			this.RadioButton_ReportsTrendLine1.TabIndex = 0;
			this.RadioButton_ReportsTrendLine1.Text = "None";
			this.RadioButton_ReportsTrendLine1.UseVisualStyleBackColor = true;
			this.RadioButton_ReportsTrendLine1.CheckedChanged += new System.EventHandler(this.RadioButton_ReportsTrendLine_CheckChanged);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.RadioButton_ReportsGraphType2);
			this.groupBox9.Controls.Add(this.RadioButton_ReportsGraphType1);
			this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox9.Location = new System.Drawing.Point(0, 0);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(110, 52);
			this.groupBox9.TabIndex = 32;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Graph Type";
			// 
			// RadioButton_ReportsGraphType2
			// 
			this.RadioButton_ReportsGraphType2.AutoSize = true;
			this.RadioButton_ReportsGraphType2.Location = new System.Drawing.Point(9, 32);
			this.RadioButton_ReportsGraphType2.Name = "RadioButton_ReportsGraphType2";
			this.RadioButton_ReportsGraphType2.Size = new System.Drawing.Size(96, 17);
			this.RadioButton_ReportsGraphType2.TabIndex = 1;
			this.RadioButton_ReportsGraphType2.Text = "Dots and Lines";
			this.RadioButton_ReportsGraphType2.UseVisualStyleBackColor = true;
			// 
			// RadioButton_ReportsGraphType1
			// 
			this.RadioButton_ReportsGraphType1.AutoSize = true;
			this.RadioButton_ReportsGraphType1.Checked = true;
			this.RadioButton_ReportsGraphType1.Location = new System.Drawing.Point(9, 15);
			this.RadioButton_ReportsGraphType1.Name = "RadioButton_ReportsGraphType1";
			this.RadioButton_ReportsGraphType1.Size = new System.Drawing.Size(46, 17);
			this.RadioButton_ReportsGraphType1.TabIndex = 0;
			this.RadioButton_ReportsGraphType1.TabStop = true;
			this.RadioButton_ReportsGraphType1.Text = "Bars";
			this.RadioButton_ReportsGraphType1.UseVisualStyleBackColor = true;
			this.RadioButton_ReportsGraphType1.CheckedChanged += new System.EventHandler(this.RadioButton_ReportsGraphType_CheckChanged);
			// 
			// panel23
			// 
			this.panel23.Controls.Add(this.graph);
			this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel23.Location = new System.Drawing.Point(0, 130);
			this.panel23.Name = "panel23";
			this.panel23.Padding = new System.Windows.Forms.Padding(6);
			this.panel23.Size = new System.Drawing.Size(1000, 490);
			this.panel23.TabIndex = 27;
			// 
			// graph
			// 
			this.graph.AlternatingBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(235)))));
			this.graph.AxisLabelColor = System.Drawing.Color.Black;
			this.graph.AxisLabelFont = new System.Drawing.Font("Arial", 8.25F);
			this.graph.AxisTitleColor = System.Drawing.Color.Black;
			this.graph.AxisTitleFont = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.graph.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.graph.DataColor = System.Drawing.Color.SteelBlue;
			this.graph.DataHighlightColor = System.Drawing.Color.LimeGreen;
			this.graph.DataLabelColor = System.Drawing.Color.Black;
			this.graph.DataLabelFont = new System.Drawing.Font("Arial", 8.25F);
			this.graph.DataOutlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graph.GridlineColor = System.Drawing.Color.LightGray;
			this.graph.LineColor = System.Drawing.Color.Black;
			this.graph.LineSize = 1.6D;
			this.graph.Location = new System.Drawing.Point(6, 6);
			this.graph.Name = "graph";
			this.graph.ShowBarValues = true;
			this.graph.ShowTrendline = true;
			this.graph.Size = new System.Drawing.Size(988, 478);
			this.graph.TabIndex = 7;
			this.graph.TitleColor = System.Drawing.Color.Black;
			this.graph.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.graph.TrendlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(60)))), ((int)(((byte)(0)))));
			// 
			// ReportsPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel23);
			this.Controls.Add(this.panel22);
			this.Name = "ReportsPage";
			this.Size = new System.Drawing.Size(1000, 620);
			this.Load += new System.EventHandler(this.ReportsPage_Load);
			this.panel22.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.tabControlReportOptions.ResumeLayout(false);
			this.tabPageReportScheduledAuctions.ResumeLayout(false);
			this.tabPageReportScheduledAuctions.PerformLayout();
			this.tabPageReportCurrentListings.ResumeLayout(false);
			this.tabPageReportCurrentListings.PerformLayout();
			this.tabPageReportSoldListings.ResumeLayout(false);
			this.tabPageReportSoldListings.PerformLayout();
			this.tabPageReportSales.ResumeLayout(false);
			this.tabPageReportSales.PerformLayout();
			this.panel20.ResumeLayout(false);
			this.panel20.PerformLayout();
			this.tabPageReportSoldParts.ResumeLayout(false);
			this.tabPageReportSoldParts.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabPageReportPurchases.ResumeLayout(false);
			this.tabPageReportPurchases.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel21.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.panel23.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs once when the control loads and must come before any handler does real work,
		/// because it creates the timer and gives the arrays their initial empty state.
		/// </summary>
		private void ReportsPage_Load(object sender, EventArgs e)
		{
			resources = new AuctionManagerResources.Images();

			// This timer delays the redraw after changes to the source list box, so a multi-select
			// drag produces one redraw rather than one per item.
			filter_timer = new Timer();
			filter_timer.Tick += new EventHandler(this.GraphFilterTimerFunction);
			// 1000 ms: the redraw happens one second after the last source list change.
			filter_timer.Interval = 1000;

			// Array.Resize on a null array creates an empty one, so reports_pns has length 0 ("all
			// parts") instead of null. The builders read reports_pns.Length without a null check.
			Array.Resize<String>(ref reports_pns, 0);
			Array.Resize<CustomControls.SmartGraph.GraphValue>(ref graph_data, 0);

			// Setting SelectedIndex or SetSelected below raises change events; the editing flag
			// makes every handler return, so loading the defaults does not start one report build
			// per control.
			editing = true;

			// Select the "All" entry by default.
			if (ComboBox_Reports2Filter.SelectedIndex < 0 && ComboBox_Reports2Filter.Items.Count != 0) ComboBox_Reports2Filter.SelectedIndex = 0;
			// ComboBox_Reports3Filter gets no items in the designer, so this only applies if items
			// are added to it elsewhere.
			if (ComboBox_Reports3Filter.SelectedIndex < 0 && ComboBox_Reports3Filter.Items.Count != 0) ComboBox_Reports3Filter.SelectedIndex = 0;
			// When nothing is selected, every source entry is selected. The sales filter builds
			// its Source IN list from the selected indices, so this makes the first report include
			// all sources.
			if (ListBox_Reports3Source.SelectedIndex < 0) { for (int i=0; i< ListBox_Reports3Source.Items.Count;i++) { ListBox_Reports3Source.SetSelected(i,true); } }
			if (ComboBox_Reports3StatusFilter.SelectedIndex < 0 && ComboBox_Reports3StatusFilter.Items.Count != 0) ComboBox_Reports3StatusFilter.SelectedIndex = 0;
			if (ComboBox_Reports5Filter.SelectedIndex < 0 && ComboBox_Reports5Filter.Items.Count != 0) ComboBox_Reports5Filter.SelectedIndex = 0;

			// From here on, user changes trigger redraws.
			editing = false;
		}

		/// <summary>
		/// The series last built by calculate_data and passed to graph.Draw; each update replaces
		/// the whole array.
		/// </summary>
		public CustomControls.SmartGraph.GraphValue[] graph_data;
		/// <summary>
		/// Provides the report date range (options.reports) and the tax rate
		/// (options.general.tax_rate) that every builder reads; must be set before the first
		/// report.
		/// </summary>
		public Options options;
		/// <summary>
		/// Part numbers chosen in the part dialog. An empty array means no part restriction; the
		/// builders turn each entry into a quoted IN-list literal.
		/// </summary>
		public string[] reports_pns;

		/// <summary>
		/// When true, every event handler in this class returns at once.
		/// </summary>
		public bool editing;
		public AuctionManagerResources.Images resources;
		/// <summary>
		/// The database whose dataset tables (Sales, SaleParts, Stock, SaleSource, PurchaseOrders,
		/// PurchaseOrderParts) the builders query.
		/// </summary>
		public SqlDatabase.Database data;
		/// <summary>
		/// Progress callback taking a message and a percent. The builders call it through
		/// this.Invoke and skip it when it is null.
		/// </summary>
		public delegate void statusDelegate(string status, int progress);
		private delegate void eventDelegate(object sender, EventArgs e); // delegate used when invoking event for this control
		private System.Windows.Forms.CheckBox CheckBox_Reports3NewCustomers;
		/// <summary>
		/// The handler to replay when filter_timer fires, or null when no delayed redraw is
		/// pending; GraphSelectionChanged also uses its null state to decide whether to start the
		/// delay.
		/// </summary>
		private eventDelegate filterDelegate;
		private Timer filter_timer;
		/// <summary>
		/// Designer component container, released in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Rebuilds and draws the current report. The order matters: calculate_data must fill
		/// graph_data and set the titles before the graph type, trend line and Draw are applied.
		/// With show_status false the progress dialog is created but never shown, and null is
		/// passed so the builders skip progress updates.
		/// </summary>
		public void update_graph(bool show_status)
		{
			ProgressDialog dlg = null;
			dlg = new ProgressDialog();
			dlg.set_image(resources.image_blank);
			dlg.set_major("Calculating data...", 0);
			dlg.set_minor("", -1);

			if (show_status) dlg.Show();

			// dlg.set_major becomes the status callback. The builders call it through this.Invoke,
			// so it runs on the control's UI thread.
			if (show_status) calculate_data(new statusDelegate(dlg.set_major));
			else calculate_data(null);

			if (show_status)
			{
				// 95 percent: the builders report up to about 85 (or 100 for growth) while
				// collecting rows.
				dlg.set_major("Drawing report...", 95);
			}
			update_graph_type();
			update_trend_line();
			graph.Draw(graph_data);
			// Closes the dialog only if it was shown.
			if (show_status) dlg.Close();
		}

		/// <summary>
		/// Bars maps to StepGraph and "Dots and Lines" to SmoothGraph; if neither radio is checked,
		/// the graph keeps its current type.
		/// </summary>
		public void update_graph_type()
		{
			if (RadioButton_ReportsGraphType1.Checked) graph.GraphType = CustomControls.SmartGraph.SmartGraphType.StepGraph;
			else if (RadioButton_ReportsGraphType2.Checked) graph.GraphType = CustomControls.SmartGraph.SmartGraphType.SmoothGraph;
		}

		/// <summary>
		/// None hides the trend line. "Strait Line" sets order 1, and any other checked choice
		/// (Curve) sets order 2.
		/// </summary>
		public void update_trend_line()
		{
			if (RadioButton_ReportsTrendLine1.Checked) graph.ShowTrendline = false;
			else
			{
				graph.ShowTrendline = true;
				if (RadioButton_ReportsTrendLine2.Checked) graph.TrendlineOrder = 1;
				else graph.TrendlineOrder = 2;
			}
		}

		/// <summary>
		/// Returns the Sales rows that match every report filter. The filter is built in stages:
		/// selected part numbers give Stock IDs, those give SaleParts SaleIDs, and those give a
		/// Sales ID list; date, source, status and service-order clauses are then added with AND.
		/// data_type and graph_type are not read in this body. Example: parts {"A1", "B'2"} first
		/// give "(PartNumber IN ('A1', 'B''2'))".
		/// </summary>
		public DataRow[] get_sales_rows(int data_type, int graph_type)
		{
			string expression = null;
			string prefix = null;
			DataRow[] rows = null;
			// In new-customer mode the rows come from a join of Sales with a derived table that
			// also has CardID and Date, so the columns are qualified with "Sales."; the plain
			// dataset Select uses unqualified names.
			if (CheckBox_Reports3NewCustomers.Checked) prefix = "Sales."; else prefix = "";

			expression = "";
			if (reports_pns.Length != 0)
			{
				expression = "(PartNumber IN (";
				for (int i = 0; i < reports_pns.Length; i++)
				{
					if (i > 0) expression += ", ";
					// Doubling apostrophes keeps a part number such as B'2 as one string literal
					// in the filter; a null entry becomes an empty literal.
					expression += "'" + (reports_pns[i] ?? "").Replace("'", "''") + "'";
				}
				expression += "))";
				rows = data.databaseDataSet.Stock.Select(expression);
				// If no Stock row matches, or later no SaleParts row, the expression goes back to
				// empty and no part clause is added, so the report is not limited by part.
				if (rows.Length != 0)
				{
					expression = "(PartID IN (";
					for (int i = 0; i < rows.Length; i++)
					{
						if (i > 0) expression += ", ";
						// IDs are added without quotes because they compare against numeric ID
						// columns.
						expression += "" + rows[i]["ID"];
					}
					expression += "))";
					rows = data.databaseDataSet.SaleParts.Select(expression);
					if (rows.Length > 0)
					{
						expression = "(" + prefix + "ID IN (";
						for (int i = 0; i < rows.Length; i++)
						{
							if (i > 0) expression += ", ";
							expression += "" + rows[i]["SaleID"];
						}
						expression += "))";
					}
					else expression = "";
				}
				else expression = "";
			}

			// The AND joiner is added only when a part clause is present, so the expression never
			// starts with AND.
			if (expression.Length != 0) expression += " AND ";
			// Dropping the time of day makes the lower bound midnight at the start of the
			// from-day, and the bound is inclusive.
			DateTime date_from = new DateTime(options.reports.filter_date_from.Year, options.reports.filter_date_from.Month, options.reports.filter_date_from.Day);
			expression += "((" + prefix + "Date >= " + Utilities.Expression.DateTime(date_from) + ")";

			// The upper bound is midnight after the to-date and uses <, so sales at any time on
			// the last selected day are still included.
			DateTime date_to = new DateTime(options.reports.filter_date_to.AddDays(1).Year, options.reports.filter_date_to.AddDays(1).Month, options.reports.filter_date_to.AddDays(1).Day);
			expression += " AND (" + prefix + "Date < " + Utilities.Expression.DateTime(date_to) + "))";

			// The -1 seed keeps the IN list valid when no source is selected; in that case only
			// rows with Source -1 could match. Each selected list index is used directly as a
			// Source value, so the list order must follow the Source codes.
			expression += " AND (" + prefix + "Source IN (-1";
			System.Windows.Forms.ListBox.SelectedIndexCollection selected_items = ListBox_Reports3Source.SelectedIndices;
			for (int i = 0; i < selected_items.Count; i++)
			{
				expression += "," + selected_items[i];
			}
			expression += "))";

			// Cancelled sales and quotes are always excluded. Service orders are excluded too, and
			// a null IsServiceOrder counts as not a service order.
			expression = expression + " AND "
				+ "(" + prefix + "Status <> " + Sale.Status.Cancelled
				+ ") AND (" + prefix + "Status <> " + Sale.Status.Quote + ") AND (("
				+ prefix + "IsServiceOrder IS NULL) OR (" + prefix + "IsServiceOrder = 0))";

			// Index 0 ("All Sales") adds nothing. Index n keeps sales with Status >= n, so the
			// combo item order must match the numeric status order; for example, "Shipped" at
			// index 2 keeps status 2 and higher.
			if (ComboBox_Reports3StatusFilter.SelectedIndex > 0)
			{
				expression = expression + " AND "
					+ "(" + prefix + "Status >= " + ComboBox_Reports3StatusFilter.SelectedIndex + ")";
			}

			string query = null;
			DataRow[] res = null;
			// New-customer mode joins each sale with its customer's earliest sale date per CardID,
			// so only each customer's first sale (or sales sharing that date) survives before the
			// filter is applied.
			if (CheckBox_Reports3NewCustomers.Checked)
			{
				query = "SELECT * FROM [Sales] Sales INNER JOIN (SELECT CardID, MIN(Date) AS Date FROM [Sales] GROUP BY CardID) s2 " +
					"ON Sales.CardID = s2.CardID AND Sales.Date = s2.Date WHERE " + expression;

				// This path queries the database through ExecuteSelectQuery rather than the
				// in-memory dataset. Every '#' in the assembled text, including any produced by
				// the date formatting, is changed to a single quote before it runs.
				res = data.ExecuteSelectQuery(query.Replace('#', '\''));
			}
			else
			{
				// Without the new-customer option, the same expression filters the cached Sales
				// table directly.
				res = data.databaseDataSet.Sales.Select(expression);
			}

			return res;
		}

		/// <summary>
		/// Builds the sold-parts series. It joins Sales with SaleParts (limited to the selected
		/// parts when any are found), adds a Subtotal column, and joins Stock to get a
		/// PurchaseTotal column. It then filters the joined rows and sums them into weekly or
		/// monthly slots; a second pass turns sums into averages where needed, writes hover text,
		/// and updates Label_Reports5Total. It returns an empty array if the joins throw, and null
		/// when graph_type is 1.
		/// </summary>
		public CustomControls.SmartGraph.GraphValue[] get_sold_parts_graph_data(int data_type, int graph_type, statusDelegate status_updater)
		{
			CustomControls.SmartGraph.GraphValue[] graph_data = null;

			// 5 percent marks the part-selection stage; row processing then reports 5 to 85.
			if (status_updater != null) this.Invoke(status_updater, new object[2] { "Processing part selection...", 5 });

			// Turns a percentage into a multiplier, for example 15 becomes 1.15; dividing a
			// subtotal by it gives the amount excluding tax.
			double tax_rate = (100.0 + options.general.tax_rate) / 100.0;
			int i = 0;
			string expression = "";
			string part_expression = "";
			// part_expression stays empty when no parts are chosen or none are found in Stock, and
			// the join is then unrestricted.
			if (reports_pns.Length != 0)
			{
				expression = "(PartNumber IN (";
				for (i = 0; i < reports_pns.Length; i++)
				{
					if (i > 0) expression += ", ";
					expression += "'" + (reports_pns[i] ?? "").Replace("'", "''") + "'";
				}
				expression += "))";
				DataRow[] rows = data.databaseDataSet.Stock.Select(expression);
				if (rows.Length != 0)
				{
					part_expression = "(PartID IN (";
					for (i = 0; i < rows.Length; i++)
					{
						if (i > 0) part_expression += ", ";
						part_expression += "" + rows[i]["ID"];
					}
					part_expression += "))";
				}
			}

			DataTable res = null;
			// The lock covers the two joins and the computed columns, so other code that locks the
			// same dataset cannot change it mid-join.
			lock (data.databaseDataSet)
			{
				try
				{
					res = Utilities.Ddb.JoinTables(data.databaseDataSet.Sales, data.databaseDataSet.SaleParts, "ID", "SaleID", part_expression);
					DataColumn col = new DataColumn();
					col.ColumnName = "Subtotal";
					col.DataType = typeof(decimal);
					// Subtotal is price × quantity × (1 − discount/100), with a null discount
					// treated as 0; for example price 20, quantity 3 and discount 10 give 54.
					col.Expression = "[SaleParts.Price]*[SaleParts.Quantity]*(1-CONVERT(ISNULL([SaleParts.Discount], 0), System.Double)/100.0)";
					res.Columns.Add(col);
					// The first join result is named "Left", and the expressions after the second
					// join refer to its columns with a Left. prefix (Left.Sales.Date,
					// Left.SaleParts.Quantity, Left.Subtotal).
					res.TableName = "Left";

					res = Utilities.Ddb.JoinTables(data.databaseDataSet.Stock, res, "ID", "SaleParts.PartID");
					col = new DataColumn();
					col.ColumnName = "PurchaseTotal";
					col.DataType = typeof(decimal);
					// PurchaseTotal is the stock item's average purchase price × quantity sold. It
					// is null when AveragePurchasePrice is null, which the profit branches test
					// for.
					col.Expression = "[Stock.AveragePurchasePrice]*[Left.SaleParts.Quantity]";
					res.Columns.Add(col);
				}
				catch (Exception)
				{
					// Any failure in the joins produces an empty series rather than an exception
					// reaching the event handler.
					return new CustomControls.SmartGraph.GraphValue[0];
				}
			}

			// Resizing the null local makes an empty array; the branches below resize it again to
			// the slot count.
			Array.Resize<CustomControls.SmartGraph.GraphValue>(ref graph_data, 0);

			// total counts parts (or quantities) for the summary label, and total_dollars adds up
			// the excluding-tax money for turnover and profit.
			int total = 0;
			decimal total_dollars = 0;

			if (graph_type == 1)
			{
				return null;
			}
			else
			{
				// Select all sales and add up the quantity
				int graph_length = 20;
				string conditions = null;
				int[] sales_quantities = null;

				DataRow[] rws = null;
				string info_text = null;

				if (graph_type == (int)SoldPartsTimelineType.Weekly)
				{
					// One slot per week, plus one, so both the first and the last week get a slot.
					graph_length = Utilities.Time.DiffWeeks(options.reports.filter_date_from, options.reports.filter_date_to) + 1;
					Array.Resize<CustomControls.SmartGraph.GraphValue>(ref graph_data, graph_length);
					// The first slot starts at the beginning of the from-date's week, found by
					// subtracting DayOfWeek days; each later slot starts 7 days after the one
					// before.
					DateTime first_period_start = options.reports.filter_date_from.Date.AddDays(-Utilities.Time.DayOfWeek(options.reports.filter_date_from));
					DateTime current_time = first_period_start;
					Array.Resize<int>(ref sales_quantities, graph_length);
					for (i = 0; i < graph_length; i++)
					{
						graph_data[i] = new CustomControls.SmartGraph.GraphValue();
						graph_data[i].Label = current_time.Day + " " + Utilities.Time.MonthString(current_time);
						graph_data[i].Date = current_time;
						// InvalidValue marks a slot with no rows. The first row that lands in a
						// slot resets it to 0 before adding, so empty weeks stay marked instead of
						// showing 0.
						graph_data[i].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;

						current_time = current_time.AddDays(7);
					}

					DateTime date_from = options.reports.filter_date_from;
					date_from = new DateTime(date_from.Year, date_from.Month, date_from.Day);
					// These date bounds work like get_sales_rows: inclusive from midnight of the
					// from-day, up to midnight after the to-date (here with <=).
					conditions = "((Left.Sales.Date >= " + Utilities.Expression.DateTime(date_from) + ")";
					DateTime date_to = options.reports.filter_date_to.AddDays(1);
					date_to = new DateTime(date_to.Year, date_to.Month, date_to.Day);
					conditions += " AND (Left.Sales.Date <= " + Utilities.Expression.DateTime(date_to) + "))";

					// The source is matched by the combo's text against SaleSource labels; "All
					// Sales" adds a clause only if a source carries that label.
					DataRow[] sources = data.databaseDataSet.SaleSource.Select("Label = '" + ComboBox_Reports5Filter.Text + "'");
					if (sources.Length != 0) conditions += " AND (Left.Sales.Source = " + sources[0]["ID"] + ")";

					conditions += " AND (Left.Sales.Status <> " + Sale.Status.Cancelled + ") AND (Left.Sales.Status <> " + Sale.Status.Quote + ") AND ((Left.Sales.IsServiceOrder IS NULL) OR (Left.Sales.IsServiceOrder = 0))";
					// For average profit, only rows whose stock item has a purchase price are
					// kept, so unpriced parts do not lower the average.
					if (data_type == (int)SoldPartsGraphType.AverageProfit) conditions += " AND (Stock.AveragePurchasePrice IS NOT NULL)";

					rws = res.Select(conditions);
					for (i = 0; i < rws.Length; i++)
					{
						// Row i of n maps to 5 to 85 percent; for example row 50 of 200 reports
						// 25.
						if (status_updater != null) this.Invoke(status_updater, new object[2] { "Getting data...", i * 80 / rws.Length + 5 });
						// The slot index is the number of weeks between the first slot start and
						// the sale date.
						int graph_index = Utilities.Time.DiffWeeks(first_period_start, (DateTime)rws[i]["Left.Sales.Date"]);
						if (graph_data[graph_index].Value == CustomControls.SmartGraph.GraphValue.InvalidValue)
							graph_data[graph_index].Value = 0.0;

						if (data_type == (int)SoldPartsGraphType.Count)
						{
							// Count mode adds quantities directly, and the slot value is the final
							// count.
							graph_data[graph_index].Value += (int)rws[i]["Left.SaleParts.Quantity"];
							total += (int)rws[i]["Left.SaleParts.Quantity"];
						}
						else if (data_type == (int)SoldPartsGraphType.AveragePrice)
						{
							// Average price adds the excluding-tax subtotal here and the quantity
							// separately; the second pass divides the two.
							graph_data[graph_index].Value += (double)(decimal)rws[i]["Left.Subtotal"] / tax_rate;
							sales_quantities[graph_index] += (int)rws[i]["Left.SaleParts.Quantity"];
						}
						else if (data_type == (int)SoldPartsGraphType.AverageProfit || data_type == (int)SoldPartsGraphType.TotalProfit)
						{
							// Rows with no PurchaseTotal are skipped completely, so they add
							// neither profit nor quantity.
							if (rws[i]["PurchaseTotal"] != DBNull.Value)
							{
								double sales_subtotal = (double)(decimal)rws[i]["Left.Subtotal"];
								double purchase_cost = (double)(decimal)rws[i]["PurchaseTotal"];
								// Profit per row is the subtotal without tax minus the purchase
								// cost; for example a subtotal of 115 at rate 1.15 with a cost of
								// 60 gives 40.
								graph_data[graph_index].Value += (sales_subtotal / tax_rate) - purchase_cost;
								sales_quantities[graph_index] += (int)rws[i]["Left.SaleParts.Quantity"];
							}
						}
						else if (data_type == (int)SoldPartsGraphType.TotalValue)
						{
							// Turnover adds the excluding-tax subtotal, and total counts the
							// quantities for the label.
							graph_data[graph_index].Value += (double)(decimal)rws[i]["Left.Subtotal"] / tax_rate;
							total += (int)rws[i]["Left.SaleParts.Quantity"];
						}
					}

					info_text = "";
					// Second pass over every slot. The average modes divide their sums by
					// quantity; count, turnover and total profit keep the sums. Each branch
					// rebuilds info_text, which then gets the date-range suffix.
					for (int j = 0; j < graph_data.Length; j++)
					{
						if (data_type == (int)SoldPartsGraphType.Count)
						{
							info_text = "There were a total of " + graph_data[j].Value + " parts sold ";
						}
						else if (data_type == (int)SoldPartsGraphType.AveragePrice)
						{
							// In average modes the part total comes from the slot quantities here,
							// not from the row loop.
							total += sales_quantities[j];
							if (sales_quantities[j] > 0)
							{
								// Average price
								graph_data[j].Value = graph_data[j].Value / sales_quantities[j];
								// The including-tax figure is the excluding-tax average times
								// tax_rate, narrowed to float first.
								decimal dollars_ex = (decimal)graph_data[j].Value;
								decimal dollars_in = (decimal)((float)graph_data[j].Value * tax_rate);
								info_text = "The average sale price was " + Utilities.Strings.Decimal2DollarString(dollars_ex) + " (" + Utilities.Strings.Decimal2DollarString(dollars_in) + " incl GST) ";
							}
							else
							{
								graph_data[j].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;
							}
						}
						else if (data_type == (int)SoldPartsGraphType.AverageProfit)
						{
							total += sales_quantities[j];
							// In weekly mode the average profit is computed only when the summed
							// profit is positive; for example 40 over 4 parts gives 10. Other
							// slots become InvalidValue.
							if (graph_data[j].Value > 0.0)
							{
								// Average profit
								graph_data[j].Value = graph_data[j].Value / sales_quantities[j];
								decimal dollars = (decimal)graph_data[j].Value;
								info_text = "The average profit was " + Utilities.Strings.Decimal2DollarString(dollars) + " ";
							}
							else
							{
								graph_data[j].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;
							}
						}
						else if (data_type == (int)SoldPartsGraphType.TotalValue)
						{
							// Empty (invalid) slots are left out of the turnover total.
							if (graph_data[j].Value != CustomControls.SmartGraph.GraphValue.InvalidValue) total_dollars += (decimal)graph_data[j].Value;
							decimal dollars_in = (decimal)((float)graph_data[j].Value * tax_rate);
							decimal dollars_ex = (decimal)graph_data[j].Value;
							info_text = "The turnover was " + Utilities.Strings.Decimal2DollarString(dollars_ex) + " (" + Utilities.Strings.Decimal2DollarString(dollars_in) + " incl GST) ";
						}
						else if (data_type == (int)SoldPartsGraphType.TotalProfit)
						{
							total += sales_quantities[j];
							if (graph_data[j].Value != CustomControls.SmartGraph.GraphValue.InvalidValue) total_dollars += (decimal)graph_data[j].Value;
							decimal profit = (decimal)graph_data[j].Value;
							info_text = "The profit was " + Utilities.Strings.Decimal2DollarString(profit) + " ";
						}

						// The hover range runs from the week start to 6 days later, clamped to the
						// filter dates so the first and last weeks show only the selected days.
						DateTime current_date = graph_data[j].Date;
						info_text += "in the period ";
						if (DateTime.Compare(current_date, options.reports.filter_date_from) < 0)  current_date = options.reports.filter_date_from;
						info_text += current_date.ToShortDateString() + " to ";
						current_date = graph_data[j].Date.AddDays(6);
						if (DateTime.Compare(current_date, options.reports.filter_date_to) > 0) current_date = options.reports.filter_date_to;
						info_text += current_date.ToShortDateString() + "." + Environment.NewLine + "Click to view these parts.";

						graph_data[j].InfoText = info_text;
					}

				}
				else if (graph_type == (int)SoldPartsTimelineType.Monthly)
				{
					// One slot per calendar month from the from-month to the to-month, inclusive.
					graph_length = Utilities.Time.DiffMonths(options.reports.filter_date_from, options.reports.filter_date_to) + 1;
					Array.Resize<CustomControls.SmartGraph.GraphValue>(ref graph_data, graph_length);
					// Monthly slots start on the 1st of the from-date's month, even when the
					// filter starts mid-month.
					DateTime first_period_start = new DateTime(options.reports.filter_date_from.Year, options.reports.filter_date_from.Month, 1);
					DateTime current_time = first_period_start;
					Array.Resize<int>(ref sales_quantities, graph_length);
					for (i = 0; i < graph_length; i++)
					{
						graph_data[i] = new CustomControls.SmartGraph.GraphValue();
						// Label is the month name plus a two-digit year.
						graph_data[i].Label = Utilities.Time.MonthString(current_time) + " " + String.Format("{0:yy}", current_time);
						graph_data[i].Date = current_time;
						graph_data[i].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;

						current_time = current_time.AddMonths(1);
					}

					DateTime date_from = options.reports.filter_date_from;
					date_from = new DateTime(date_from.Year, date_from.Month, date_from.Day);
					conditions = "((Left.Sales.Date >= " + Utilities.Expression.DateTime(date_from) + ")";
					DateTime date_to = options.reports.filter_date_to.AddDays(1);
					date_to = new DateTime(date_to.Year, date_to.Month, date_to.Day);
					conditions += " AND (Left.Sales.Date <= " + Utilities.Expression.DateTime(date_to) + "))";

					DataRow[] sources = data.databaseDataSet.SaleSource.Select("Label = '" + ComboBox_Reports5Filter.Text + "'");
					if (sources.Length != 0) conditions += " AND (Left.Sales.Source = " + sources[0]["ID"] + ")";

					conditions += " AND (Left.Sales.Status <> " + Sale.Status.Cancelled + ") AND (Left.Sales.Status <> " + Sale.Status.Quote + ") AND ((Left.Sales.IsServiceOrder IS NULL) OR (Left.Sales.IsServiceOrder = 0))";
					if (data_type == (int)SoldPartsGraphType.AverageProfit) conditions += " AND (Stock.AveragePurchasePrice IS NOT NULL)";

					rws = res.Select(conditions);
					for (i = 0; i < rws.Length; i++)
					{
						if (status_updater != null) this.Invoke(status_updater, new object[2] { "Getting data...", i * 80 / rws.Length + 5 });
						// The slot index is the month difference from the first month start to the
						// sale date.
						int graph_index = Utilities.Time.DiffMonths(first_period_start, (DateTime)rws[i]["Left.Sales.Date"]);
						if (graph_data[graph_index].Value == CustomControls.SmartGraph.GraphValue.InvalidValue)
							graph_data[graph_index].Value = 0.0;

						if (data_type == (int)SoldPartsGraphType.Count)
						{
							graph_data[graph_index].Value += (int)rws[i]["Left.SaleParts.Quantity"];
							total += (int)rws[i]["Left.SaleParts.Quantity"];
						}
						else if (data_type == (int)SoldPartsGraphType.AveragePrice)
						{
							graph_data[graph_index].Value += (double)(decimal)rws[i]["Left.Subtotal"] / tax_rate;
							sales_quantities[graph_index] += (int)rws[i]["Left.SaleParts.Quantity"];
						}
						else if (data_type == (int)SoldPartsGraphType.AverageProfit || data_type == (int)SoldPartsGraphType.TotalProfit)
						{
							if (rws[i]["PurchaseTotal"] != DBNull.Value)
							{
								double sales_subtotal = (double)(decimal)rws[i]["Left.Subtotal"];
								double purchase_cost = (double)(decimal)rws[i]["PurchaseTotal"];
								graph_data[graph_index].Value += (sales_subtotal / tax_rate) - purchase_cost;
								sales_quantities[graph_index] += (int)rws[i]["Left.SaleParts.Quantity"];
							}
						}
						else if (data_type == (int)SoldPartsGraphType.TotalValue)
						{
							graph_data[graph_index].Value += (double)(decimal)rws[i]["Left.Subtotal"] / tax_rate;
							total += (int)rws[i]["Left.SaleParts.Quantity"];
						}
					}

					info_text = "";
					for (int j = 0; j < graph_data.Length; j++)
					{
						if (data_type == (int)SoldPartsGraphType.Count)
						{
							info_text = "There were a total of " + graph_data[j].Value + " parts sold ";
						}
						else if (data_type == (int)SoldPartsGraphType.AveragePrice)
						{
							total += sales_quantities[j];
							if (sales_quantities[j] > 0)
							{
								// Average price
								graph_data[j].Value = graph_data[j].Value / sales_quantities[j];
								decimal dollars_ex = (decimal)graph_data[j].Value;
								decimal dollars_in = (decimal)((float)graph_data[j].Value * tax_rate);
								info_text = "The average sale price was " + Utilities.Strings.Decimal2DollarString(dollars_ex) + " (" + Utilities.Strings.Decimal2DollarString(dollars_in) + " incl GST) ";
							}
							else
							{
								graph_data[j].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;
							}
						}
						else if (data_type == (int)SoldPartsGraphType.AverageProfit)
						{
							total += sales_quantities[j];
							// In monthly mode the average profit is computed for every slot with a
							// positive quantity, including slots where the profit is negative.
							if (sales_quantities[j] > 0)
							{
								// Average profit (excl. GST)
								graph_data[j].Value = graph_data[j].Value / sales_quantities[j];
								decimal dollars = (decimal)graph_data[j].Value;
								info_text = "The average profit was " + Utilities.Strings.Decimal2DollarString(dollars) + " ";
							}
							else
							{
								graph_data[j].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;
							}
						}
						else if (data_type == (int)SoldPartsGraphType.TotalValue)
						{
							if (graph_data[j].Value != CustomControls.SmartGraph.GraphValue.InvalidValue) total_dollars += (decimal)graph_data[j].Value;
							decimal dollars_in = (decimal)((float)graph_data[j].Value * tax_rate);
							decimal dollars_ex = (decimal)graph_data[j].Value;
							info_text = "The turnover was " + Utilities.Strings.Decimal2DollarString(dollars_ex) + " (" + Utilities.Strings.Decimal2DollarString(dollars_in) + " incl GST) ";
						}
						else if (data_type == (int)SoldPartsGraphType.TotalProfit)
						{
							total += sales_quantities[j];
							if (graph_data[j].Value != CustomControls.SmartGraph.GraphValue.InvalidValue) total_dollars += (decimal)graph_data[j].Value;
							decimal profit = (decimal)graph_data[j].Value;
							info_text = "The profit was " + Utilities.Strings.Decimal2DollarString(profit) + " ";
						}

						DateTime current_date = graph_data[j].Date;
						// When the whole month lies inside the filter, the text names the month;
						// otherwise it shows the clamped date range.
						if (DateTime.Compare(current_date, options.reports.filter_date_from) >= 0 && DateTime.Compare(current_date.AddMonths(1).AddDays(-1), options.reports.filter_date_to) <= 0)
						{
							// Current month, in full
							info_text = info_text + "during " + Utilities.Time.MonthString(current_date, false) + " " + String.Format("{0:yyyy}", current_date) + ".";
						}
						else
						{
							info_text = info_text + "in the period ";
							if (DateTime.Compare(current_date, options.reports.filter_date_from) < 0) 
								current_date = options.reports.filter_date_from;
							info_text = info_text + current_date.ToShortDateString() + " to ";
							current_date = graph_data[j].Date.AddMonths(1).AddDays(-1);
							if (DateTime.Compare(current_date, options.reports.filter_date_to) > 0)
								current_date = options.reports.filter_date_to;
							info_text = info_text + current_date.ToShortDateString() + ".";
						}
						info_text = info_text + Environment.NewLine + "Click to view these parts.";

						graph_data[j].InfoText = info_text;
					}

				}

				// Label_Reports5Total is rewritten on every call, including calls made from the
				// purchases stock-count report.
				Label_Reports5Total.Text = total + " parts are included";
				if (data_type == (int)SoldPartsGraphType.TotalValue)
				{
					// total_dollars goes through float before formatting.
					decimal turnover = (decimal)(float)total_dollars;
					Label_Reports5Total.Text += " (A total of " + Utilities.Strings.Decimal2DollarString(turnover, 0) + " + GST)";
				}
				else if (data_type == (int)SoldPartsGraphType.TotalProfit)
				{
					decimal profit = (decimal)(float)total_dollars;
					Label_Reports5Total.Text += " (A profit of " + Utilities.Strings.Decimal2DollarString(profit, 0) + " + GST)";
				}
				Label_Reports5Total.Text += ".";

				return graph_data;
			}
		}

		/// <summary>
		/// Builds month-over-month growth from the monthly sales series. Output slot i compares
		/// month i+1 with the most recent valid earlier month, so the result has one fewer slot.
		/// Example: monthly values 100, invalid, 130 give growth slot 0 invalid and slot 1 equal to
		/// 30, measured against 100.
		/// </summary>
		public CustomControls.SmartGraph.GraphValue[] get_growth_graph_data(int data_type, statusDelegate status_updater)
		{
			CustomControls.SmartGraph.GraphValue[] sales_values = null;
			CustomControls.SmartGraph.GraphValue[] growth_values = null;

			// Multiplier that turns a ratio into a percent.
			int absolute_percentage = 100;
			string info = null;

			// Generate the sales graph
			sales_values = get_sales_graph_data(data_type, (int)SalesGraphType.Monthly, status_updater);

			// Get the growth
			Array.Resize<CustomControls.SmartGraph.GraphValue>(ref growth_values, sales_values.Length - 1);

			double previous_value = 0;
			for (int i = 0; i < growth_values.Length; i++)
			{
				// previous_value keeps the last valid month, so a gap does not reset the baseline
				// to 0.
				if (sales_values[i].Value != CustomControls.SmartGraph.GraphValue.InvalidValue) previous_value = sales_values[i].Value;
				// Growth reports 95 to 100 percent, after the sales builder's own progress.
				if (status_updater != null) this.Invoke(status_updater, new object[2] { "Getting data...", i * 5 / growth_values.Length + 95 });

				growth_values[i] = new CustomControls.SmartGraph.GraphValue();
				growth_values[i].Label = sales_values[i + 1].Label;
				growth_values[i].Date = sales_values[i + 1].Date;
				// An invalid target month stays invalid instead of showing a negative change.
				if (sales_values[i+1].Value != CustomControls.SmartGraph.GraphValue.InvalidValue) growth_values[i].Value = sales_values[i + 1].Value - previous_value;
				else growth_values[i].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;

				info = "Sales ";

				DateTime current_date = growth_values[i].Date;
				if (DateTime.Compare(current_date, options.reports.filter_date_from) >= 0 && DateTime.Compare(current_date.AddMonths(1).AddDays(-1), options.reports.filter_date_to) <= 0)
				{
					// Current month, in full
					info = info + "during " + Utilities.Time.MonthString(current_date, false) + " " + String.Format("{0:yyyy}", current_date);
				}
				else
				{
					info = info + "in the period ";
					if (DateTime.Compare(current_date, options.reports.filter_date_from) < 0) current_date = options.reports.filter_date_from;
					info = info + current_date.ToShortDateString() + " to ";
					current_date = growth_values[i].Date.AddMonths(1).AddDays(-1);
					if (DateTime.Compare(current_date, options.reports.filter_date_to) > 0) current_date = options.reports.filter_date_to;
					info = info + current_date.ToShortDateString();
				}
				info = info + " were ";
				if (growth_values[i].Value > 0)
				{
					decimal dollars = (decimal)growth_values[i].Value;
					info += Utilities.Strings.Decimal2DollarString(dollars) + " up from";
				}
				else if (growth_values[i].Value < 0)
				{
					decimal dollars = (decimal)growth_values[i].Value;
					decimal dollars_down = 0 - dollars;
					info += Utilities.Strings.Decimal2DollarString(dollars_down) + " down from";
				}
				else
				{
					info += "the same as";
				}
				info += " the previous month ";

				// The percentage is added only when the baseline is non-zero, to avoid division by
				// zero; no change adds no percentage.
				if (previous_value != 0)
				{
					if (growth_values[i].Value > 0)
					{
						decimal percentage = (decimal)absolute_percentage;
						// Increase percent = (current / previous − 1) × 100; for example 130
						// against 100 gives 30.
						decimal percentage_amount = (decimal)(sales_values[i + 1].Value / previous_value - 1d) * percentage;
						info += "(a " + Utilities.Strings.Decimal2DollarString(percentage_amount, 0, "") + "% increase)";
					}
					else if (growth_values[i].Value < 0)
					{
						decimal percentage = (decimal)absolute_percentage;
						// A decrease is shown as a positive percent; for example 70 against 100
						// gives 30.
						decimal percentage_amount = (decimal)(1d - sales_values[i + 1].Value / previous_value) * percentage;
						info += "(a " + Utilities.Strings.Decimal2DollarString(percentage_amount, 0, "") + "% decrease)";
					}
				}

				info += ".";
				info = info + Environment.NewLine + "Click to view these sales.";
				growth_values[i].InfoText = info;
			}

			return growth_values;
		}

		/// <summary>
		/// Builds the monthly purchases series. It joins PurchaseOrders with PurchaseOrderParts
		/// (limited to the selected parts), adds a Cost column, keeps received or complete orders
		/// in the date range, and sums received quantities or costs per month. In stock-count mode
		/// it rebuilds month-end stock levels by working backward from the current stock using
		/// monthly sold and received counts.
		/// </summary>
		public CustomControls.SmartGraph.GraphValue[] get_purchases_graph_data(int data_type, statusDelegate status_updater)
		{
			CustomControls.SmartGraph.GraphValue[] graph_data = null;

			// 5 percent marks the part-selection stage; rows then report 5 to 85.
			if (status_updater != null) this.Invoke(status_updater, new object[2] { "Processing part selection...", 5 });

			String conditions = null;

			int[] purchase_quantities = null;

			DataRow[] rws = null;
			string info_text = null;

			int total = 0;
			decimal total_dollars = 0;

			int i = 0;

			int graph_length = 20;

			double tax_rate = (100.0 + options.general.tax_rate) / 100.0;

			// expression_parts selects Stock rows by part number for the stock total;
			// expression_items limits the join to those stock IDs.
			String expression_parts = "", expression_items = "";
			int stock_items = 0;
			if (reports_pns.Length > 0)
			{
				expression_parts = "(PartNumber IN (";
				for (i = 0; i < reports_pns.Length; i++)
				{
					if (i > 0) expression_parts += ", ";
					expression_parts += "'" + (reports_pns[i] ?? "").Replace("'", "''") + "'";
				}
				expression_parts += "))";
				DataRow[] rows = data.databaseDataSet.Stock.Select(expression_parts);
				if (rows.Length != 0)
				{
					// The -1 seed is followed by a comma, and later IDs get ", ", giving for
					// example "(PartID IN (-1,5, 6))".
					expression_items = "(PartID IN (-1,";
					for (i = 0; i < rows.Length; i++)
					{
						if (i > 0) expression_items += ", ";
						expression_items += "" + rows[i]["ID"];
					}
					expression_items += "))";
				}
				// Get the current stock on hand
				if (data_type == (int)PurchasesGraphType.StockCount)
					stock_items = Utilities.Ddb.ComputeInt(data.databaseDataSet.Stock, "SUM(Count)", expression_parts);
			}
			else
			{
				// With no part filter, the current stock is the sum of Count over all Stock rows.
				stock_items = Utilities.Ddb.ComputeInt(data.databaseDataSet.Stock, "SUM(Count)", "");
			}

			DataTable res = null;
			lock (data.databaseDataSet)
			{
				try
				{
					res = Utilities.Ddb.JoinTables(data.databaseDataSet.PurchaseOrders, data.databaseDataSet.PurchaseOrderParts, "ID", "PurchaseOrderID", expression_items);
					DataColumn col = new DataColumn();
					col.ColumnName = "Cost";
					col.DataType = typeof(decimal);
					// Cost scales the line price by the order's Total/Subtotal ratio and divides
					// by ExchangeRate; for example price 10, total 110, subtotal 100 and rate 2
					// give 5.5.
					col.Expression = "[PurchaseOrderParts.Price]*[PurchaseOrders.Total]/([PurchaseOrders.Subtotal]*[PurchaseOrders.ExchangeRate])";
					res.Columns.Add(col);
					res.TableName = "Results";
				}
				catch (Exception)
				{
					return new CustomControls.SmartGraph.GraphValue[0];
				}
			}

			Array.Resize<CustomControls.SmartGraph.GraphValue>(ref graph_data, 0);
			// One slot per calendar month, plus one, so both end months are included.
			graph_length = Utilities.Time.DiffMonths(options.reports.filter_date_from, options.reports.filter_date_to) + 1;
			Array.Resize<CustomControls.SmartGraph.GraphValue>(ref graph_data, graph_length);
			DateTime first_period_start = new DateTime(options.reports.filter_date_from.Year, options.reports.filter_date_from.Month, 1);
			DateTime current_time = first_period_start;
			Array.Resize<int>(ref purchase_quantities, graph_length);
			for (i = 0; i < graph_length; i++)
			{
				graph_data[i] = new CustomControls.SmartGraph.GraphValue();
				graph_data[i].Label = Utilities.Time.MonthString(current_time) + " " + String.Format("{0:yy}", current_time);
				graph_data[i].Date = current_time;
				graph_data[i].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;

				current_time = current_time.AddMonths(1);
			}

			DateTime date_from = options.reports.filter_date_from;
			date_from = new DateTime(date_from.Year, date_from.Month, date_from.Day);
			conditions = "((PurchaseOrders.Date >= " + Utilities.Expression.DateTime(date_from) + ")";
			DateTime date_to = options.reports.filter_date_to.AddDays(1);
			date_to = new DateTime(date_to.Year, date_to.Month, date_to.Day);
			conditions += " AND (PurchaseOrders.Date <= " + Utilities.Expression.DateTime(date_to) + "))";

			// Only orders in ItemsReceived or Complete status count.
			conditions += " AND ((PurchaseOrders.Status = " + PurchaseOrder.Status.ItemsReceived + ") OR (PurchaseOrders.Status = " + PurchaseOrder.Status.Complete +  "))";

			rws = res.Select(conditions);
			for (i = 0; i < rws.Length; i++)
			{
				if (status_updater != null) this.Invoke(status_updater, new object[2] { "Getting data...", i * 80 / rws.Length + 5 });
				// The slot index is the month difference from the first month start to the order
				// date.
				int graph_index = Utilities.Time.DiffMonths(first_period_start, (DateTime)rws[i]["PurchaseOrders.Date"]);
				if (graph_data[graph_index].Value == CustomControls.SmartGraph.GraphValue.InvalidValue)
					graph_data[graph_index].Value = 0.0;

				if (data_type == (int)PurchasesGraphType.SalesCount)
				{
					// Quantities use ReceivedQuantity, not the ordered quantity.
					graph_data[graph_index].Value += Utilities.Ddb.GetIntValue(rws[i], "PurchaseOrderParts.ReceivedQuantity");
				}
				else if (data_type == (int)PurchasesGraphType.PurchaseCost)
				{
					decimal price = Utilities.Ddb.GetDecimalValue(rws[i], "Cost");
					graph_data[graph_index].Value += (double)price * (double)Utilities.Ddb.GetIntValue(rws[i], "PurchaseOrderParts.ReceivedQuantity");
					// Total spending is added in decimal next to the double slot value, so the
					// label avoids double rounding.
					total_dollars += (decimal)Utilities.Ddb.GetIntValue(rws[i], "PurchaseOrderParts.ReceivedQuantity") * Utilities.Ddb.GetDecimalValue(rws[i], "Cost");
				}
				else if (data_type == (int)PurchasesGraphType.AveragePrice)
				{
					decimal price = Utilities.Ddb.GetDecimalValue(rws[i], "Cost");
					graph_data[graph_index].Value += (double)price * (double)Utilities.Ddb.GetIntValue(rws[i], "PurchaseOrderParts.ReceivedQuantity");
					purchase_quantities[graph_index] += Utilities.Ddb.GetIntValue(rws[i], "PurchaseOrderParts.ReceivedQuantity");
				}
				else if (data_type == (int)PurchasesGraphType.StockCount)
				{
					graph_data[graph_index].Value += Utilities.Ddb.GetIntValue(rws[i], "PurchaseOrderParts.ReceivedQuantity");
				}
				// total adds received quantities for every data type, for the summary label.
				total += Utilities.Ddb.GetIntValue(rws[i], "PurchaseOrderParts.ReceivedQuantity");
			}

			if (data_type == (int)PurchasesGraphType.StockCount)
			{
				// The sold-parts builder uses the same reports_pns and date range and also
				// produces one slot per month from the same start, so its slots line up index for
				// index with graph_data. This call also rewrites Label_Reports5Total.
				CustomControls.SmartGraph.GraphValue[] sold_data = get_sold_parts_graph_data((int)SoldPartsGraphType.Count, (int)SoldPartsTimelineType.Monthly, status_updater);
				// Received quantity of the last month, saved before that slot is overwritten with
				// the current stock.
				int initial_count = ((graph_data[graph_data.Length - 1].Value == CustomControls.SmartGraph.GraphValue.InvalidValue) ? 0 : (int)graph_data[graph_data.Length - 1].Value);
				// Currently we have a count of stock received in each month. What we want to know is the count by 
				// date (in this case by month). The count in the last month is the current stock, with offsets based
				// on what has been sold and what has been added in previous months.
				graph_data[graph_data.Length - 1].Value = stock_items;
				// Backward recurrence: stock at the end of month i−1 equals stock at the end of
				// month i, plus parts sold in month i, minus parts received in month i. For
				// example, end stock 50 with 10 sold and 20 received gives 40.
				for (i = graph_data.Length - 1; i > 0; i--)
				{
					// Month i−1's received count is saved before the slot is replaced, for use in
					// the next step.
					int new_initial_count = ((graph_data[i - 1].Value == CustomControls.SmartGraph.GraphValue.InvalidValue) ? 0 : (int)graph_data[i - 1].Value);
					double sold_count = ((sold_data[i].Value == CustomControls.SmartGraph.GraphValue.InvalidValue) ? 0 : sold_data[i].Value);
					graph_data[i - 1].Value = (int)graph_data[i].Value + (int)sold_count - initial_count;
					initial_count = new_initial_count;
				}
			}

			info_text = "";
			for (int j = 0; j < graph_data.Length; j++)
			{
				if (data_type == (int)PurchasesGraphType.SalesCount)
				{
					info_text = "There were a total of " + graph_data[j].Value + " parts purchased ";
				}
				else if (data_type == (int)PurchasesGraphType.PurchaseCost)
				{
					decimal dollars = (decimal)graph_data[j].Value;
					info_text = "There was a total of " + Utilities.Strings.Decimal2DollarString(dollars) + " was spent on parts ";
				}
				else if (data_type == (int)PurchasesGraphType.AveragePrice)
				{
					// Months with no received quantity become InvalidValue instead of causing a
					// division by zero.
					if (purchase_quantities[j] > 0)
					{
						graph_data[j].Value = graph_data[j].Value / purchase_quantities[j];
						decimal dollars = (decimal)graph_data[j].Value;
						info_text = "The average purchase price was " + Utilities.Strings.Decimal2DollarString(dollars) + " ";
					}
					else
					{
						graph_data[j].Value = CustomControls.SmartGraph.GraphValue.InvalidValue;
					}
				}
				else if (data_type == (int)PurchasesGraphType.StockCount)
				{
					info_text = "The stock on hand was " + graph_data[j].Value + " ";
				}

				DateTime current_date = graph_data[j].Date;
				if (DateTime.Compare(current_date, options.reports.filter_date_from) >= 0 && DateTime.Compare(current_date.AddMonths(1).AddDays(-1), options.reports.filter_date_to) <= 0)
				{
					// Current month, in full
					info_text = info_text + "during " + Utilities.Time.MonthString(current_date, false) + " " + String.Format("{0:yyyy}", current_date) + ".";
				}
				else
				{
					info_text = info_text + "in the period ";
					if (DateTime.Compare(current_date, options.reports.filter_date_from) < 0) 
						current_date = options.reports.filter_date_from;
					info_text = info_text + current_date.ToShortDateString() + " to ";
					current_date = graph_data[j].Date.AddMonths(1).AddDays(-1);
					if (DateTime.Compare(current_date, options.reports.filter_date_to) > 0)
						current_date = options.reports.filter_date_to;
					info_text = info_text + current_date.ToShortDateString() + ".";
				}
				info_text = info_text + Environment.NewLine + "Click to view these purchases.";

				graph_data[j].InfoText = info_text;
			}

			// The stock-count mode does not update Label_Reports6Total.
			if (data_type == (int)PurchasesGraphType.SalesCount || data_type == (int)PurchasesGraphType.AveragePrice)
				Label_Reports6Total.Text = "A total of " + total + " items are included.";
			else if (data_type == (int)PurchasesGraphType.PurchaseCost)
			{
				Label_Reports6Total.Text = "A total of " + Utilities.Strings.Decimal2DollarString(total_dollars, 0) + " was spent.";
			}

			return graph_data;
		}

		/// <summary>
		/// Picks the report from the selected tab. It sets the graph titles, axis titles and "$"
		/// symbol, turns the checked radios into a data type and a time-bucket type, and stores the
		/// builder's result in graph_data. In each radio chain the last else acts as the fallback.
		/// </summary>
		public void calculate_data(statusDelegate status_updater)
		{
			if (tabControlReportOptions.SelectedTab == tabPageReportScheduledAuctions)
			{
				graph.Title = "Scheduled Auctions";
				graph.YAxisTitle = "Count";
				graph.DataSymbol = "";
				// HourOfDay (RadioButton_Reports12) is the fallback when neither 11 nor 13 is
				// checked.
				if (RadioButton_Reports11.Checked)
				{
					graph_data = get_auctions_graph_data((int)AuctionsGraphType.DayOfWeek, status_updater);
					graph.XAxisTitle = "Day of Week";
				}
				else if (RadioButton_Reports13.Checked)
				{
					graph_data = get_auctions_graph_data((int)AuctionsGraphType.Timeline, status_updater);
					graph.XAxisTitle = "Timeline";
				}
				else
				{
					graph_data = get_auctions_graph_data((int)AuctionsGraphType.HourOfDay, status_updater);
					graph.XAxisTitle = "Hour of Day";
				}
			}
			else if (tabControlReportOptions.SelectedTab == tabPageReportCurrentListings)
			{
				graph.Title = "Current Listings";
				graph.YAxisTitle = "Count";
				graph.DataSymbol = "";
				if (RadioButton_Reports41.Checked)
				{
					graph_data = get_current_listings_graph_data((int)AuctionsGraphType.DayOfWeek, status_updater);
					graph.XAxisTitle = "Day of Week";
				}
				else
				{
					graph_data = get_current_listings_graph_data((int)AuctionsGraphType.HourOfDay, status_updater);
					graph.XAxisTitle = "Hour of Day";
				}
			}
			else if (tabControlReportOptions.SelectedTab == tabPageReportSoldListings)
			{
				graph.Title = "Sold Listings";
				graph.YAxisTitle = "Count";
				graph.DataSymbol = "";
				if (RadioButton_Reports21.Checked)
				{
					graph_data = get_sold_listings_graph_data((int)SalesGraphType.DayOfWeek, status_updater);
					graph.XAxisTitle = "Day of Week";
				}
				else if (RadioButton_Reports22.Checked)
				{
					graph_data = get_sold_listings_graph_data((int)SalesGraphType.Weekly, status_updater);
					graph.XAxisTitle = "Week";
				}
				else
				{
					graph_data = get_sold_listings_graph_data((int)SalesGraphType.Monthly, status_updater);
					graph.XAxisTitle = "Month";
				}
			}
			else if (tabControlReportOptions.SelectedTab == tabPageReportSales)
			{
				int data_type = 0;
				if (RadioButton_Reports35.Checked)
				{
					// The title gets the source filter text as a prefix unless index 0 is
					// selected.
					graph.Title = ((ComboBox_Reports3Filter.SelectedIndex == 0) ? "" : ComboBox_Reports3Filter.Text + " ") + "Sales Volume";
					graph.YAxisTitle = "Count";
					graph.DataSymbol = "";
					data_type = (int)SalesGraphType.Count;
				}
				else if (RadioButton_Reports36.Checked)
				{
					graph.Title = ((ComboBox_Reports3Filter.SelectedIndex == 0) ? "" : ComboBox_Reports3Filter.Text + " ") + "Sales Value";
					graph.YAxisTitle = "Value";
					graph.DataSymbol = "$";
					data_type = (int)SalesGraphType.TotalCost;
				}
				else
				{
					graph.Title = ((ComboBox_Reports3Filter.SelectedIndex == 0) ? "" : ComboBox_Reports3Filter.Text + " ") + "Average Sale Value";
					graph.YAxisTitle = "Average Value";
					graph.DataSymbol = "$";
					data_type = (int)SalesGraphType.AverageCost;
				}

				// RadioButton_Reports33 (Monthly) is the fallback branch.
				if (RadioButton_Reports31.Checked)
				{
					graph_data = get_sales_graph_data(data_type, (int)SalesGraphType.DayOfWeek, status_updater);
					graph.XAxisTitle = "Day of Week";
				}
				else if (RadioButton_Reports32.Checked)
				{
					graph_data = get_sales_graph_data(data_type, (int)SalesGraphType.Weekly, status_updater);
					graph.XAxisTitle = "Week";
				}
				else
				{
					System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
					graph_data = get_sales_graph_data(data_type, (int)SalesGraphType.Monthly, status_updater);
					graph.XAxisTitle = "Month";
				}
			}
			else if (tabControlReportOptions.SelectedTab == tabPageReportSoldParts)
			{
				int data_type = 0;
				if (RadioButton_Reports55.Checked)
				{
					graph.Title = ((ComboBox_Reports5Filter.SelectedIndex == 0) ? "" : ComboBox_Reports5Filter.Text + " ") + "Sold Parts";
					graph.YAxisTitle = "Count";
					graph.DataSymbol = "";
					data_type = (int)SoldPartsGraphType.Count;
				}
				else if (RadioButton_Reports56.Checked)
				{
					graph.Title = ((ComboBox_Reports5Filter.SelectedIndex == 0) ? "" : ComboBox_Reports5Filter.Text + " ") + "Average Sale Price";
					graph.YAxisTitle = "Average Sale Price";
					graph.DataSymbol = "$";
					data_type = (int)SoldPartsGraphType.AveragePrice;
				}
				else if (RadioButton_Reports57.Checked)
				{
					graph.Title = ((ComboBox_Reports5Filter.SelectedIndex == 0) ? "" : ComboBox_Reports5Filter.Text + " ") + "Average Profit (excl. GST)";
					graph.YAxisTitle = "Average Profit (excl. GST)";
					graph.DataSymbol = "$";
					data_type = (int)SoldPartsGraphType.AverageProfit;
				}
				else if (RadioButton_Reports58.Checked)
				{
					graph.Title = ((ComboBox_Reports5Filter.SelectedIndex == 0) ? "" : ComboBox_Reports5Filter.Text + " ") + "Turnover";
					graph.YAxisTitle = "Turnover";
					graph.DataSymbol = "$";
					data_type = (int)SoldPartsGraphType.TotalValue;
				}
				else
				{
					graph.Title = ((ComboBox_Reports5Filter.SelectedIndex == 0) ? "" : ComboBox_Reports5Filter.Text + " ") + "Total Profit (excl. GST)";
					graph.YAxisTitle = "Total Profit (excl. GST)";
					graph.DataSymbol = "$";
					data_type = (int)SoldPartsGraphType.TotalProfit;
				}

				// Weekly when radio 52 is checked; otherwise monthly, which is radio 53.
				if (RadioButton_Reports52.Checked)
				{
					graph_data = get_sold_parts_graph_data(data_type, (int)SoldPartsTimelineType.Weekly, status_updater);
					graph.XAxisTitle = "Week";
				}
				else
				{
					graph_data = get_sold_parts_graph_data(data_type, (int)SoldPartsTimelineType.Monthly, status_updater);
					graph.XAxisTitle = "Month";
				}
			}
			else if (tabControlReportOptions.SelectedTab == tabPageReportGrowth)
			{
				// Growth always uses the sales Count data type and the monthly series.
				graph_data = get_growth_graph_data((int)SalesGraphType.Count, status_updater);
				graph.Title = "Sales Growth";
				graph.YAxisTitle = "Value";
				graph.DataSymbol = "$";
			}
			else if (tabControlReportOptions.SelectedTab == tabPageReportPurchases)
			{
				int data_type = 0;
				if (RadioButton_Report61.Checked)
				{
					data_type = (int)PurchasesGraphType.SalesCount;
					graph.Title = "Purchase Count";
					graph.YAxisTitle = "Count";
					graph.DataSymbol = "";
				}
				else if (RadioButton_Report62.Checked)
				{
					data_type = (int)PurchasesGraphType.PurchaseCost;
					graph.Title = "Purchase Cost";
					graph.YAxisTitle = "Cost";
					graph.DataSymbol = "$";
				}
				else if (RadioButton_Report63.Checked)
				{
					data_type = (int)PurchasesGraphType.AveragePrice;
					graph.Title = "Average Purchase Price";
					graph.YAxisTitle = "Average Price";
					graph.DataSymbol = "$";
				}
				else if (RadioButton_Report64.Checked)
				{
					data_type = (int)PurchasesGraphType.StockCount;
					graph.Title = "Stock Count (End of Month)";
					graph.YAxisTitle = "Count";
					graph.DataSymbol = "";
				}
				// data_type stays 0 if none of the four purchase radios is checked.
				graph_data = get_purchases_graph_data(data_type, status_updater);
			}
		}

		/// <summary>
		/// Shared handler for combo boxes, the source list box and the new-customer check box.
		/// Changes from the source list box are delayed: the first change stores this handler and
		/// starts the timer, and each change while the timer runs restarts it. When the timer
		/// fires, the handler is replayed with a null sender, which skips the delay and redraws.
		/// </summary>
		private void GraphSelectionChanged(object sender, EventArgs e)
		{
			if (editing) return;

			// A null sender means the timer replay, so it goes straight to the redraw.
			if (sender != null && (sender.Equals(ListBox_Reports3Source)))
			{
				// If the timer is stopped but a delegate is still pending, which is the case while
				// the replay is running, the change redraws at once.
				if (filter_timer.Enabled || filterDelegate == null)
				{
					filter_timer.Stop();
					filterDelegate = new eventDelegate(this.GraphSelectionChanged);
					filter_timer.Start();
					return;
				}
			}

			update_graph(true);
		}

		/// <summary>
		/// Stops the timer first so it does not fire again, replays the stored handler on the UI
		/// thread, then clears it so the next list change starts a new delay.
		/// </summary>
		private void GraphFilterTimerFunction(object sender, EventArgs e)
		{
			filter_timer.Stop();
			this.Invoke(filterDelegate, new object[] { null, null    });
			filterDelegate = null;
		}

		/// <summary>
		/// Both the newly unchecked and the newly checked radio raise CheckedChanged; only the
		/// checked one redraws, so one switch produces one rebuild.
		/// </summary>
		private void GraphSelectionRadioChanged(object sender, EventArgs e)
		{
			if (editing) return;

			if (((RadioButton)sender).Checked)
			{
				update_graph(true);
			}
		}

		/// <summary>
		/// Switching tabs rebuilds the graph for the newly selected report.
		/// </summary>
		private void tabControlReportOptions_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (editing) return;

			update_graph(true);
		}

		/// <summary>
		/// Opens the part dialog pre-filtered with the current part numbers joined by " OR ". OK
		/// with "all parts" or an empty selection clears the filter; otherwise the selection is
		/// copied into reports_pns. Cancel leaves the filter unchanged and does not redraw.
		/// </summary>
		private void Button_ReportsSelectParts_Click(object sender, EventArgs e)
		{
			SelectPartDialog dlg = null;

			if (editing) return;

			dlg = new SelectPartDialog();
			dlg.data = data;
			dlg.options = options;
			dlg.show_built = false;
			String filter = "";
			for (int i = 0; i < reports_pns.Length; i++)
			{
				if (i > 0) filter += " OR ";
				filter += @"" + reports_pns[i];
			}
			dlg.filter = filter;
			dlg.allow_multiple = true;
			dlg.show_inactive = true;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				if (dlg.all_parts  || dlg.selectedPartNumbers.Length == 0) 
				{
					Array.Resize<String>(ref reports_pns, 0);
					Label_FilterPartsSelection.Text = "All Parts.";
				}
				else
				{
					Array.Resize<String>(ref reports_pns, dlg.selectedPartNumbers.Length);
					// Array.Copy fills reports_pns, which was resized to the same length, element
					// by element.
					Array.Copy(dlg.selectedPartNumbers, reports_pns, dlg.selectedPartNumbers.Length);
					Label_FilterPartsSelection.Text = "Parts: ";
					for (int i = 0; i < reports_pns.Length; i++)
					{
						if (i > 0) Label_FilterPartsSelection.Text += ", ";
						Label_FilterPartsSelection.Text += @"" + reports_pns[i];
					}
				}
				update_graph(true);
			}
		}

		/// <summary>
		/// Clears the part filter (an empty array means all parts) and rebuilds.
		/// </summary>
		private void Button_ReportsAllParts_Click(object sender, EventArgs e)
		{
			if (editing) return;

			Array.Resize<String>(ref reports_pns, 0);
			Label_FilterPartsSelection.Text = "All Parts";
			update_graph(true);
		}

		/// <summary>
		/// Changing the graph type only redraws the existing data with Redraw; nothing is
		/// recalculated.
		/// </summary>
		private void RadioButton_ReportsGraphType_CheckChanged(object sender, EventArgs e)
		{
			if (editing) return;

			update_graph_type();
			graph.Redraw();
		}

		/// <summary>
		/// The trend line change also only redraws. Like the report radios, it acts only for the
		/// newly checked button.
		/// </summary>
		private void RadioButton_ReportsTrendLine_CheckChanged(object sender, EventArgs e)
		{
			if (editing) return;

			if (((RadioButton)sender).Checked)
			{
				update_trend_line();
				graph.Redraw();
			}
		}
		public System.Windows.Forms.TabPage tabPageReportPurchases;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.RadioButton RadioButton_Report64;
		public System.Windows.Forms.RadioButton RadioButton_Report63;
		public System.Windows.Forms.RadioButton RadioButton_Report62;
		public System.Windows.Forms.RadioButton RadioButton_Report61;
		private System.Windows.Forms.Label Label_Reports6Total;
		public System.Windows.Forms.RadioButton RadioButton_Reports13;
		public System.Windows.Forms.RadioButton RadioButton_Reports23;
		public System.Windows.Forms.RadioButton RadioButton_Reports59;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.RadioButton RadioButton_Reports58;
		public System.Windows.Forms.RadioButton RadioButton_Reports57;
		public System.Windows.Forms.RadioButton RadioButton_Reports56;
		public System.Windows.Forms.RadioButton RadioButton_Reports55;
		public System.Windows.Forms.ComboBox ComboBox_Reports3StatusFilter;
		public System.Windows.Forms.ListBox ListBox_Reports3Source;
		/// <summary>
		/// Receives graph_data through Draw on rebuilds, and Redraw for display-only changes.
		/// </summary>
		public CustomControls.SmartGraph.SmartGraph graph;
		public System.Windows.Forms.Button Button_ReportsSelectDateRange;
		public System.Windows.Forms.Button Button_ReportsSelectParts;
		public System.Windows.Forms.Button Button_ReportsAllParts;
		public System.Windows.Forms.TabControl tabControlReportOptions;
		public System.Windows.Forms.RadioButton RadioButton_Reports11;
		public System.Windows.Forms.RadioButton RadioButton_Reports12;
		public System.Windows.Forms.RadioButton RadioButton_Reports21;
		public System.Windows.Forms.RadioButton RadioButton_Reports22;
		public System.Windows.Forms.RadioButton RadioButton_Reports31;
		public System.Windows.Forms.RadioButton RadioButton_Reports32;
		public System.Windows.Forms.RadioButton RadioButton_Reports33;
		public System.Windows.Forms.RadioButton RadioButton_Reports35;
		public System.Windows.Forms.RadioButton RadioButton_Reports36;
		public System.Windows.Forms.RadioButton RadioButton_Reports37;
		public System.Windows.Forms.RadioButton RadioButton_Reports41;
		public System.Windows.Forms.RadioButton RadioButton_Reports42;
		public System.Windows.Forms.RadioButton RadioButton_Reports52;
		public System.Windows.Forms.RadioButton RadioButton_Reports53;
		public System.Windows.Forms.ComboBox ComboBox_Reports2Filter;
		public System.Windows.Forms.ComboBox ComboBox_Reports3Filter;
		public System.Windows.Forms.ComboBox ComboBox_Reports5Filter;
		public System.Windows.Forms.RadioButton RadioButton_ReportsGraphType2;
		public System.Windows.Forms.RadioButton RadioButton_ReportsGraphType1;
		public System.Windows.Forms.Label Label_FilterPartsSelection;
		public System.Windows.Forms.TabPage tabPageReportCurrentListings;
		public System.Windows.Forms.TabPage tabPageReportScheduledAuctions;
		public System.Windows.Forms.TabPage tabPageReportSoldListings;
		public System.Windows.Forms.TabPage tabPageReportSoldParts;
		public System.Windows.Forms.TabPage tabPageReportSales;
		public System.Windows.Forms.RadioButton RadioButton_ReportsTrendLine3;
		public System.Windows.Forms.RadioButton RadioButton_ReportsTrendLine2;
		public System.Windows.Forms.RadioButton RadioButton_ReportsTrendLine1;
		private System.Windows.Forms.TabPage tabPageReportGrowth;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label Label_Reports1Total;
		private System.Windows.Forms.Label Label_Reports2Total;
		private System.Windows.Forms.Label Label_Reports3Total;
		private System.Windows.Forms.Label Label_Reports4Total;
		private System.Windows.Forms.Label Label_Reports5Total;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel21;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Panel panel23;
	}
}
