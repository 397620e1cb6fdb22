/*
 * Lets the user pick one sale from rows the caller supplies in the public sales field, showing
 * each sale with a customer name looked up in the caller's cards table. On load it builds a
 * private five-column DataTable, binds the grid to it by column name, and adds one row per sale.
 * Closing with OK, whether by the Select button, Enter or a double-click, copies the hidden ID of
 * the current row into selected_id, or -1 when no row is current. The key handlers share
 * rowOffset, which lets the closing handler undo the row move the grid makes on Enter before that
 * read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml.XPath;
using System.Xml.Schema;

namespace AuctionManager
{
    //
    // This simple dialog box allows selection of a Sale from the Sales
    // supplied by the caller.
    // 
    public partial class SelectSaleDialog: Form
    {

        //
        // Standard constructor
        //
        public SelectSaleDialog()
        {
            InitializeComponent();
            // rowOffset starts at zero so that a selection made with the mouse or the Select
            // button is read without adjustment.
            rowOffset = 0;
        }

        //
        // Initialise the controls when the form is loaded.
        //
        private void SelectSaleDialog_Load(object sender, EventArgs e)
        {
            DataGridViewColumn c;
            resources = new AuctionManagerResources.Images();

            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;


            //
            // Create a local DataSet and Table to contain the sale data
            //
            DataTable t = new DataTable();
            // These column names must match the DataPropertyName values of the grid columns below,
            // and the table name "Sales" must match the DataMember set after them.
            t.TableName = "Sales";

            DataColumn col;
            col = new DataColumn();
            col.ColumnName = "ColumnDate";
            col.DataType = typeof(DateTime);
            t.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "ColumnLabel";
            col.DataType = typeof(string);
            t.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "ColumnTotal";
            col.DataType = typeof(decimal);
            t.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "ColumnName";
            col.DataType = typeof(string);
            t.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "ColumnID";
            col.DataType = typeof(Int32);
            t.Columns.Add(col);

            tablesDataSet = new DataSet();
            tablesDataSet.DataSetName = "tablesDataSet";
            tablesDataSet.Tables.Add(t);


            //
            // Configure the DataGridView columns and link to the DataSet
            //
            c = new DataGridViewTextBoxColumn();
            c.HeaderText = "Date";
            c.DataPropertyName = "ColumnDate";
            c.Name = "ColumnDate";
            c.Width = 75;
            dataGridView_Sales.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.HeaderText = "Label";
            c.DataPropertyName = "ColumnLabel";
            c.Name = "ColumnLabel";
            c.Width = 280;
            dataGridView_Sales.Columns.Add(c);

            // The "C2" format shows the total as currency with two decimals.
            c = new DataGridViewTextBoxColumn();
            c.HeaderText = "Total";
            c.DataPropertyName = "ColumnTotal";
            c.Name = "ColumnTotal";
            c.Width = 65;
            c.DefaultCellStyle.Format = "C2";
            dataGridView_Sales.Columns.Add(c);

            c = new DataGridViewTextBoxColumn();
            c.HeaderText = "Customer";
            c.DataPropertyName = "ColumnName";
            c.Name = "ColumnName";
            c.Width = 130;
            dataGridView_Sales.Columns.Add(c);

            // This column has no header and is hidden; it only carries the sale ID that the
            // closing handler reads.
            c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = "ColumnID";
            c.Name = "ColumnID";
            c.Visible = false;
            dataGridView_Sales.Columns.Add(c);

            dataGridView_Sales.DataSource = tablesDataSet;
            dataGridView_Sales.DataMember = "Sales";

            // Initialise the DataGridView style
            dataGridView_Sales.RowsDefaultCellStyle.SelectionBackColor = AuctionManagerResources.Colour.DarkBlue;
            dataGridView_Sales.AlternatingRowsDefaultCellStyle.BackColor = AuctionManagerResources.Colour.AlternatingBack;

            //
            // Add data from the sales, looking up customer names in the card set
            //
            for (int i = 0; i < sales.Length; i++)
            {
                // sales must be set before the dialog is shown, since it is read here without a
                // check; an empty array leaves the grid with no rows.
                DataRow r = tablesDataSet.Tables["Sales"].NewRow();
                r["ColumnDate"] = sales[i]["Date"];
                r["ColumnLabel"] = sales[i]["Label"];
                r["ColumnTotal"] = sales[i]["Total"];

                // Finds the card whose ID equals the sale's CardID; the first match gives
                // "FirstName LastName", and with no match the customer cell is set to an empty
                // string.
                DataRow[] card_rows = cards.Select("ID = " + sales[i]["CardID"]);
                if (card_rows.Length > 0)
                    r["ColumnName"] = card_rows[0]["FirstName"] + " " + card_rows[0]["LastName"];
                else
                    r["ColumnName"] = "";

                // The ID is assigned as a string and converted by the Int32 column, so the cell
                // holds an int, which the cast in the closing handler relies on.
                r["ColumnID"] = "" + sales[i]["ID"];
                tablesDataSet.Tables["Sales"].Rows.Add(r);
            }

            // Resetting the offset here means a reload never keeps an adjustment left by an
            // earlier Enter key.
            rowOffset = 0;
        }

        //
        // Close the form and record the selection
        //
        private void SelectSaleDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result records a choice; on Cancel, selected_id keeps whatever value it
            // already had.
            if (DialogResult == DialogResult.OK)
            {
                if (dataGridView_Sales.CurrentRow != null)
                {
                    // rowOffset is -1 only after Enter on a row other than the last. For example,
                    // Enter on row 3 of 10 that leaves row 4 current passes 4 + -1 = 3 to the
                    // utility, while an offset of 0 passes the index unchanged.
                    Utilities.DGV.SelectRow(dataGridView_Sales, dataGridView_Sales.CurrentRow.Index + rowOffset);
                    selected_id = (int)dataGridView_Sales.CurrentRow.Cells["ColumnID"].Value;
                }
                else
                    selected_id = -1;
            }
        }

        //
        // Close the form on double click
        //
        private void dataGridView_Sales_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking any cell accepts the current row exactly as the Select button does.
            DialogResult = DialogResult.OK;
            Close();
        }

        //
        // Compensate for the row change caused by the enter key
        //
        private void dataGridView_Sales_KeyDown(object sender, KeyEventArgs e)
        {
            // On the last row Enter has no next row to move to, so the offset stays 0; on any
            // earlier row it is set to -1 for the closing handler. KeyDown runs before KeyPress,
            // which then closes the form.
            if (e.KeyCode == Keys.Return && dataGridView_Sales.CurrentRow != null && dataGridView_Sales.CurrentRow.Index < dataGridView_Sales.Rows.Count - 1)
                rowOffset = -1;
        }

        //
        // Cancel when the escape key is pressed, select when enter is pressed
        //
        private void dataGridView_Sales_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape pressed in the grid closes with Cancel, the same result as the form's
            // CancelButton.
            if (e.KeyChar == (char)Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.KeyChar == '\r')
            {
                // Enter arrives here as a carriage return and closes with OK, so the closing
                // handler records the selection.
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
