/*
 * A user control that lists stock in a read-only, full-row-select table, with a filter bar and a
 * row of item buttons above it. The designer code builds the layout and wires the handlers. Load
 * then creates the column-label helper and the image set, which both table handlers read, so they
 * rely on Load having run first. Row painting marks low-stock rows, and cell formatting swaps two
 * boolean columns for images. Pressing Escape in the filter box empties it.
 */
using System;
using AuctionManagerResources;

namespace AuctionManager
{
    public partial class StockPage : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Turns a column index constant into the column name, so cells can be looked up by name
        /// instead of position.
        /// </summary>
        private StockTableColumns ktcinfo;
        private Images resources;
        public SqlDatabase.databaseDataSet database;
        public Options options;

        public System.Windows.Forms.Button Button_StockMoreFilterOptions;
        public System.Windows.Forms.LinkLabel Label_FilterOptionsStatus;
        public System.Windows.Forms.Button Button_Analyse;
        public System.Windows.Forms.ComboBox ComboBox_ProductGroup;
        public System.Windows.Forms.DataGridView StockTable;
        public System.Windows.Forms.Button Button_CopyStock;
        public System.Windows.Forms.Button Button_NewStock;
        public System.Windows.Forms.Button Button_DeleteStock;
        public System.Windows.Forms.Button Button_EditStock;
        public System.Windows.Forms.TextBox TextBox_StockFilter;
        public System.Windows.Forms.Button Button_ClearStockFilter;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Label label22;

        public StockPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the two helper fields that the painting and formatting handlers depend on, then
        /// gives each item button its image.
        /// </summary>
        private void StockPage_Load(object sender, EventArgs e)
        {
            // Load resources
            ktcinfo = new StockTableColumns();
            resources = new Images();
            
            // Load images into controls
            Button_NewStock.Image = resources.image_button_add;
            Button_CopyStock.Image = resources.image_button_copy;
            Button_DeleteStock.Image = resources.image_button_remove;
            Button_EditStock.Image = resources.image_button_edit;
            Button_Analyse.Image = resources.image_button_report;

            // Formatting
            Label_FilterOptionsStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
        }

        /// <summary>
        /// Sets each row's background just before it is drawn, from the minimum, count and active
        /// cells read by column name.
        /// </summary>
        private void StockTable_RowPrePaint(object sender, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e)
        {
            try
            {
                // Colour rows that are under minimal quantity in red
                int minimum = (int)StockTable.Rows[e.RowIndex].Cells[ktcinfo.label(StockTableColumns.i_min)].Value;
                int balance = (int)StockTable.Rows[e.RowIndex].Cells[ktcinfo.label(StockTableColumns.i_count)].Value;
                bool active = (bool)StockTable.Rows[e.RowIndex].Cells[ktcinfo.label(StockTableColumns.i_active)].Value;

                // With minimum 5 and active true, a count of 3 paints red, while 5 does not,
                // because 5 is not below 5. Inactive rows are never red.
                if (balance < minimum && active)
                    StockTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Colour.Red;
                else
                    StockTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
            }
            catch (Exception)
            {
                // Any failed read or cast, such as a DBNull cell cast to int, ends up here and
                // marks the row brown.
                StockTable.Rows[e.RowIndex].DefaultCellStyle.BackColor = Colour.Brown;
            }
        }

        private void TextBox_StockFilter_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 27 is the Escape key, so it empties the filter text.
            if (e.KeyChar == (char)27) // Escape
                TextBox_StockFilter.Text = "";
        }

        /// <summary>
        /// The column is matched by its name, so this only works while the grid's column names
        /// equal the labels from ktcinfo.
        /// </summary>
        private void StockTable_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            /* Formatting of Stock page */
            
            // Format boolean columns
            if (StockTable.Columns[e.ColumnIndex].Name == ktcinfo.label(StockTableColumns.i_built)
             || StockTable.Columns[e.ColumnIndex].Name == ktcinfo.label(StockTableColumns.i_active))
            {
                // The boolean value is swapped for an image, so these columns must be image
                // columns; a null or non-bool value is shown as false.
                if (e.Value is bool && (bool)e.Value)
                    e.Value = resources.image_table_tick;
                else
                    if (StockTable.Columns[e.ColumnIndex].Name == ktcinfo.label(StockTableColumns.i_active))
                        e.Value = resources.image_table_cross;
                    else
                        e.Value = resources.image_blank;
            }
        }
    }
}
