using System;
using System.Windows.Forms;
using AuctionManagerResources;

namespace AuctionManager
{
    /// <summary>
    /// The sales view: the sales grid, the selected sale's parts below it and the sale's common
    /// details on the right hand pane. The host form fills the grids and the pane's lists and wires
    /// the public buttons; Ctrl+S anywhere in the view clicks Button_SaveSale.
    /// </summary>
    public partial class SalesPage : System.Windows.Forms.UserControl
    {
        private SaleTableColumns stcinfo;
        private Images resources;
        public Options options;

        public System.Windows.Forms.DataGridView SalesTable;
        public System.Windows.Forms.DataGridView SalePartsTable;
        public System.Windows.Forms.SplitContainer SplitContainer_Sale;
        public System.Windows.Forms.SplitContainer SplitContainer_SaleParts;
        public System.Windows.Forms.TextBox TextBox_SaleFilter;
        public System.Windows.Forms.Button Button_ClearSaleFilter;
        public System.Windows.Forms.Button Button_SaleMoreFilterOptions;
        public System.Windows.Forms.LinkLabel Label_FilterOptionsStatus;
        public System.Windows.Forms.Button Button_NewSale;
        public System.Windows.Forms.Button Button_DeleteSale;
        public System.Windows.Forms.Button Button_SalePanel;
        public System.Windows.Forms.Button Button_Invoice;
        public System.Windows.Forms.Button Button_CommercialInvoice;
        public System.Windows.Forms.Button Button_Quotation;
        public System.Windows.Forms.Button Button_PackingList;
        public System.Windows.Forms.Button Button_ServiceOrder;
        public System.Windows.Forms.Button Button_EmailSale;
        public System.Windows.Forms.ComboBox ComboBox_SaleStatus;
        public System.Windows.Forms.ComboBox ComboBox_SaleSource;
        public System.Windows.Forms.ComboBox ComboBox_SaleShippingMethod;
        public System.Windows.Forms.TextBox TextBox_SaleTrackingNumber;
        public System.Windows.Forms.CheckBox CheckBox_SaleServiceOrder;
        public System.Windows.Forms.TextBox TextBox_SaleNote;
        public System.Windows.Forms.Button Button_SaveSale;
        private System.Windows.Forms.Label Label_SaleHint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;

        public SalesPage()
        {
            InitializeComponent();
        }

        private void SalesPage_Load(object sender, EventArgs e)
        {
            // Both objects are first created here, so the paint and format handlers depend on Load
            // having run before the grid draws rows.
            stcinfo = new SaleTableColumns();
            resources = new Images();

            Button_NewSale.Image = resources.image_button_add;
            Button_DeleteSale.Image = resources.image_button_remove;
            Button_EmailSale.Image = resources.image_button_email;
            Button_SalePanel.Image = resources.image_button_right;
            Button_SaveSale.Image = resources.image_button_ok;

            Label_FilterOptionsStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;

            // One of the view's hints, picked anew each time the view loads.
            Label_SaleHint.Visible = options.help.hints_enabled;
            Label_SaleHint.Text = Hints.sales[new Random().Next(Hints.sales.Length)];
        }

        private void SalesTable_RowPrePaint(object sender, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e)
        {
            // As on the stock page, a cell that is not of the expected type makes a cast throw, and
            // the catch paints that row brown.
            try
            {
                DataGridViewRow row = SalesTable.Rows[e.RowIndex];
                int status = Sale.Status.FromStatusText((string)row.Cells[stcinfo.label(SaleTableColumns.i_status)].Value);
                bool service_order = (bool)row.Cells[stcinfo.label(SaleTableColumns.i_service_order)].Value;
                System.Drawing.Color colour = System.Drawing.Color.Empty;

                // Each colour applies only while it is enabled; a service order takes its own colour
                // whatever its status. Complete and cancelled sales are not coloured.
                if (service_order && options.sales.colour_service_order_enabled)
                    colour = options.sales.colour_service_order;
                else if (status == Sale.Status.Pending && options.sales.colour_pending_enabled)
                    colour = options.sales.colour_pending;
                else if (status == Sale.Status.FundsReceived && options.sales.colour_funds_enabled)
                    colour = options.sales.colour_funds;
                else if (status == Sale.Status.Shipped && options.sales.colour_shipped_enabled)
                    colour = options.sales.colour_shipped;
                else if (status == Sale.Status.Quote && options.sales.colour_quote_enabled)
                    colour = options.sales.colour_quote;
                row.DefaultCellStyle.BackColor = colour;
            }
            catch (Exception)
            {
                SalesTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Colour.Brown;
            }
        }

        private void SalesTable_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // The flag (the card's) and service order columns hold booleans, shown as images.
            if (SalesTable.Columns[e.ColumnIndex].Name == stcinfo.label(SaleTableColumns.i_flag))
                e.Value = (bool)e.Value ? resources.image_table_flag : resources.image_blank;
            else if (SalesTable.Columns[e.ColumnIndex].Name == stcinfo.label(SaleTableColumns.i_service_order))
                e.Value = (bool)e.Value ? resources.image_table_tick : resources.image_blank;
        }

        private void TextBox_SaleFilter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Escape clears the filter text; other keys are left to the text box.
            if (e.KeyChar == (char)27) // Escape
                TextBox_SaleFilter.Text = "";
        }

        /// <summary>
        /// Ctrl+S saves the selected sale's details, wherever the focus is in the view.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.S))
            {
                Button_SaveSale.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
