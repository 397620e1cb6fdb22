/*
 * Shows webshop orders, products and customers in three read-only grids on tabs, below a top bar
 * with a download button, a filter box and status labels. InitializeComponent builds the layout
 * and wires the grid paint, cell formatting and key handlers. The Load handler then creates the
 * column-label helpers and images that those handlers read. The row pre-paint handlers look up
 * each shown row's ID in data.databaseDataSet and colour the row by order status or stock state,
 * and the formatting handlers replace boolean cells with tick or cross images. Key presses in any
 * grid are sent into the filter box, and nothing in this class assigns data or options, so the
 * owner must set them before the grids paint.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;

namespace AuctionManager
{
    public class WebshopPage : UserControl
    {
        /// <summary>
        /// Column-label helpers, created in Load; handlers pass a column index to label() and use
        /// the result as the grid column name, so grid column names must match these labels.
        /// </summary>
        private WebshopOrderTableColumns wotcinfo;
        private WebshopCustomerTableColumns wctcinfo;
        private WebshopProductTableColumns wptcinfo;

        /// <summary>
        /// Supplies the tick and cross images for boolean cells; null until Load runs.
        /// </summary>
        private AuctionManagerResources.Images resources;

        /// <summary>
        /// Dataset queried by the paint handlers through its WebshopOrders, WebshopOrderStatus,
        /// WebshopProducts and Stock tables.
        /// </summary>
        public SqlDatabase.Database data;

        public LinkLabel Label_FilterOptionsStatus;
        /// <summary>
        /// Read by the order row painter for per-status colours and their enabled flags.
        /// </summary>
        public Options options;

        private System.ComponentModel.Container components;

        public WebshopPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The three grids get identical header styles, are read-only with full-row selection, and
        /// all send KeyPress to WebshopTable_KeyPress so typing in any tab drives the same filter
        /// box.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebshopPage));
            this.Label_WebshopStatus = new System.Windows.Forms.Label();
            this.TabControl_WebShop = new System.Windows.Forms.TabControl();
            this.tabPageOrders = new System.Windows.Forms.TabPage();
            this.WebShopOrdersTable = new System.Windows.Forms.DataGridView();
            this.tabPageProducts = new System.Windows.Forms.TabPage();
            this.WebShopProductsTable = new System.Windows.Forms.DataGridView();
            this.tabPageCustomers = new System.Windows.Forms.TabPage();
            this.WebShopCustomersTable = new System.Windows.Forms.DataGridView();
            this.panel10 = new System.Windows.Forms.Panel();
            this.Label_FilterOptionsStatus = new System.Windows.Forms.LinkLabel();
            this.Button_WebshopMoreFilterOptions = new System.Windows.Forms.Button();
            this.Button_ClearWebshopFilter = new System.Windows.Forms.Button();
            this.TextBox_WebshopFilter = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Button_WebshopUpdate = new System.Windows.Forms.Button();
            this.TabControl_WebShop.SuspendLayout();
            this.tabPageOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebShopOrdersTable)).BeginInit();
            this.tabPageProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebShopProductsTable)).BeginInit();
            this.tabPageCustomers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebShopCustomersTable)).BeginInit();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label_WebshopStatus
            // 
            this.Label_WebshopStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.Label_WebshopStatus.Location = new System.Drawing.Point(563, 2);
            this.Label_WebshopStatus.Name = "Label_WebshopStatus";
            this.Label_WebshopStatus.Size = new System.Drawing.Size(235, 24);
            this.Label_WebshopStatus.TabIndex = 1;
            this.Label_WebshopStatus.Text = "0 Sales";
            this.Label_WebshopStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TabControl_WebShop
            // 
            this.TabControl_WebShop.Controls.Add(this.tabPageOrders);
            this.TabControl_WebShop.Controls.Add(this.tabPageProducts);
            this.TabControl_WebShop.Controls.Add(this.tabPageCustomers);
            this.TabControl_WebShop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl_WebShop.ItemSize = new System.Drawing.Size(180, 20);
            this.TabControl_WebShop.Location = new System.Drawing.Point(0, 28);
            this.TabControl_WebShop.Name = "TabControl_WebShop";
            this.TabControl_WebShop.SelectedIndex = 0;
            this.TabControl_WebShop.Size = new System.Drawing.Size(800, 592);
            this.TabControl_WebShop.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TabControl_WebShop.TabIndex = 7;
            // 
            // tabPageOrders
            // 
            this.tabPageOrders.Controls.Add(this.WebShopOrdersTable);
            this.tabPageOrders.Location = new System.Drawing.Point(4, 24);
            this.tabPageOrders.Name = "tabPageOrders";
            this.tabPageOrders.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageOrders.Size = new System.Drawing.Size(792, 564);
            this.tabPageOrders.TabIndex = 0;
            this.tabPageOrders.Text = "Orders";
            this.tabPageOrders.UseVisualStyleBackColor = true;
            // 
            // WebShopOrdersTable
            // 
            this.WebShopOrdersTable.AllowUserToAddRows = false;
            this.WebShopOrdersTable.AllowUserToDeleteRows = false;
            this.WebShopOrdersTable.AllowUserToOrderColumns = true;
            this.WebShopOrdersTable.AllowUserToResizeRows = false;
            this.WebShopOrdersTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.WebShopOrdersTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WebShopOrdersTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WebShopOrdersTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.WebShopOrdersTable.ColumnHeadersHeight = 35;
            this.WebShopOrdersTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.WebShopOrdersTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebShopOrdersTable.Location = new System.Drawing.Point(2, 2);
            this.WebShopOrdersTable.Name = "WebShopOrdersTable";
            this.WebShopOrdersTable.ReadOnly = true;
            this.WebShopOrdersTable.RowHeadersVisible = false;
            this.WebShopOrdersTable.RowTemplate.Height = 20;
            this.WebShopOrdersTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WebShopOrdersTable.Size = new System.Drawing.Size(788, 560);
            this.WebShopOrdersTable.TabIndex = 3;
            this.WebShopOrdersTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.WebShopOrdersTable_RowPrePaint);
            this.WebShopOrdersTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WebshopTable_KeyPress);
            // 
            // tabPageProducts
            // 
            this.tabPageProducts.Controls.Add(this.WebShopProductsTable);
            this.tabPageProducts.Location = new System.Drawing.Point(4, 24);
            this.tabPageProducts.Name = "tabPageProducts";
            this.tabPageProducts.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageProducts.Size = new System.Drawing.Size(792, 564);
            this.tabPageProducts.TabIndex = 1;
            this.tabPageProducts.Text = "Products";
            this.tabPageProducts.UseVisualStyleBackColor = true;
            // 
            // WebShopProductsTable
            // 
            this.WebShopProductsTable.AllowUserToAddRows = false;
            this.WebShopProductsTable.AllowUserToDeleteRows = false;
            this.WebShopProductsTable.AllowUserToOrderColumns = true;
            this.WebShopProductsTable.AllowUserToResizeRows = false;
            this.WebShopProductsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.WebShopProductsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WebShopProductsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WebShopProductsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.WebShopProductsTable.ColumnHeadersHeight = 35;
            this.WebShopProductsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.WebShopProductsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebShopProductsTable.Location = new System.Drawing.Point(2, 2);
            this.WebShopProductsTable.Name = "WebShopProductsTable";
            this.WebShopProductsTable.ReadOnly = true;
            this.WebShopProductsTable.RowHeadersVisible = false;
            this.WebShopProductsTable.RowTemplate.Height = 20;
            this.WebShopProductsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WebShopProductsTable.Size = new System.Drawing.Size(788, 560);
            this.WebShopProductsTable.TabIndex = 4;
            this.WebShopProductsTable.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.WebShopProductsTable_RowPrePaint);
            this.WebShopProductsTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.WebShopProductsTable_CellFormatting);
            this.WebShopProductsTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WebshopTable_KeyPress);
            // 
            // tabPageCustomers
            // 
            this.tabPageCustomers.Controls.Add(this.WebShopCustomersTable);
            this.tabPageCustomers.Location = new System.Drawing.Point(4, 24);
            this.tabPageCustomers.Name = "tabPageCustomers";
            this.tabPageCustomers.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageCustomers.Size = new System.Drawing.Size(792, 564);
            this.tabPageCustomers.TabIndex = 2;
            this.tabPageCustomers.Text = "Customers";
            this.tabPageCustomers.UseVisualStyleBackColor = true;
            // 
            // WebShopCustomersTable
            // 
            this.WebShopCustomersTable.AllowUserToAddRows = false;
            this.WebShopCustomersTable.AllowUserToDeleteRows = false;
            this.WebShopCustomersTable.AllowUserToOrderColumns = true;
            this.WebShopCustomersTable.AllowUserToResizeRows = false;
            this.WebShopCustomersTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.WebShopCustomersTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.WebShopCustomersTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.WebShopCustomersTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.WebShopCustomersTable.ColumnHeadersHeight = 35;
            this.WebShopCustomersTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.WebShopCustomersTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebShopCustomersTable.Location = new System.Drawing.Point(2, 2);
            this.WebShopCustomersTable.Name = "WebShopCustomersTable";
            this.WebShopCustomersTable.ReadOnly = true;
            this.WebShopCustomersTable.RowHeadersVisible = false;
            this.WebShopCustomersTable.RowTemplate.Height = 20;
            this.WebShopCustomersTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.WebShopCustomersTable.Size = new System.Drawing.Size(788, 560);
            this.WebShopCustomersTable.TabIndex = 5;
            this.WebShopCustomersTable.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.WebShopCustomersTable_CellFormatting);
            this.WebShopCustomersTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WebshopTable_KeyPress);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.Label_FilterOptionsStatus);
            this.panel10.Controls.Add(this.Button_WebshopMoreFilterOptions);
            this.panel10.Controls.Add(this.Button_ClearWebshopFilter);
            this.panel10.Controls.Add(this.TextBox_WebshopFilter);
            this.panel10.Controls.Add(this.label7);
            this.panel10.Controls.Add(this.Label_WebshopStatus);
            this.panel10.Controls.Add(this.Button_WebshopUpdate);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(2);
            this.panel10.Size = new System.Drawing.Size(800, 28);
            this.panel10.TabIndex = 6;
            // 
            // Label_FilterOptionsStatus
            // 
            this.Label_FilterOptionsStatus.AutoSize = true;
            this.Label_FilterOptionsStatus.Location = new System.Drawing.Point(535, 8);
            this.Label_FilterOptionsStatus.Name = "Label_FilterOptionsStatus";
            this.Label_FilterOptionsStatus.Size = new System.Drawing.Size(109, 13);
            this.Label_FilterOptionsStatus.TabIndex = 55;
            this.Label_FilterOptionsStatus.TabStop = true;
            this.Label_FilterOptionsStatus.Text = "<Filter options status>";
            // 
            // Button_WebshopMoreFilterOptions
            // 
            this.Button_WebshopMoreFilterOptions.Location = new System.Drawing.Point(469, 3);
            this.Button_WebshopMoreFilterOptions.Name = "Button_WebshopMoreFilterOptions";
            this.Button_WebshopMoreFilterOptions.Size = new System.Drawing.Size(60, 22);
            this.Button_WebshopMoreFilterOptions.TabIndex = 54;
            this.Button_WebshopMoreFilterOptions.Text = "More...";
            this.Button_WebshopMoreFilterOptions.UseVisualStyleBackColor = true;
            // 
            // Button_ClearWebshopFilter
            // 
            this.Button_ClearWebshopFilter.Location = new System.Drawing.Point(417, 3);
            this.Button_ClearWebshopFilter.Name = "Button_ClearWebshopFilter";
            this.Button_ClearWebshopFilter.Size = new System.Drawing.Size(46, 22);
            this.Button_ClearWebshopFilter.TabIndex = 2;
            this.Button_ClearWebshopFilter.Text = "Clear";
            this.Button_ClearWebshopFilter.UseVisualStyleBackColor = true;
            // 
            // TextBox_WebshopFilter
            // 
            this.TextBox_WebshopFilter.Location = new System.Drawing.Point(161, 4);
            this.TextBox_WebshopFilter.Name = "TextBox_WebshopFilter";
            this.TextBox_WebshopFilter.Size = new System.Drawing.Size(250, 20);
            this.TextBox_WebshopFilter.TabIndex = 1;
            this.TextBox_WebshopFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBox_WebshopFilter_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(129, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Filter:";
            // 
            // Button_WebshopUpdate
            // 
            this.Button_WebshopUpdate.Image = ((System.Drawing.Image)(resources.GetObject("Button_WebshopUpdate.Image")));
            this.Button_WebshopUpdate.Location = new System.Drawing.Point(2, 2);
            this.Button_WebshopUpdate.Name = "Button_WebshopUpdate";
            this.Button_WebshopUpdate.Size = new System.Drawing.Size(120, 24);
            this.Button_WebshopUpdate.TabIndex = 0;
            this.Button_WebshopUpdate.Text = "Download All";
            this.Button_WebshopUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_WebshopUpdate.UseVisualStyleBackColor = true;
            // 
            // WebshopPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TabControl_WebShop);
            this.Controls.Add(this.panel10);
            this.Name = "WebshopPage";
            this.Size = new System.Drawing.Size(800, 620);
            this.Load += new System.EventHandler(this.WebshopPage_Load);
            this.TabControl_WebShop.ResumeLayout(false);
            this.tabPageOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WebShopOrdersTable)).EndInit();
            this.tabPageProducts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WebShopProductsTable)).EndInit();
            this.tabPageCustomers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WebShopCustomersTable)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.ResumeLayout(false);
        }

        public TabControl TabControl_WebShop;
        public TabPage tabPageOrders;
        public TabPage tabPageProducts;
        public TabPage tabPageCustomers;
        public DataGridView WebShopOrdersTable;
        public DataGridView WebShopProductsTable;
        public Button Button_WebshopUpdate;
        public Button Button_WebshopMoreFilterOptions;
        public Button Button_ClearWebshopFilter;
        public TextBox TextBox_WebshopFilter;
        public Label Label_WebshopStatus;
        public DataGridView WebShopCustomersTable;
        private Panel panel10;
        private Label label7;

        /// <summary>
        /// Runs after InitializeComponent has wired the handlers, so a grid painted before Load
        /// finds these helpers still null.
        /// </summary>
        private void WebshopPage_Load(object sender, EventArgs e)
        {
            wotcinfo = new WebshopOrderTableColumns();
            wctcinfo = new WebshopCustomerTableColumns();
            wptcinfo = new WebshopProductTableColumns();

            resources = new AuctionManagerResources.Images();

            Label_FilterOptionsStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        }

        /// <summary>
        /// Colours one order row just before it paints. An Ignore flag gives yellow ahead of any
        /// status; otherwise the status name picks the colour from options, and an unknown or
        /// missing status resets to Color.Empty, the grid default. Any exception is swallowed so
        /// painting goes on, and the row keeps whatever colour it had.
        /// </summary>
        private void WebShopOrdersTable_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataRow[] webshopstatusrows;
            DataRow[] worow = null;
            
            webshopstatusrows = null;

            try
            {
                // The cast throws if the ID cell holds no int, which lands in the empty catch.
                int orderid = (int)WebShopOrdersTable.Rows[e.RowIndex].Cells[wotcinfo.label(WebshopOrderTableColumns.i_id)].Value;
                // The filter string is built from the int, for example "ID = 42", so it matches at
                // most the rows with that key.
                worow = data.databaseDataSet.WebshopOrders.Select("ID = " + orderid);
                if (worow.Length > 0)
                {
                    // The order's Status value is the key into the status table, whose Name is
                    // compared below.
                    webshopstatusrows = data.databaseDataSet.WebshopOrderStatus.Select("ID = " + worow[0]["Status"]);

                    if ((bool)worow[0]["Ignore"])
                    {
                        WebShopOrdersTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = AuctionManagerResources.Colour.Yellow;
                    }
                    else if (webshopstatusrows.Length > 0)
                    {
                        if ((string)webshopstatusrows[0]["Name"] == "Pending")
                        {
                            if (options.webshop.colour_pending_enabled)
                            {
                                WebShopOrdersTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.webshop.colour_pending;
                            }
                        }
                        else if ((string)webshopstatusrows[0]["Name"] == "Processing")
                        {
                            if (options.webshop.colour_processing_enabled)
                            {
                                WebShopOrdersTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.webshop.colour_processing;
                            }
                        }
                        else if ((string)webshopstatusrows[0]["Name"] == "Delivered")
                        {
                            if (options.webshop.colour_delivered_enabled)
                            {
                                WebShopOrdersTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = options.webshop.colour_delivered;
                            }
                        }
                        else
                        {
                            WebShopOrdersTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                        }
                    }
                    else
                    {
                        WebShopOrdersTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Colours one product row by first match: no dataset row gives the default colour, Changed
        /// gives yellow, a matched active product whose remote quantity exceeds local gives red,
        /// low stock gives blue, otherwise the default. Any exception paints brown, so rows with
        /// unreadable data stand out.
        /// </summary>
        private void WebShopProductsTable_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataRow[] wsprodrows = null;
            string partnumber = null;
            DataRow[] stockrows = null;

            try
            {
                int productid = (int)WebShopProductsTable.Rows[e.RowIndex].Cells[wptcinfo.label(WebshopProductTableColumns.i_id)].Value;
                wsprodrows = data.databaseDataSet.WebshopProducts.Select("ID = " + productid);

                if (wsprodrows.Length == 0)
                {
                    WebShopProductsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                    return;
                }

                // Example: remote 5 and local 3 on a matched, active product gives red, unless
                // Changed is set.
                int qremote = (int)WebShopProductsTable.Rows[e.RowIndex].Cells[wptcinfo.label(WebshopProductTableColumns.i_remote_q)].Value;
                int qlocal = (int)WebShopProductsTable.Rows[e.RowIndex].Cells[wptcinfo.label(WebshopProductTableColumns.i_local_q)].Value;
                bool matched = Utilities.Ddb.GetBoolValue(wsprodrows[0], "Matched");
                bool active = Utilities.Ddb.GetBoolValue(wsprodrows[0], "Active");

                // Stays empty unless the product is matched to a stock row, and an empty part
                // number skips the low-stock check below.
                partnumber = "";

                if (matched)
                {
                    stockrows = data.databaseDataSet.Stock.Select("ID = " + wsprodrows[0]["PartID"]);

                    if (stockrows.Length > 0)
                    {
                        // Concatenating with "" turns a null or DBNull part number into an empty
                        // string instead of throwing.
                        partnumber = "" + stockrows[0]["PartNumber"];
                    }
                }

                if (Utilities.Ddb.GetBoolValue(wsprodrows[0], "Changed"))
                {
                    // Local parts that have generic changes
                    WebShopProductsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = AuctionManagerResources.Colour.Yellow;
                }
                else if (qremote > qlocal && matched && active)
                {
                    // Parts that are out of stock
                    WebShopProductsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = AuctionManagerResources.Colour.Red;
                }
                else if (partnumber.Length > 0 && data.Functions.StockLowCheck(partnumber, data.Configuration.StockCountCheckMethod))
                {
                    // Parts that have low stock
                    WebShopProductsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = AuctionManagerResources.Colour.Blue;
                }
                else
                {
                    WebShopProductsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                }
            }
            catch (Exception)
            {
                WebShopProductsTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = AuctionManagerResources.Colour.Brown;
            }
        }

        /// <summary>
        /// Swaps the newsletter flag for a tick or cross image; the column is found by comparing
        /// its name with the helper's label.
        /// </summary>
        private void WebShopCustomersTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (WebShopCustomersTable.Columns[e.ColumnIndex].Name == wctcinfo.label(WebshopCustomerTableColumns.i_newsletter))
            {
                if ((bool)e.Value)
                {
                    e.Value = resources.image_table_tick;
                }
                else
                {
                    e.Value = resources.image_table_cross;
                }
            }
        }

        /// <summary>
        /// Same tick or cross swap, applied to both the active and the matched columns.
        /// </summary>
        private void WebShopProductsTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string columnname = null;

            columnname = WebShopProductsTable.Columns[e.ColumnIndex].Name;

            if (columnname == wptcinfo.label(WebshopProductTableColumns.i_active) || columnname == wptcinfo.label(WebshopProductTableColumns.i_matched))
            {
                if ((bool)e.Value)
                {
                    e.Value = resources.image_table_tick;
                }
                else
                {
                    e.Value = resources.image_table_cross;
                }
            }
        }

        /// <summary>
        /// Char 27 is Escape, which empties the filter.
        /// </summary>
        private void TextBox_WebshopFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                TextBox_WebshopFilter.Text = "";
            }
        }

        /// <summary>
        /// Lets the user filter without leaving a grid. With Ctrl held the key is ignored; Escape
        /// clears the filter; Backspace (char 8) focuses the box and drops its last character, so
        /// "abc" becomes "ab". Any other key replaces the whole filter with that one character, so
        /// typing 'x' over "abc" gives "x", and the caret moves to the end so that typing continues
        /// in the box.
        /// </summary>
        private void WebshopTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control)
            {
            }
            else if (e.KeyChar == (char)27)
            {
                TextBox_WebshopFilter.Text = "";
            }
            else if (e.KeyChar == (char)8)
            {
                if (TextBox_WebshopFilter.Text.Length > 0)
                {
                    TextBox_WebshopFilter.Focus();
                    TextBox_WebshopFilter.Text = TextBox_WebshopFilter.Text.Substring(0, TextBox_WebshopFilter.Text.Length - 1);
                }
            }
            else
            {
                TextBox_WebshopFilter.Focus();
                TextBox_WebshopFilter.Text = "" + e.KeyChar;
                TextBox_WebshopFilter.SelectionLength = 0;
                TextBox_WebshopFilter.SelectionStart = TextBox_WebshopFilter.Text.Length;
            }
        }

        /// <summary>
        /// The finally block makes base.Dispose run even if disposing the components container
        /// throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
    }
}
