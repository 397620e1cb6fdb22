/*
 * Provides a modal Windows Forms editor for one purchase order row, which the caller supplies
 * through purchase_order along with data, options, log, the two delegates and an optional partIDs
 * list before showing the form. On Load the order's fields are copied into the controls, and its
 * saved PurchaseOrderParts lines go into a private in-memory Parts table that the grid is bound
 * to; stock parts named in partIDs are appended as new lines. Grid edits and the money text boxes
 * recompute line subtotals and the order totals, and most edits set the changed flag. When the
 * form closes with OK, the controls are written back to the order, the grid lines are merged into
 * PurchaseOrderParts, stock counts are adjusted through the delegates, history rows are added and
 * each table is saved, all while a Monitor lock is held on the shared dataset. Window geometry,
 * column widths and splitter positions are stored back into options when the close handler runs to
 * its end.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Utilities;

namespace AuctionManager
{
    /// <summary>
    /// Dialog form; its public fields must be assigned after construction and before it is shown,
    /// because the Load and FormClosing handlers read them.
    /// </summary>
    public class EditPurchaseOrderDialog : Form
    {
        /// <summary>
        /// The order row being edited. A negative ID marks an order not yet in the database.
        /// FormClosing may swap this for the matching row found in PurchaseOrders before writing to
        /// it.
        /// </summary>
        public DataRow purchase_order;
        /// <summary>
        /// Comma-separated stock IDs that Load puts inside an "ID IN (...)" filter; each stock row
        /// found becomes a new line. An empty string adds nothing.
        /// </summary>
        public string partIDs;
        /// <summary>
        /// Shared database wrapper; its databaseDataSet is locked with Monitor while history is
        /// read and while the order is saved.
        /// </summary>
        public SqlDatabase.Database data;
        public Options options;
        private AuctionManagerResources.Images resources;
        /// <summary>
        /// Set to true only by the supplier website link handler, just before that handler closes
        /// the dialog.
        /// </summary>
        public bool visit_website;
        /// <summary>
        /// Decides what FormClosing does: when false the result is forced to Cancel and nothing is
        /// saved; when true the user is asked to confirm a cancel, or the order is saved on OK.
        /// </summary>
        private bool changed;
        /// <summary>
        /// Holds the single "Parts" table bound to the grid, a working copy of the order's lines.
        /// Lines with ID &gt;= 0 mirror saved PurchaseOrderParts rows and lines with ID &lt; 0 are
        /// new.
        /// </summary>
        private DataSet tablesDataSet;
        public Logging log;
        /// <summary>
        /// While true, TextChanged and CheckChanged leave the changed flag alone; the delete
        /// handler sets it around its updates to the totals boxes.
        /// </summary>
        private bool editing;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer SplitContainer_Bottom;
        private System.Windows.Forms.SplitContainer SplitContainer_Main;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox ListBox_History;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dateTimePicker_EstDelivery;
        private System.Windows.Forms.TextBox TextBox_SupplierName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.LinkLabel LinkLabel_VisitWebsite;
        private System.Windows.Forms.TextBox TextBox_SupplierCurrency;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox ComboBox_Status;
        private System.Windows.Forms.Button Button_ReceiveAll;
        private System.Windows.Forms.TextBox TextBox_PurchaseOrderNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox CheckBox_GST;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel Panel_Notes;
        private System.Windows.Forms.Panel Panel_Middle;
        private System.Windows.Forms.Panel Panel_Top;
        private System.Windows.Forms.TextBox TextBox_SupplierInvoiceNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel Panel_Bottom;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.DataGridView PartsTable;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox TextBox_Total;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TextBox_Subtotal;
        private System.Windows.Forms.TextBox TextBox_ShippingCost;
        private System.Windows.Forms.Button Button_AddPart;
        private System.Windows.Forms.Button Button_DeletePart;
        private System.Windows.Forms.TextBox TextBox_Notes;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dateTimePicker_Date;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TextBox_ExchangeRate;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Builds the Parts table schema and the grid columns bound to it. If any step throws,
        /// load_complete stays false and the finally block disposes the form before the exception
        /// continues to the caller.
        /// </summary>
        public EditPurchaseOrderDialog()
        {
            DataGridViewTextBoxColumn column;
            DataColumn dColumn = null;
            DataGridViewComboBoxColumn cbColumn = null;
            bool load_complete = false;

            try
            {
                InitializeComponent();

                partIDs = "";
                visit_website = false;

                resources = new AuctionManagerResources.Images();

                Button_OK.Image = resources.image_button_ok;
                Button_Cancel.Image = resources.image_button_cancel;
                Button_AddPart.Image = resources.image_button_add;
                Button_DeletePart.Image = resources.image_button_remove;

                dateTimePicker_Date.CustomFormat = " dd MMM yyyy";

                // setup the tables data set
                tablesDataSet = new DataSet();
                tablesDataSet.DataSetName = "tablesDataSet";

                // Every displayed value is kept as a string so cells can be blank and can hold
                // formatted dollar text; only PartID and ID are ints.
                DataTable part = new DataTable();
                part.TableName = "Parts";
                dColumn = new DataColumn();
                dColumn.ColumnName = "PartNumber";
                dColumn.DataType = typeof(string);
                part.Columns.Add(dColumn);
                dColumn = new DataColumn();
                dColumn.ColumnName = "SupplierPartNumber";
                dColumn.DataType = typeof(string);
                part.Columns.Add(dColumn);
                dColumn = new DataColumn();
                dColumn.ColumnName = "Description";
                dColumn.DataType = typeof(string);
                part.Columns.Add(dColumn);
                dColumn = new DataColumn();
                dColumn.ColumnName = "Quantity";
                dColumn.DataType = typeof(string); // needs to be a string for blank lines
                part.Columns.Add(dColumn);
                dColumn = new DataColumn();
                dColumn.ColumnName = "Received";
                dColumn.DataType = typeof(string); // needs to be a string for blank lines
                part.Columns.Add(dColumn);
                dColumn = new DataColumn();
                dColumn.ColumnName = "Price";
                dColumn.DataType = typeof(string);
                part.Columns.Add(dColumn);
                dColumn = new DataColumn();
                dColumn.ColumnName = "Subtotal";
                dColumn.DataType = typeof(string);
                part.Columns.Add(dColumn);
                dColumn = new DataColumn();
                dColumn.ColumnName = "PartID";
                dColumn.DataType = typeof(int);
                part.Columns.Add(dColumn);
                dColumn = new DataColumn();
                dColumn.ColumnName = "ID";
                dColumn.DataType = typeof(int);
                part.Columns.Add(dColumn);

                // Add the tables to the data set.
                tablesDataSet.Tables.Add(part);

                // Create columns and rows for the DataGridView.
                PartsTable.Columns.Clear();

                // The order of Add calls fixes the column indices used elsewhere: 0 PartNumber, 1
                // SupplierPartNumber, 2 Description, 3 Quantity, 4 Received, 5 Price, 6 Subtotal,
                // 7 PartID, 8 ID. CellBeginEdit tests index 0, CellEndEdit tests 3, 5 and 6, and
                // add_part selects index 2, so reordering these breaks those handlers.
                cbColumn = new DataGridViewComboBoxColumn();
                cbColumn.Items.Clear();
                // Items are filled on Load with non-built stock part numbers; CellBeginEdit
                // cancels editing of this column and opens a part picker instead, so the dropdown
                // itself is never used to choose.
                cbColumn.MaxDropDownItems = 1;
                cbColumn.DataPropertyName = "PartNumber";
                cbColumn.HeaderText = "Part Number";
                cbColumn.Name = "PartNumber";
                cbColumn.Width = 120;
                cbColumn.MinimumWidth = 40;
                cbColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                PartsTable.Columns.Add(cbColumn);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "SupplierPartNumber";
                column.HeaderText = "Supplier Part Number";
                column.Name = "SupplierPartNumber";
                column.ReadOnly = true;
                column.Width = 120;
                column.MinimumWidth = 40;
                PartsTable.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Description";
                column.HeaderText = "Description";
                column.Name = "Description";
                column.Width = 250;
                column.MinimumWidth = 40;
                PartsTable.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Quantity";
                column.HeaderText = "Quantity";
                column.Name = "Quantity";
                column.Width = 50;
                column.MinimumWidth = 40;
                PartsTable.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Received";
                column.HeaderText = "Received";
                column.Name = "Received";
                column.Width = 50;
                column.MinimumWidth = 40;
                column.Visible = true;
                // Received starts read-only when the order's stored status is below ItemsReceived;
                // ComboBox_Status_SelectedIndexChanged toggles this later as the status changes.
                column.ReadOnly = Ddb.GetIntValue(purchase_order, "Status") < PurchaseOrder.Status.ItemsReceived;
                PartsTable.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Price";
                column.HeaderText = "Price";
                column.Name = "Price";
                column.Width = 80;
                column.MinimumWidth = 40;
                PartsTable.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "Subtotal";
                column.HeaderText = "Subtotal";
                column.Name = "Subtotal";
                column.Width = 100;
                column.MinimumWidth = 40;
                PartsTable.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "PartID";
                column.HeaderText = "PartID";
                column.Name = "PartID";
                // The hidden PartID and ID columns keep each line's keys on its grid row; the
                // delete and part-picker handlers read ID back from the grid to find the Parts
                // table row.
                column.Visible = false;
                PartsTable.Columns.Add(column);

                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "ID";
                column.HeaderText = "ID";
                column.Name = "ID";
                column.Visible = false;
                PartsTable.Columns.Add(column);

                // The grid shows the "Parts" table of tablesDataSet, so adding, deleting or
                // changing rows in that table updates the grid, and cell edits write back into it.
                PartsTable.DataMember = "Parts";
                PartsTable.DataSource = tablesDataSet;

                load_complete = true;
            }
            finally
            {
                // Dispose runs only when an exception left setup unfinished; on success the form
                // is returned to the caller intact.
                if (load_complete == false)
                    Dispose(true);
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing is true, then lets the base
        /// Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It also wires the events: most input controls share the TextChanged
        /// handler, the Subtotal, Shipping and Total boxes share DollarTextBox_LoseFocus on Leave,
        /// and the exchange rate box has its own Leave check.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(EditPurchaseOrderDialog));
            this.TextBox_SupplierInvoiceNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.Button_ReceiveAll = new System.Windows.Forms.Button();
            this.PartsTable = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TextBox_Total = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TextBox_Subtotal = new System.Windows.Forms.TextBox();
            this.TextBox_ShippingCost = new System.Windows.Forms.TextBox();
            this.Button_AddPart = new System.Windows.Forms.Button();
            this.Button_DeletePart = new System.Windows.Forms.Button();
            this.TextBox_Notes = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dateTimePicker_Date = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.TextBox_ExchangeRate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Panel_Notes = new System.Windows.Forms.Panel();
            this.SplitContainer_Bottom = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ListBox_History = new System.Windows.Forms.ListBox();
            this.Panel_Middle = new System.Windows.Forms.Panel();
            this.Panel_Top = new System.Windows.Forms.Panel();
            this.dateTimePicker_EstDelivery = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.TextBox_SupplierCurrency = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.LinkLabel_VisitWebsite = new System.Windows.Forms.LinkLabel();
            this.TextBox_SupplierName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ComboBox_Status = new System.Windows.Forms.ComboBox();
            this.CheckBox_GST = new System.Windows.Forms.CheckBox();
            this.TextBox_PurchaseOrderNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SplitContainer_Main = new System.Windows.Forms.SplitContainer();
            this.Panel_Bottom.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartsTable)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Panel_Notes.SuspendLayout();
            this.SplitContainer_Bottom.Panel1.SuspendLayout();
            this.SplitContainer_Bottom.Panel2.SuspendLayout();
            this.SplitContainer_Bottom.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.Panel_Middle.SuspendLayout();
            this.Panel_Top.SuspendLayout();
            this.SplitContainer_Main.Panel1.SuspendLayout();
            this.SplitContainer_Main.Panel2.SuspendLayout();
            this.SplitContainer_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextBox_SupplierInvoiceNumber
            // 
            this.TextBox_SupplierInvoiceNumber.Location = new System.Drawing.Point(134, 60);
            this.TextBox_SupplierInvoiceNumber.MaxLength = 100;
            this.TextBox_SupplierInvoiceNumber.Name = "TextBox_SupplierInvoiceNumber";
            this.TextBox_SupplierInvoiceNumber.Size = new System.Drawing.Size(173, 20);
            this.TextBox_SupplierInvoiceNumber.TabIndex = 11;
            this.TextBox_SupplierInvoiceNumber.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Supplier Invoice Number:";
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.panel5);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 650);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(734, 32);
            this.Panel_Bottom.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Button_OK);
            this.panel5.Controls.Add(this.Button_Cancel);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(515, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(219, 32);
            this.panel5.TabIndex = 10;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(5, 0);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(100, 26);
            this.Button_OK.TabIndex = 8;
            this.Button_OK.Text = "  Done ";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(111, 0);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(100, 26);
            this.Button_Cancel.TabIndex = 9;
            this.Button_Cancel.Text = "  Cancel ";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.Button_ReceiveAll);
            this.groupBox7.Controls.Add(this.PartsTable);
            this.groupBox7.Controls.Add(this.panel1);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(8, 4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(8, 32, 8, 6);
            this.groupBox7.Size = new System.Drawing.Size(718, 313);
            this.groupBox7.TabIndex = 20;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Parts";
            // 
            // Button_ReceiveAll
            // 
            this.Button_ReceiveAll.Enabled = false;
            this.Button_ReceiveAll.Location = new System.Drawing.Point(8, 15);
            this.Button_ReceiveAll.Name = "Button_ReceiveAll";
            this.Button_ReceiveAll.Size = new System.Drawing.Size(98, 26);
            this.Button_ReceiveAll.TabIndex = 4;
            this.Button_ReceiveAll.Text = "Receive All";
            this.Button_ReceiveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_ReceiveAll.UseVisualStyleBackColor = true;
            this.Button_ReceiveAll.Click += new System.EventHandler(this.Button_ReceiveAll_Click);
            // 
            // PartsTable
            // 
            this.PartsTable.AllowUserToAddRows = false;
            this.PartsTable.AllowUserToDeleteRows = false;
            this.PartsTable.AllowUserToResizeRows = false;
            this.PartsTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.PartsTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PartsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.PartsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PartsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PartsTable.Location = new System.Drawing.Point(8, 45);
            this.PartsTable.MultiSelect = false;
            this.PartsTable.Name = "PartsTable";
            this.PartsTable.RowHeadersVisible = false;
            this.PartsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PartsTable.Size = new System.Drawing.Size(702, 234);
            this.PartsTable.TabIndex = 53;
            this.PartsTable.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.PartsTable_CellBeginEdit);
            this.PartsTable.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.PartsTable_ColumnHeaderMouseClick);
            this.PartsTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartsTable_CellEndEdit);
            this.PartsTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.PartsTable_DataError);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.Button_AddPart);
            this.panel1.Controls.Add(this.Button_DeletePart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 279);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(702, 28);
            this.panel1.TabIndex = 54;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.TextBox_Total);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.TextBox_Subtotal);
            this.panel2.Controls.Add(this.TextBox_ShippingCost);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(304, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(398, 28);
            this.panel2.TabIndex = 3;
            // 
            // TextBox_Total
            // 
            this.TextBox_Total.Location = new System.Drawing.Point(318, 6);
            this.TextBox_Total.MaxLength = 20;
            this.TextBox_Total.Name = "TextBox_Total";
            this.TextBox_Total.Size = new System.Drawing.Size(80, 20);
            this.TextBox_Total.TabIndex = 12;
            this.TextBox_Total.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_Total.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(144, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Shipping:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(282, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Total:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Subtotal:";
            // 
            // TextBox_Subtotal
            // 
            this.TextBox_Subtotal.Location = new System.Drawing.Point(59, 6);
            this.TextBox_Subtotal.MaxLength = 20;
            this.TextBox_Subtotal.Name = "TextBox_Subtotal";
            this.TextBox_Subtotal.Size = new System.Drawing.Size(80, 20);
            this.TextBox_Subtotal.TabIndex = 10;
            this.TextBox_Subtotal.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_Subtotal.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
            // 
            // TextBox_ShippingCost
            // 
            this.TextBox_ShippingCost.Location = new System.Drawing.Point(197, 6);
            this.TextBox_ShippingCost.MaxLength = 20;
            this.TextBox_ShippingCost.Name = "TextBox_ShippingCost";
            this.TextBox_ShippingCost.Size = new System.Drawing.Size(80, 20);
            this.TextBox_ShippingCost.TabIndex = 11;
            this.TextBox_ShippingCost.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_ShippingCost.Leave += new System.EventHandler(this.DollarTextBox_LoseFocus);
            // 
            // Button_AddPart
            // 
            this.Button_AddPart.Location = new System.Drawing.Point(0, 3);
            this.Button_AddPart.Name = "Button_AddPart";
            this.Button_AddPart.Size = new System.Drawing.Size(85, 26);
            this.Button_AddPart.TabIndex = 1;
            this.Button_AddPart.Text = "  Add  ";
            this.Button_AddPart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_AddPart.UseVisualStyleBackColor = true;
            this.Button_AddPart.Click += new System.EventHandler(this.Button_AddPart_Click);
            // 
            // Button_DeletePart
            // 
            this.Button_DeletePart.Enabled = false;
            this.Button_DeletePart.Location = new System.Drawing.Point(91, 3);
            this.Button_DeletePart.Name = "Button_DeletePart";
            this.Button_DeletePart.Size = new System.Drawing.Size(85, 26);
            this.Button_DeletePart.TabIndex = 2;
            this.Button_DeletePart.Text = "Remove";
            this.Button_DeletePart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_DeletePart.UseVisualStyleBackColor = true;
            this.Button_DeletePart.Click += new System.EventHandler(this.Button_DeletePart_Click);
            // 
            // TextBox_Notes
            // 
            this.TextBox_Notes.AcceptsReturn = true;
            this.TextBox_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Notes.Location = new System.Drawing.Point(0, 13);
            this.TextBox_Notes.MaxLength = 1000;
            this.TextBox_Notes.Multiline = true;
            this.TextBox_Notes.Name = "TextBox_Notes";
            this.TextBox_Notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBox_Notes.Size = new System.Drawing.Size(718, 105);
            this.TextBox_Notes.TabIndex = 26;
            this.TextBox_Notes.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(38, 13);
            this.label18.TabIndex = 27;
            this.label18.Text = "Notes:";
            // 
            // dateTimePicker_Date
            // 
            this.dateTimePicker_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Date.Location = new System.Drawing.Point(580, 6);
            this.dateTimePicker_Date.Name = "dateTimePicker_Date";
            this.dateTimePicker_Date.Size = new System.Drawing.Size(138, 20);
            this.dateTimePicker_Date.TabIndex = 28;
            this.dateTimePicker_Date.ValueChanged += new System.EventHandler(this.TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(545, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 13);
            this.label9.TabIndex = 29;
            this.label9.Text = "Date:";
            // 
            // TextBox_ExchangeRate
            // 
            this.TextBox_ExchangeRate.Location = new System.Drawing.Point(413, 35);
            this.TextBox_ExchangeRate.MaxLength = 20;
            this.TextBox_ExchangeRate.Name = "TextBox_ExchangeRate";
            this.TextBox_ExchangeRate.Size = new System.Drawing.Size(70, 20);
            this.TextBox_ExchangeRate.TabIndex = 30;
            this.TextBox_ExchangeRate.TextChanged += new System.EventHandler(this.TextChanged);
            this.TextBox_ExchangeRate.Leave += new System.EventHandler(this.TextBox_ExchangeRate_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(327, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Exchange Rate:";
            // 
            // Panel_Notes
            // 
            this.Panel_Notes.Controls.Add(this.SplitContainer_Bottom);
            this.Panel_Notes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Notes.Location = new System.Drawing.Point(0, 0);
            this.Panel_Notes.Name = "Panel_Notes";
            this.Panel_Notes.Padding = new System.Windows.Forms.Padding(8, 4, 8, 5);
            this.Panel_Notes.Size = new System.Drawing.Size(734, 243);
            this.Panel_Notes.TabIndex = 32;
            // 
            // SplitContainer_Bottom
            // 
            this.SplitContainer_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer_Bottom.Location = new System.Drawing.Point(8, 4);
            this.SplitContainer_Bottom.Name = "SplitContainer_Bottom";
            this.SplitContainer_Bottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer_Bottom.Panel1
            // 
            this.SplitContainer_Bottom.Panel1.Controls.Add(this.TextBox_Notes);
            this.SplitContainer_Bottom.Panel1.Controls.Add(this.label18);
            // 
            // SplitContainer_Bottom.Panel2
            // 
            this.SplitContainer_Bottom.Panel2.Controls.Add(this.groupBox3);
            this.SplitContainer_Bottom.Size = new System.Drawing.Size(718, 234);
            this.SplitContainer_Bottom.SplitterDistance = 118;
            this.SplitContainer_Bottom.TabIndex = 28;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ListBox_History);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.groupBox3.Size = new System.Drawing.Size(718, 112);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "History";
            // 
            // ListBox_History
            // 
            this.ListBox_History.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBox_History.FormattingEnabled = true;
            this.ListBox_History.HorizontalScrollbar = true;
            this.ListBox_History.Location = new System.Drawing.Point(8, 17);
            this.ListBox_History.Name = "ListBox_History";
            this.ListBox_History.Size = new System.Drawing.Size(702, 82);
            this.ListBox_History.TabIndex = 50;
            // 
            // Panel_Middle
            // 
            this.Panel_Middle.Controls.Add(this.groupBox7);
            this.Panel_Middle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Middle.Location = new System.Drawing.Point(0, 0);
            this.Panel_Middle.Name = "Panel_Middle";
            this.Panel_Middle.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this.Panel_Middle.Size = new System.Drawing.Size(734, 321);
            this.Panel_Middle.TabIndex = 33;
            // 
            // Panel_Top
            // 
            this.Panel_Top.Controls.Add(this.dateTimePicker_EstDelivery);
            this.Panel_Top.Controls.Add(this.label11);
            this.Panel_Top.Controls.Add(this.TextBox_SupplierCurrency);
            this.Panel_Top.Controls.Add(this.label10);
            this.Panel_Top.Controls.Add(this.LinkLabel_VisitWebsite);
            this.Panel_Top.Controls.Add(this.TextBox_SupplierName);
            this.Panel_Top.Controls.Add(this.label8);
            this.Panel_Top.Controls.Add(this.label7);
            this.Panel_Top.Controls.Add(this.ComboBox_Status);
            this.Panel_Top.Controls.Add(this.CheckBox_GST);
            this.Panel_Top.Controls.Add(this.TextBox_PurchaseOrderNumber);
            this.Panel_Top.Controls.Add(this.label3);
            this.Panel_Top.Controls.Add(this.dateTimePicker_Date);
            this.Panel_Top.Controls.Add(this.label9);
            this.Panel_Top.Controls.Add(this.label2);
            this.Panel_Top.Controls.Add(this.TextBox_SupplierInvoiceNumber);
            this.Panel_Top.Controls.Add(this.label1);
            this.Panel_Top.Controls.Add(this.TextBox_ExchangeRate);
            this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Top.Location = new System.Drawing.Point(0, 0);
            this.Panel_Top.Name = "Panel_Top";
            this.Panel_Top.Size = new System.Drawing.Size(734, 82);
            this.Panel_Top.TabIndex = 34;
            // 
            // dateTimePicker_EstDelivery
            // 
            this.dateTimePicker_EstDelivery.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_EstDelivery.Location = new System.Drawing.Point(580, 60);
            this.dateTimePicker_EstDelivery.Name = "dateTimePicker_EstDelivery";
            this.dateTimePicker_EstDelivery.Size = new System.Drawing.Size(138, 20);
            this.dateTimePicker_EstDelivery.TabIndex = 44;
            this.dateTimePicker_EstDelivery.ValueChanged += new System.EventHandler(this.TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(513, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 13);
            this.label11.TabIndex = 43;
            this.label11.Text = "Est Delivery:";
            // 
            // TextBox_SupplierCurrency
            // 
            this.TextBox_SupplierCurrency.Location = new System.Drawing.Point(443, 6);
            this.TextBox_SupplierCurrency.MaxLength = 50;
            this.TextBox_SupplierCurrency.Name = "TextBox_SupplierCurrency";
            this.TextBox_SupplierCurrency.ReadOnly = true;
            this.TextBox_SupplierCurrency.Size = new System.Drawing.Size(70, 20);
            this.TextBox_SupplierCurrency.TabIndex = 40;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(390, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 41;
            this.label10.Text = "Currency:";
            // 
            // LinkLabel_VisitWebsite
            // 
            this.LinkLabel_VisitWebsite.AutoSize = true;
            this.LinkLabel_VisitWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LinkLabel_VisitWebsite.Location = new System.Drawing.Point(260, 9);
            this.LinkLabel_VisitWebsite.Name = "LinkLabel_VisitWebsite";
            this.LinkLabel_VisitWebsite.Size = new System.Drawing.Size(116, 13);
            this.LinkLabel_VisitWebsite.TabIndex = 39;
            this.LinkLabel_VisitWebsite.TabStop = true;
            this.LinkLabel_VisitWebsite.Text = "Visit Supplier Website...";
            this.LinkLabel_VisitWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel_VisitWebsite_LinkClicked);
            // 
            // TextBox_SupplierName
            // 
            this.TextBox_SupplierName.Location = new System.Drawing.Point(57, 6);
            this.TextBox_SupplierName.MaxLength = 500;
            this.TextBox_SupplierName.Name = "TextBox_SupplierName";
            this.TextBox_SupplierName.ReadOnly = true;
            this.TextBox_SupplierName.Size = new System.Drawing.Size(195, 20);
            this.TextBox_SupplierName.TabIndex = 37;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Supplier:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(538, 35);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Status:";
            // 
            // ComboBox_Status
            // 
            this.ComboBox_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Status.FormattingEnabled = true;
            this.ComboBox_Status.Location = new System.Drawing.Point(580, 32);
            this.ComboBox_Status.Name = "ComboBox_Status";
            this.ComboBox_Status.Size = new System.Drawing.Size(138, 21);
            this.ComboBox_Status.TabIndex = 35;
            this.ComboBox_Status.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Status_SelectedIndexChanged);
            this.ComboBox_Status.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // CheckBox_GST
            // 
            this.CheckBox_GST.AutoSize = true;
            this.CheckBox_GST.Location = new System.Drawing.Point(331, 62);
            this.CheckBox_GST.Name = "CheckBox_GST";
            this.CheckBox_GST.Size = new System.Drawing.Size(92, 17);
            this.CheckBox_GST.TabIndex = 34;
            this.CheckBox_GST.Text = "GST Included";
            this.CheckBox_GST.UseVisualStyleBackColor = true;
            this.CheckBox_GST.CheckedChanged += new System.EventHandler(this.CheckChanged);
            // 
            // TextBox_PurchaseOrderNumber
            // 
            this.TextBox_PurchaseOrderNumber.Location = new System.Drawing.Point(134, 35);
            this.TextBox_PurchaseOrderNumber.MaxLength = 100;
            this.TextBox_PurchaseOrderNumber.Name = "TextBox_PurchaseOrderNumber";
            this.TextBox_PurchaseOrderNumber.Size = new System.Drawing.Size(173, 20);
            this.TextBox_PurchaseOrderNumber.TabIndex = 32;
            this.TextBox_PurchaseOrderNumber.TextChanged += new System.EventHandler(this.TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Purchase Order Number:";
            // 
            // SplitContainer_Main
            // 
            this.SplitContainer_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer_Main.Location = new System.Drawing.Point(0, 82);
            this.SplitContainer_Main.Name = "SplitContainer_Main";
            this.SplitContainer_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer_Main.Panel1
            // 
            this.SplitContainer_Main.Panel1.Controls.Add(this.Panel_Middle);
            // 
            // SplitContainer_Main.Panel2
            // 
            this.SplitContainer_Main.Panel2.Controls.Add(this.Panel_Notes);
            this.SplitContainer_Main.Size = new System.Drawing.Size(734, 568);
            this.SplitContainer_Main.SplitterDistance = 321;
            this.SplitContainer_Main.TabIndex = 29;
            // 
            // EditPurchaseOrderDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(734, 682);
            this.Controls.Add(this.SplitContainer_Main);
            this.Controls.Add(this.Panel_Top);
            this.Controls.Add(this.Panel_Bottom);
            this.Icon = ((System.Drawing.Icon)(resourceManager.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 650);
            this.Name = "EditPurchaseOrderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Purchase Order";
            this.Load += new System.EventHandler(this.EditPurchaseOrderDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditPurchaseOrderDialog_FormClosing);
            this.Resize += new System.EventHandler(this.EditPurchaseOrderDialog_Resize);
            this.Panel_Bottom.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PartsTable)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.Panel_Notes.ResumeLayout(false);
            this.SplitContainer_Bottom.Panel1.ResumeLayout(false);
            this.SplitContainer_Bottom.Panel1.PerformLayout();
            this.SplitContainer_Bottom.Panel2.ResumeLayout(false);
            this.SplitContainer_Bottom.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.Panel_Middle.ResumeLayout(false);
            this.Panel_Top.ResumeLayout(false);
            this.Panel_Top.PerformLayout();
            this.SplitContainer_Main.Panel1.ResumeLayout(false);
            this.SplitContainer_Main.Panel2.ResumeLayout(false);
            this.SplitContainer_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Rebuilds the history list: the last-edited label first, then the order's history rows
        /// newest first (ties on Date broken by higher ID), then the created-by label last. Empty
        /// labels are skipped. Any exception is logged and leaves the list with whatever was added
        /// before it.
        /// </summary>
        private void fill_history_table()
        {
            string label;
            DataRow[] lines = null;

            // setup the history listbox
            ListBox_History.Items.Clear();

            try
            {
                // Locks the shared dataset so the Users and PurchaseOrderHistory tables are read
                // under the same lock that FormClosing holds while saving; the finally block
                // releases it.
                Monitor.Enter(data.databaseDataSet);

                label = PurchaseOrderHistory.Type.GenerateLastEditedByLabel(purchase_order, data.databaseDataSet.Users);

                if (label.Length > 0)
                    ListBox_History.Items.Add(label);

                // The filter is built by concatenating the order ID, e.g. ID 42 gives
                // "PurchaseOrderID = 42".
                lines = data.databaseDataSet.PurchaseOrderHistory.Select("PurchaseOrderID = " + purchase_order["ID"], "Date DESC, ID DESC");

                for (int iLine = 0; iLine < lines.Length; iLine++)
                {
                    ListBox_History.Items.Add(PurchaseOrderHistory.Type.GenerateLabel(lines[iLine], data.databaseDataSet.Users));
                }

                label = PurchaseOrderHistory.Type.GenerateCreatedByLabel(purchase_order, data.databaseDataSet.Users);

                if (label.Length > 0)
                    ListBox_History.Items.Add(label);
            }
            catch (Exception ex)
            {
                log.Error("#ESD.FHT.010", "Error loading history for sale " + purchase_order["ID"] + ". " + ex.ToString());
            }
            finally
            {
                Monitor.Exit(data.databaseDataSet);
            }
        }

        /// <summary>
        /// Records an Added history row for this order with the current user; -1 and 0 fill the
        /// status and percent arguments, which do not apply to this type.
        /// </summary>
        private void addHistory_Added(string text)
        {
            data.AddPurchaseOrderHistory(PurchaseOrderHistory.Type.Added, options.general.current_user_id, text, Ddb.GetIntValue(purchase_order, "ID"), -1, 0, false);
        }

        /// <summary>
        /// Records an Edited history row; used when an existing order was saved and no status or
        /// items-received entry was added for that save.
        /// </summary>
        private void addHistory_Edited(string text)
        {
            data.AddPurchaseOrderHistory(PurchaseOrderHistory.Type.Edited, options.general.current_user_id, text, Ddb.GetIntValue(purchase_order, "ID"), -1, 0, false);
        }

        /// <summary>
        /// Records a StatusChange history row carrying the new numeric status; percent is passed as
        /// 0.
        /// </summary>
        private void addHistory_StatusChanged(string text, int status)
        {
            data.AddPurchaseOrderHistory(PurchaseOrderHistory.Type.StatusChange, options.general.current_user_id, text, Ddb.GetIntValue(purchase_order, "ID"), status, 0, false);
        }

        /// <summary>
        /// Records an ItemsReceived history row carrying the percent of ordered quantity received;
        /// status is passed as -1.
        /// </summary>
        private void addHistory_ItemsReceived(string text, int percent)
        {
            data.AddPurchaseOrderHistory(PurchaseOrderHistory.Type.ItemsReceived, options.general.current_user_id, text, Ddb.GetIntValue(purchase_order, "ID"), -1, percent, false);
        }

        /// <summary>
        /// Builds a tool tip of the form "PN (n On Hand, m on Order)" for one part number and puts
        /// it on every grid row showing that number. The on-hand count comes from the Stock row
        /// only when exactly one row matches, otherwise it stays 0.
        /// </summary>
        private void set_tool_tips(string pn)
        {
            DataRow[] part_rows;
            int count;
            string tip_text;

            count = 0;
            // Single quotes are doubled so the number stays one literal in the filter, e.g. O'Ring
            // becomes 'O''Ring'. Concatenating with "" turns a null pn into an empty string.
            part_rows = data.databaseDataSet.Stock.Select("PartNumber = '" + ("" + pn).Replace("'", "''") + "'");

            if (part_rows.Length == 1)
                count = (int)part_rows[0]["Count"];

            // part_rows[0] is read even when the lookup found no row, whereas count falls back to 0.
            tip_text = pn + " (" + count + " On Hand, " + data.Functions.GetPartOnOrderQuantity(part_rows[0]) + " on Order)";

            // Every row with the same part number gets the same text, so calling this after a line
            // is removed or changed refreshes the remaining duplicates.
            for (int i = 0; i < PartsTable.Rows.Count; i++)
                if ((string)PartsTable.Rows[i].Cells["PartNumber"].Value == pn)
                    PartsTable.Rows[i].Cells["PartNumber"].ToolTipText = tip_text;
        }

        /// <summary>
        /// Appends one grid line for a stock row: quantity is the part's MOQ, price is its
        /// SupplierPrice shown to 4 places, and the line subtotal is price times MOQ shown to 2
        /// places, e.g. 1.2345 x 10 = 12.345 formatted to two decimals. It then refreshes tool tips
        /// and the order totals.
        /// </summary>
        public void add_part(DataRow part)
        {
            DataRow newLine = null;

            // get a unique id
            newLine = tablesDataSet.Tables["Parts"].NewRow();
            // FormClosing inserts lines with ID < 0 as new PurchaseOrderParts rows and matches
            // lines with ID >= 0 to saved rows, so the ID assigned here must fall below zero and
            // must not clash with other lines.
            newLine["ID"] = Ddb.GetUniqueInvalidTableID(tablesDataSet.Tables["Parts"], "ID");
            newLine["PartID"] = part["ID"];
            newLine["PartNumber"] = "" + part["PartNumber"];
            newLine["SupplierPartNumber"] = part["SupplierPartNumber"];
            newLine["Description"] = part["Description"];
            newLine["Quantity"] = Ddb.GetIntValue(part, "MOQ");

            // The Receive All button is enabled only while the status is ItemsReceived, so a new
            // line starts with 0 received in that state and blank otherwise.
            if (Button_ReceiveAll.Enabled)
                newLine["Received"] = 0;
            else
                newLine["Received"] = DBNull.Value;

            decimal supplier_price = Ddb.GetDecimalValue(part, "SupplierPrice");

            newLine["Price"] = Strings.Decimal2DollarString(supplier_price, 4);

            decimal subtotal;
            decimal quantity = Ddb.GetIntValue(part, "MOQ");
            subtotal = supplier_price * quantity;
            newLine["Subtotal"] = Strings.Decimal2DollarString(subtotal, 2);

            tablesDataSet.Tables["Parts"].Rows.Add(newLine);

            set_tool_tips("" + part["PartNumber"]);

            // update the totals
            update_totals();

            // Column 2 is Description, so focus lands on the new line's description ready for
            // typing.
            if (PartsTable.Visible)
                PartsTable.CurrentCell = PartsTable[2, PartsTable.Rows.Count - 1];
        }

        /// <summary>
        /// Adds up the Subtotal cell of every grid row, then sets Subtotal to that sum and Total to
        /// the sum plus the parsed shipping text, both to 4 places. For example, lines of 12.35 and
        /// 7.50 with shipping 5 give 19.85 and 24.85. Any value typed into Subtotal or Total by
        /// hand is overwritten.
        /// </summary>
        public void update_totals()
        {
            decimal subtotal = 0, shippingCost, total;

            for (int i = 0; i < PartsTable.Rows.Count; i++)
            {
                subtotal += Strings.DollarString2Decimal("" + PartsTable.Rows[i].Cells["Subtotal"].Value);
            }

            TextBox_Subtotal.Text = Strings.Decimal2DollarString(subtotal, 4);

            // update the total.
            shippingCost = Strings.DollarString2Decimal(TextBox_ShippingCost.Text);
            total = subtotal + shippingCost;
            TextBox_Total.Text = Strings.Decimal2DollarString(total, 4);
        }

        /// <summary>
        /// Supplied by the caller and called from FormClosing with a part ID and a signed change to
        /// its stock count; writeThrough is passed as false on every call here.
        /// </summary>
        public delegate void adjustStockCountDelegate(int partID, int countChange, bool writeThrough);
        public adjustStockCountDelegate delegate_adjust_stock_count;

        /// <summary>
        /// Supplied by the caller and called from FormClosing with the ID of each part whose order
        /// lines or stock count may have changed.
        /// </summary>
        public delegate void updateTablePartDelegate(int partID);
        public updateTablePartDelegate delegate_update_table_part;

        #region Form Event Methods

        /// <summary>
        /// Fills the controls from purchase_order and its saved lines, appends any parts from
        /// partIDs, loads history, restores the saved layout, and finally resets changed so that
        /// only the appended parts count as an edit.
        /// </summary>
        private void EditPurchaseOrderDialog_Load(object sender, EventArgs e)
        {
            // populate the combo boxes
            DataRow[] parts = data.databaseDataSet.Stock.Select("IsBuilt = false");
            ((DataGridViewComboBoxColumn)PartsTable.Columns["PartNumber"]).Items.Clear();

            for (int i = 0; i < parts.Length; i++)
            {
                ((DataGridViewComboBoxColumn)PartsTable.Columns["PartNumber"]).Items.Add("" + parts[i]["PartNumber"]);
            }

            // Added in status order so that a combo index equals the numeric status: Load sets
            // SelectedIndex from Status and FormClosing stores SelectedIndex back as Status.
            ComboBox_Status.Items.Add(PurchaseOrder.StatusText.Pending);
            ComboBox_Status.Items.Add(PurchaseOrder.StatusText.Paid);
            ComboBox_Status.Items.Add(PurchaseOrder.StatusText.ItemsReceived);
            ComboBox_Status.Items.Add(PurchaseOrder.StatusText.Complete);

            // get the supplier information
            DataRow[] suppliers = data.databaseDataSet.Suppliers.Select("ID = " + purchase_order["SupplierID"]);

            if (suppliers.Length == 1)
            {
                TextBox_SupplierName.Text = Ddb.GetStrValue(suppliers[0], "Name");

                DataRow[] currencies = data.databaseDataSet.Currencies.Select("ID = " + suppliers[0]["CurrencyID"]);

                if (currencies.Length == 1)
                {
                    TextBox_SupplierCurrency.Text = Ddb.GetStrValue(currencies[0], "Name");
                }
            }

            TextBox_SupplierInvoiceNumber.Text = Ddb.GetStrValue(purchase_order, "SupplierInvoiceNo");
            TextBox_PurchaseOrderNumber.Text = Ddb.GetStrValue(purchase_order, "PurchaseNo");

            // Shown as the plain decimal rather than a dollar string; FormClosing parses it back
            // with DollarString2Decimal.
            TextBox_ExchangeRate.Text = "" + Ddb.GetDecimalValue(purchase_order, "ExchangeRate");

            // An unset date reads as DateTime.MinValue, which DateTimePicker rejects because it is
            // below the picker's MinDate, so the row itself gets the current time first.
            if (Ddb.GetDateTimeValue(purchase_order, "EstDeliveryDate") == DateTime.MinValue)
            {
                purchase_order["EstDeliveryDate"] = DateTime.Now;
            }

            dateTimePicker_EstDelivery.Value = Ddb.GetDateTimeValue(purchase_order, "EstDeliveryDate");

            CheckBox_GST.Checked = Ddb.GetBoolValue(purchase_order, "GST");

            // The totals shown come from the stored order fields, not from the lines;
            // update_totals recomputes them only when a line is added or edited.
            decimal subtotal = Ddb.GetDecimalValue(purchase_order, "Subtotal");
            TextBox_Subtotal.Text = Strings.Decimal2DollarString(subtotal, 4);

            decimal shipping = Ddb.GetDecimalValue(purchase_order, "Shipping");
            TextBox_ShippingCost.Text = Strings.Decimal2DollarString(shipping, 4);

            decimal total = Ddb.GetDecimalValue(purchase_order, "Total");
            TextBox_Total.Text = Strings.Decimal2DollarString(total, 4);

            TextBox_Notes.Text = Ddb.GetStrValue(purchase_order, "Note");
            DateTime date = Ddb.GetDateTimeValue(purchase_order, "Date");
            dateTimePicker_Date.Value = date;

            // Setting the index raises SelectedIndexChanged, which enables or disables Receive
            // All, the Received column and the delivery date to match the loaded status.
            ComboBox_Status.SelectedIndex = Ddb.GetIntValue(purchase_order, "Status");

            // add the parts
            DataRow[] purchaseOrderParts = data.databaseDataSet.PurchaseOrderParts.Select("(PurchaseOrderID = " + purchase_order["ID"] + ") AND (ID >= 0)", "ID ASC");
            DataRow[] foundParts;

            if (purchaseOrderParts.Length > 0)
            {
                // fill the table
                for (int i = 0; i < purchaseOrderParts.Length; i++)
                {
                    // get the part information
                    foundParts = data.databaseDataSet.Stock.Select("ID = " + purchaseOrderParts[i]["PartID"]);

                    // A line whose PartID has no Stock row is not shown; because FormClosing
                    // deletes saved lines missing from the grid, saving with OK removes such a
                    // line.
                    if (foundParts.Length > 0)
                    {
                        DataRow newLine = tablesDataSet.Tables["Parts"].NewRow();
                        newLine["ID"] = purchaseOrderParts[i]["ID"];
                        newLine["PartID"] = purchaseOrderParts[i]["PartID"];
                        newLine["PartNumber"] = Ddb.GetStrValue(foundParts[0], "PartNumber");

                        // The line's own supplier part number is used when present, otherwise the
                        // stock part's current one.
                        string supplierPartNumber = Ddb.GetStrValue(purchaseOrderParts[i], "SupplierPartNumber");

                        if (supplierPartNumber.Length == 0)
                            supplierPartNumber = Ddb.GetStrValue(foundParts[0], "SupplierPartNumber");

                        newLine["SupplierPartNumber"] = supplierPartNumber;
                        newLine["Description"] = Ddb.GetStrValue(purchaseOrderParts[i], "Description");
                        newLine["Quantity"] = Ddb.GetIntValue(purchaseOrderParts[i], "Quantity", 0);

                        // Received quantities are shown only when the stored status is
                        // ItemsReceived or later; in earlier states the cell stays blank.
                        if (Ddb.GetIntValue(purchase_order, "Status") >= PurchaseOrder.Status.ItemsReceived)
                            newLine["Received"] = Ddb.GetIntValue(purchaseOrderParts[i], "ReceivedQuantity", 0);
                        else
                            newLine["Received"] = DBNull.Value;

                        decimal price = Ddb.GetDecimalValue(purchaseOrderParts[i], "Price");
                        newLine["Price"] = Strings.Decimal2DollarString(price, 4);

                        decimal lineSubtotal;
                        decimal quantity = Ddb.GetIntValue(purchaseOrderParts[i], "Quantity");
                        // Line subtotal is the stored price times the stored quantity, shown to 2
                        // places, e.g. 2.5 x 4 = 10.00.
                        lineSubtotal = Ddb.GetDecimalValue(purchaseOrderParts[i], "Price") * quantity;
                        newLine["Subtotal"] = Strings.Decimal2DollarString(lineSubtotal, 2);

                        tablesDataSet.Tables["Parts"].Rows.Add(newLine);

                        set_tool_tips((string)foundParts[0]["PartNumber"]);
                    }
                }

                // Remove is enabled only when at least one saved line exists for the order.
                Button_DeletePart.Enabled = true;
            }

            bool new_parts = false;

            if (partIDs.Length > 0)
            {
                // select the parts
                DataRow[] newParts = data.databaseDataSet.Stock.Select("ID IN (-1," + partIDs + ")", "PartNumber ASC");

                // add the part lines
                for (int i = 0; i < newParts.Length; i++)
                {
                    add_part(newParts[i]);
                }

                // the new parts count as a change
                new_parts = true;
            }

            // Called once the lines are in place; it locks the shared dataset itself.
            fill_history_table();

            // set the window size
            if (options.purchase_orders.window_top != int.MinValue &&
                options.purchase_orders.window_left != int.MinValue)
            {

                this.Top = options.purchase_orders.window_top;
                this.Left = options.purchase_orders.window_left;
                this.Height = options.purchase_orders.window_height;
                this.Width = options.purchase_orders.window_width;
            }

            // Column widths are applied from options on every load.
            PartsTable.Columns["PartNumber"].Width = options.purchase_orders.column_width_pn;
            PartsTable.Columns["SupplierPartNumber"].Width = options.purchase_orders.column_width_spn;
            PartsTable.Columns["Description"].Width = options.purchase_orders.column_width_desc;
            PartsTable.Columns["Quantity"].Width = options.purchase_orders.column_width_quantity;
            PartsTable.Columns["Received"].Width = options.purchase_orders.column_width_received;
            PartsTable.Columns["Price"].Width = options.purchase_orders.column_width_price;
            PartsTable.Columns["Subtotal"].Width = options.purchase_orders.column_width_subtotal;

            // A splitter distance of zero or less means none was stored, so the designer default
            // stays.
            if (options.purchase_orders.parts_splitter_distance > 0)
                SplitContainer_Main.SplitterDistance = options.purchase_orders.parts_splitter_distance;

            if (options.purchase_orders.notes_splitter_distance > 0)
                SplitContainer_Bottom.SplitterDistance = options.purchase_orders.notes_splitter_distance;

            // reset the changed flag
            changed = new_parts;
            // Filling the controls above raises TextChanged, CheckChanged and
            // SelectedIndexChanged, which set changed; the reset just before this line discards
            // those so only parts added from partIDs count as an edit.
            editing = false;
        }

        /// <summary>
        /// Runs for every close. Unchanged: the result is forced to Cancel. Changed with Cancel:
        /// the user confirms, and either the close is stopped or the pending changes in
        /// PurchaseOrderParts and PurchaseOrders are rejected. Changed with OK: the order and its
        /// lines are written and saved under the dataset lock. Layout is then stored in options
        /// unless a save step returned early.
        /// </summary>
        private void EditPurchaseOrderDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataRow[] matches = null;
            int status;
            int newStatus;
            DataRow[] lines = null;
            DataRow[] parts = null;
            DataRow newLine = null;
            int partID, oldPartID;
            int received, oldReceived;
            int totalQuantity, totalReceived;
            decimal price;
            bool update_stock = false;
            bool status_only = false;
            string kept_ids = "";

            // Forcing Cancel here tells the caller nothing was saved, even when Done was pressed.
            if (changed == false)
            {
                // nothing has changed. Set the result to cancel
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    if (MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        // Setting e.Cancel keeps the dialog open with the user's edits still in
                        // place.
                        e.Cancel = true;
                    }
                    else
                    {
                        // RejectChanges reverts every uncommitted change in these two tables, not
                        // only rows this dialog touched.
                        data.databaseDataSet.PurchaseOrderParts.RejectChanges();
                        data.databaseDataSet.PurchaseOrders.RejectChanges();
                    }
                }
                else
                {
                    // Moving focus raises Leave on the box that had it, so DollarTextBox_LoseFocus
                    // or the exchange rate check runs before the text is read below.
                    Button_OK.Focus();
                    // status is the order's stored status before this edit; newStatus is the combo
                    // index, which equals the numeric status.
                    status = Ddb.GetIntValue(purchase_order, "Status");
                    newStatus = ComboBox_Status.SelectedIndex;

                    // Held until the finally block, so the order, its lines, stock and history are
                    // written without another holder of this lock working on the dataset at the
                    // same time.
                    Monitor.Enter(data.databaseDataSet);

                    try
                    {
                        // get the purchase order

                        if (Ddb.GetIntValue(purchase_order, "ID") >= 0)
                        {
                            // For a saved order the fields are written into the row held in
                            // PurchaseOrders, so UpdateTable sees them as changes to that row.
                            matches = data.databaseDataSet.PurchaseOrders.Select("ID = " + purchase_order["ID"]);

                            if (matches.Length > 0)
                            {
                                purchase_order = matches[0];
                            }
                        }

                        // fill the purchase order data
                        purchase_order["SupplierInvoiceNo"] = TextBox_SupplierInvoiceNumber.Text;
                        purchase_order["PurchaseNo"] = TextBox_PurchaseOrderNumber.Text;

                        purchase_order["ExchangeRate"] = Strings.DollarString2Decimal(TextBox_ExchangeRate.Text);

                        // Both dates are truncated to midnight, so only the calendar day is
                        // stored.
                        DateTime date = dateTimePicker_EstDelivery.Value;
                        date = date.Date;
                        purchase_order["EstDeliveryDate"] = date;

                        purchase_order["GST"] = CheckBox_GST.Checked;

                        date = dateTimePicker_Date.Value;
                        date = date.Date;
                        purchase_order["Date"] = date;
                        purchase_order["Status"] = newStatus;

                        purchase_order["Subtotal"] = Strings.DollarString2Decimal(TextBox_Subtotal.Text);

                        decimal shipping = Strings.DollarString2Decimal(TextBox_ShippingCost.Text);
                        purchase_order["Shipping"] = shipping;

                        decimal total = Strings.DollarString2Decimal(TextBox_Total.Text);
                        purchase_order["Total"] = total;

                        purchase_order["Note"] = TextBox_Notes.Text;

                        // A negative ID means a new order: every column is copied by index into a
                        // fresh PurchaseOrders row, which relies on purchase_order having the same
                        // column layout. After the table is saved the new row's ID is copied back
                        // so the lines and history below refer to it.
                        if (Ddb.GetIntValue(purchase_order, "ID") < 0)
                        {
                            // this is a new purchase order
                            DataRow newOrder = data.databaseDataSet.PurchaseOrders.NewRow();

                            for (int i = 0; i < data.databaseDataSet.PurchaseOrders.Columns.Count; i++)
                            {
                                newOrder[i] = purchase_order[i];
                            }

                            data.databaseDataSet.PurchaseOrders.Rows.Add(newOrder);

                            // On failure the close is cancelled and the method returns; the
                            // finally block still releases the lock, but the layout is not written
                            // to options.
                            if (data.UpdateTable(data.databaseDataSet.PurchaseOrders, options.general.current_user_id, true) == false)
                            {
                                log.Error("#EPO.FMC.010", "Error updating the purchase orders table.");
                                e.Cancel = true;
                                return;
                            }

                            // get the ID
                            purchase_order["ID"] = newOrder["ID"];

                            // A new order gets an Added history entry; status_only stays false, so
                            // no Edited entry follows.
                            addHistory_Added("");
                        }
                        else
                        {
                            if (data.UpdateTable(data.databaseDataSet.PurchaseOrders, options.general.current_user_id, true) == false)
                            {
                                log.Error("#EPO.FMC.030", "Error updating the purchase order table.");
                                e.Cancel = true;
                                return;
                            }

                            // this is an edit, update the history
                            // force a history update in case only the items are changed
                            status_only = true;
                        }

                        // update the parts list
                        update_stock = false;
                        totalReceived = 0;
                        totalQuantity = 0;

                        // Saved lines still in the grid are matched by ID to their
                        // PurchaseOrderParts rows and overwritten with the grid values; stock is
                        // adjusted from the difference between the old and new received counts.
                        parts = tablesDataSet.Tables["Parts"].Select("ID >= 0");

                        for (int i = 0; i < parts.Length; i++)
                        {
                            // get the old quantity and part id
                            matches = data.databaseDataSet.PurchaseOrderParts.Select("ID = " + parts[i]["ID"]);

                            // A grid line whose ID no longer has a PurchaseOrderParts row is not
                            // written, but its ID is still added to kept_ids.
                            if (matches.Length > 0)
                            {
                                oldReceived = Ddb.GetIntValue(matches[0], "ReceivedQuantity", 0);
                                oldPartID = Ddb.GetIntValue(matches[0], "PartID", 0);
                                partID = Ddb.GetIntValue(parts[i], "PartID");

                                // fill the lines
                                matches[0]["PartID"] = partID;
                                matches[0]["SupplierPartNumber"] = Ddb.GetStrValue(parts[i], "SupplierPartNumber");
                                matches[0]["Description"] = Ddb.GetStrValue(parts[i], "Description");
                                matches[0]["Quantity"] = Strings.ToInt("" + parts[i]["Quantity"]);
                                received = Strings.ToInt(Ddb.GetStrValue(parts[i], "Received"));
                                matches[0]["ReceivedQuantity"] = received;
                                price = Strings.DollarString2Decimal(Ddb.GetStrValue(parts[i], "Price"));
                                matches[0]["Price"] = price;
                                matches[0]["PurchaseOrderID"] = Ddb.GetIntValue(purchase_order, "ID");

                                // update the totals
                                totalQuantity += Ddb.GetIntValue(matches[0], "Quantity");
                                totalReceived += received;

                                // modify the stock table
                                // if the old part ID is different, use the new and subtract the old
                                if (partID != oldPartID)
                                {
                                    // adjust the stock
                                    if (newStatus >= PurchaseOrder.Status.ItemsReceived && received > 0)
                                    {
                                        this.Invoke(delegate_adjust_stock_count, new object[] { partID, received, false });
                                        update_stock = true;
                                    }

                                    if (status >= PurchaseOrder.Status.ItemsReceived && oldReceived > 0)
                                    {
                                        this.Invoke(delegate_adjust_stock_count, new object[] { oldPartID, 0 - oldReceived, false });
                                        update_stock = true;
                                    }

                                    // The old part is refreshed as well as the new one, since its
                                    // on-order and stock figures may have changed.
                                    this.Invoke(delegate_update_table_part, new object[] { oldPartID });
                                }
                                else
                                {
                                    // For the same part only the difference is applied, e.g.
                                    // received 3 changing to 5 adds 2 to stock, and 5 changing to
                                    // 3 subtracts 2.
                                    if (received != oldReceived)
                                    {
                                        this.Invoke(delegate_adjust_stock_count, new object[] { partID, received - oldReceived, false });
                                        update_stock = true;
                                    }
                                }

                                this.Invoke(delegate_update_table_part, new object[] { partID });
                            }

                            // add to the kept_ids string
                            if (i > 0)
                                kept_ids += ",";

                            kept_ids += parts[i]["ID"];
                        }

                        // That example becomes " AND (ID NOT IN (12,15))". With no saved lines
                        // left the string stays empty, so every line of the order is selected
                        // below and deleted.
                        if (kept_ids.Length > 0)
                            kept_ids = " AND (ID NOT IN (" + kept_ids + "))";

                        // find the lines removed from the parts table.
                        lines = data.databaseDataSet.PurchaseOrderParts.Select("(PurchaseOrderID = " + purchase_order["ID"] + ")" + kept_ids);

                        for (int i = 0; i < lines.Length; i++)
                        {
                            // Stock received for a removed line is taken back out only when the
                            // old status had reached ItemsReceived and something was received.
                            if ((status >= PurchaseOrder.Status.ItemsReceived) && (Ddb.GetIntValue(lines[i], "ReceivedQuantity") != 0))
                            {
                                this.Invoke(delegate_adjust_stock_count, new object[] { lines[i]["PartID"], 0 - Ddb.GetIntValue(lines[i], "ReceivedQuantity", 0), false });
                                update_stock = true;
                            }

                            // PartID is read before Delete because a deleted DataRow's current
                            // values can no longer be read.
                            partID = Ddb.GetIntValue(lines[i], "PartID");
                            lines[i].Delete();

                            this.Invoke(delegate_update_table_part, new object[] { partID });
                        }

                        // find the new items on the parts table and add them to the database
                        matches = tablesDataSet.Tables["Parts"].Select("ID < 0", "ID DESC");

                        for (int i = 0; i < matches.Length; i++)
                        {
                            newLine = data.databaseDataSet.PurchaseOrderParts.NewRow();
                            newLine["PartID"] = Ddb.GetIntValue(matches[i], "PartID");
                            newLine["SupplierPartNumber"] = matches[i]["SupplierPartNumber"];
                            newLine["Description"] = matches[i]["Description"];
                            newLine["Quantity"] = Strings.ToInt("" + matches[i]["Quantity"]);
                            received = Strings.ToInt(Ddb.GetStrValue(matches[i], "Received"));
                            newLine["ReceivedQuantity"] = received;

                            // update the totals
                            totalQuantity += Ddb.GetIntValue(newLine, "Quantity");
                            totalReceived += received;

                            newLine["Price"] = Strings.DollarString2Decimal(Ddb.GetStrValue(matches[i], "Price"));
                            newLine["PurchaseOrderID"] = Ddb.GetIntValue(purchase_order, "ID");

                            data.databaseDataSet.PurchaseOrderParts.Rows.Add(newLine);

                            // A new line credits stock only when the new status is ItemsReceived
                            // or later and its received amount is not zero.
                            if (newStatus >= PurchaseOrder.Status.ItemsReceived && Ddb.GetIntValue(matches[i], "Received") != 0)
                            {
                                this.Invoke(delegate_adjust_stock_count, new object[] { Ddb.GetIntValue(matches[i], "PartID"), received, false });
                                update_stock = true;
                            }

                            this.Invoke(delegate_update_table_part, new object[] { Ddb.GetIntValue(matches[i], "PartID") });
                        }

                        // add history
                        if (newStatus != status)
                        {
                            if ((newStatus == PurchaseOrder.Status.ItemsReceived && update_stock == false) || (newStatus != PurchaseOrder.Status.ItemsReceived))
                            {
                                // items have not been marked as received yet...
                                addHistory_StatusChanged("", newStatus);
                                status_only = false;
                            }
                        }

                        if (update_stock == true)
                        {
                            // Percent received uses integer division over all saved and new lines,
                            // e.g. 7 received of 9 ordered gives 700 / 9 = 77; with no ordered
                            // quantity it is 0.
                            addHistory_ItemsReceived("", (totalQuantity > 0) ? ((totalReceived * 100) / totalQuantity) : 0);
                            status_only = false;
                        }

                        if (status_only == true)
                        {
                            // no other history item was added for this edit
                            addHistory_Edited("");
                        }

                        // update the database
                        if (data.UpdateTable(data.databaseDataSet.PurchaseOrderParts, options.general.current_user_id, true) == false)
                        {
                            log.Error("#EPO.FMC.032", "Error updating the purchase order parts table.");
                            e.Cancel = true;
                            return;
                        }

                        if (data.UpdateTable(data.databaseDataSet.Stock, options.general.current_user_id, true) == false)
                        {
                            log.Error("#EPO.FMC.035", "Error updating the stock table.");
                            e.Cancel = true;
                            return;
                        }

                        if (data.UpdateTable(data.databaseDataSet.PurchaseOrderHistory, options.general.current_user_id, true) == false)
                        {
                            log.Error("#EPO.FMC.037", "Error updating the purchase order history table.");
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("#EPO.FMC.050", "Error saving the purchase order. Error: " + ex.ToString());
                    }
                    finally
                    {
                        Monitor.Exit(data.databaseDataSet);
                    }
                }
            }

            // save the window size to the options
            options.purchase_orders.window_top = this.Top;
            // Layout is stored even when the close was stopped at the discard prompt, but not when
            // a save step returned early.
            options.purchase_orders.window_left = this.Left;
            options.purchase_orders.window_height = this.Height;
            options.purchase_orders.window_width = this.Width;
            options.purchase_orders.column_width_pn = PartsTable.Columns["PartNumber"].Width;
            options.purchase_orders.column_width_spn = PartsTable.Columns["SupplierPartNumber"].Width;
            options.purchase_orders.column_width_desc = PartsTable.Columns["Description"].Width;
            options.purchase_orders.column_width_quantity = PartsTable.Columns["Quantity"].Width;
            options.purchase_orders.column_width_received = PartsTable.Columns["Received"].Width;
            options.purchase_orders.column_width_price = PartsTable.Columns["Price"].Width;
            options.purchase_orders.column_width_subtotal = PartsTable.Columns["Subtotal"].Width;
            options.purchase_orders.parts_splitter_distance = SplitContainer_Main.SplitterDistance;
            options.purchase_orders.notes_splitter_distance = SplitContainer_Bottom.SplitterDistance;
        }

        /// <summary>
        /// Warns and puts focus back on the exchange rate box when the value is at or below zero.
        /// </summary>
        private void TextBox_ExchangeRate_Leave(object sender, EventArgs e)
        {
            if (Strings.ToDecimal(TextBox_ExchangeRate.Text) <= 0)
            {
                MessageBox.Show("Please enter a valid exchange rate value.", "Data Error");
                TextBox_ExchangeRate.Focus();
            }
        }

        /// <summary>
        /// Evaluates the left box's text with Strings.Calculation, rewrites it as a 4-place dollar
        /// string and keeps Total = Subtotal + Shipping. Editing Subtotal or Shipping recomputes
        /// Total; editing Total recomputes Subtotal as Total minus Shipping, e.g. shipping 10 and
        /// total 110 give subtotal 100. changed is set when a parsed value differs.
        /// </summary>
        private void DollarTextBox_LoseFocus(object sender, EventArgs e)
        {
            // this event converts the textbox text into a dollar string and updates the totals
            decimal total;
            decimal shipping;
            decimal subtotal;

            // set the result accordingly
            if ((TextBox)sender == TextBox_Subtotal)
            {
                subtotal = Strings.Calculation(TextBox_Subtotal.Text);

                if (Strings.DollarString2Decimal(TextBox_Subtotal.Text) != subtotal)
                    changed = true;

                TextBox_Subtotal.Text = Strings.Decimal2DollarString(subtotal, 4);
                shipping = Strings.DollarString2Decimal(TextBox_ShippingCost.Text);
                subtotal = subtotal + shipping;

                if (Strings.DollarString2Decimal(TextBox_Total.Text) != subtotal)
                    changed = true;

                TextBox_Total.Text = Strings.Decimal2DollarString(subtotal, 4);
            }
            else if ((TextBox)sender == TextBox_ShippingCost)
            {
                shipping = Strings.Calculation(TextBox_ShippingCost.Text);

                if (Strings.DollarString2Decimal(TextBox_ShippingCost.Text) != shipping)
                    changed = true;

                TextBox_ShippingCost.Text = Strings.Decimal2DollarString(shipping, 4);
                subtotal = Strings.DollarString2Decimal(TextBox_Subtotal.Text);
                shipping = shipping + subtotal;

                if (Strings.DollarString2Decimal(TextBox_Total.Text) != shipping)
                    changed = true;

                TextBox_Total.Text = Strings.Decimal2DollarString(shipping, 4);
            }
            else if ((TextBox)sender == TextBox_Total)
            {
                total = Strings.Calculation(TextBox_Total.Text);

                if (Strings.DollarString2Decimal(TextBox_Total.Text) != total)
                    changed = true;

                TextBox_Total.Text = Strings.Decimal2DollarString(total, 4);
                shipping = Strings.DollarString2Decimal(TextBox_ShippingCost.Text);
                total = total - shipping;

                if (Strings.DollarString2Decimal(TextBox_Subtotal.Text) != total)
                    changed = true;

                TextBox_Subtotal.Text = Strings.Decimal2DollarString(total, 4);
            }
        }

        /// <summary>
        /// Requires at least one Stock part for the order's supplier; with none it warns and closes
        /// the dialog, which then runs FormClosing with the current result and changed flag.
        /// Otherwise a picker limited to that supplier's non-built parts is shown and the chosen
        /// part is appended through add_part.
        /// </summary>
        private void Button_AddPart_Click(object sender, EventArgs e)
        {
            SelectPartDialog selectPartDialog = null;
            DataRow[] selectedRows = null;

            // get the list of parts for this supplier
            DataRow[] partRows = data.databaseDataSet.Stock.Select("(SupplierID = " + purchase_order["SupplierID"] + ")");

            if (partRows.Length == 0)
            {
                MessageBox.Show("No parts exist for this supplier. Please create some parts for this supplier.", "Add Part Error");
                Close();
            }
            else
            {
                // Setup the part selection dialog
                selectPartDialog = new SelectPartDialog();
                selectPartDialog.data = data;
                selectPartDialog.options = options;
                selectPartDialog.show_built = false;
                selectPartDialog.supplier_id = Ddb.GetIntValue(purchase_order, "SupplierID");

                if (selectPartDialog.ShowDialog() == DialogResult.OK)
                {
                    // find the part
                    selectedRows = data.databaseDataSet.Stock.Select("ID = " + selectPartDialog.selectedID);

                    // user has selected a part number, so add the data row to the table
                    if (selectedRows.Length > 0)
                    {
                        add_part(selectedRows[0]);

                        Button_DeletePart.Enabled = true;

                        // set the saved flag
                        changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the line under the current cell from the Parts table, refreshes tool tips for
        /// its part number and recomputes the totals. editing is set for the duration so text
        /// changes from update_totals do not go through TextChanged; changed is set directly
        /// instead.
        /// </summary>
        private void Button_DeletePart_Click(object sender, EventArgs e)
        {
            DataRow[] matches = null;
            string oldPN = null;

            editing = true;

            if (PartsTable.CurrentCell == null)
            {
                MessageBox.Show("You must select a part to delete", "Delete Part Error");
                editing = false;
                return;
            }

            // get the id of the selected part
            int id = (int)(PartsTable.Rows[PartsTable.CurrentCell.RowIndex].Cells["ID"].Value);

            matches = tablesDataSet.Tables["Parts"].Select("[ID] = " + id);

            if (matches.Length > 0)
            {
                oldPN = (string)matches[0]["PartNumber"];
                // Parts table rows were only ever added, never accepted, so Delete removes the row
                // outright and later selects by ID no longer see it; FormClosing then deletes the
                // saved line because its ID is missing from kept_ids.
                matches[0].Delete();
                set_tool_tips(oldPN);
                update_totals();

                // set the changed flag
                changed = true;
            }

            // Remove is disabled once the grid is empty.
            if (PartsTable.Rows.Count == 0)
                Button_DeletePart.Enabled = false;

            editing = false;
        }

        /// <summary>
        /// Only the part number column (index 0) is handled: instead of editing, a part picker
        /// opens, pre-filtered with the current number when the cell has text. The picker repeats
        /// until a valid part is chosen or it is cancelled. A valid choice replaces the line's
        /// part, supplier part number, description and price, and recomputes the line subtotal as
        /// price times quantity to 4 places.
        /// </summary>
        private void PartsTable_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataRow[] foundParts, foundRows;
            SelectPartDialog selectPartDialog = null;
            DataGridView dataGridView = null;
            bool settingsDone;
            decimal price;
            string oldPN = null;

            if (e.RowIndex == -1)
                return;

            if (e.ColumnIndex == -1)
                return;

            dataGridView = (DataGridView)sender;

            if (e.ColumnIndex == 0)
            {
                // Setup the part selection dialog
                selectPartDialog = new SelectPartDialog();
                selectPartDialog.data = data;
                selectPartDialog.options = options;
                selectPartDialog.show_built = false;
                selectPartDialog.supplier_id = Ddb.GetIntValue(purchase_order, "SupplierID");

                // The cell value is cast to string, so a row being edited here must hold a part
                // number string.
                if (((string)dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Length > 0)
                    selectPartDialog.filter = "" + dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                settingsDone = false;

                while (settingsDone == false)
                {
                    if (selectPartDialog.ShowDialog() == DialogResult.OK)
                    {
                        // find the part
                        foundParts = data.databaseDataSet.Stock.Select("ID = " + selectPartDialog.selectedID);

                        // The Parts table line is found through the row's hidden ID cell, since
                        // grid row order and table order can differ after sorting.
                        foundRows = tablesDataSet.Tables["Parts"].Select("ID = " + dataGridView.Rows[e.RowIndex].Cells["ID"].Value);

                        // if the list raturned a valid number
                        if (foundParts.Length > 0 && foundRows.Length > 0)
                        {
                            // record the old part number for updates
                            oldPN = (string)dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                            foundRows[0]["PartID"] = Ddb.GetIntValue(foundParts[0], "ID");
                            foundRows[0]["PartNumber"] = Ddb.GetStrValue(foundParts[0], "PartNumber");
                            foundRows[0]["SupplierPartNumber"] = Ddb.GetStrValue(foundParts[0], "SupplierPartNumber");
                            foundRows[0]["Description"] = foundParts[0]["Description"];

                            price = Ddb.GetDecimalValue(foundParts[0], "SupplierPrice");
                            foundRows[0]["Price"] = Strings.Decimal2DollarString(price, 4);

                            decimal subtotal;
                            decimal quantity = Strings.ToInt(""+foundRows[0]["Quantity"]);
                            subtotal = price * quantity;
                            foundRows[0]["Subtotal"] = Strings.Decimal2DollarString(subtotal, 4);

                            // Both the new and the old part numbers are refreshed so each keeps
                            // correct tips on any other rows that show it.
                            set_tool_tips("" + foundParts[0]["PartNumber"]);
                            set_tool_tips(oldPN);

                            settingsDone = true;
                        }
                        else
                        {
                            MessageBox.Show("The selected part is not valid. Please select a valid part", "Part Selection Error");
                        }

                        // set the saved flag
                        changed = true;
                    }
                    else
                    {
                        // cancel clicked.
                        settingsDone = true;
                    }
                }

                PartsTable.Refresh();
                // Cancelling the begin-edit stops the combo cell from entering edit mode; the row
                // was already updated through the Parts table.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// After a Quantity (3), Price (5) or Subtotal (6) edit, quantity is evaluated with
        /// Strings.Calculation and truncated to int, with errors giving 0 and negatives clamped to
        /// 0. A Subtotal edit derives price as subtotal / quantity (0 when quantity is 0), e.g. 4
        /// and 10 give 2.5000. Other edits derive subtotal as quantity x price, e.g. 3 x 1.25 =
        /// 3.75. The three cells are rewritten and the totals recomputed.
        /// </summary>
        private void PartsTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int quantity;
            DataGridView dataGridView = null;
            decimal subtotal;
            decimal price;
            string quantityText = null, subtotalText = null, priceText = null;

            if (e.RowIndex == -1)
                return;

            if (e.ColumnIndex == -1)
                return;

            dataGridView = (DataGridView)sender;

            if (e.ColumnIndex == 3 || e.ColumnIndex == 5 || e.ColumnIndex == 6)
            {
                quantity = 0;

                try
                {
                    quantityText = (string)dataGridView.Rows[e.RowIndex].Cells["Quantity"].Value;
                    quantity = (int)Strings.Calculation(quantityText);
                }
                catch (Exception)
                {
                }

                if (quantity < 0)
                    quantity = 0;

                if (e.ColumnIndex == 6)
                {
                    subtotal = 0;

                    try
                    {
                        subtotalText = (string)dataGridView.Rows[e.RowIndex].Cells["Subtotal"].Value;
                        subtotal = Strings.Calculation(subtotalText);
                    }
                    catch (Exception)
                    {
                    }

                    price = 0;

                    if (quantity > 0)
                    {
                        price = subtotal / quantity;
                    }

                    // update the textboxes
                    dataGridView.Rows[e.RowIndex].Cells["Quantity"].Value = "" + quantity;
                    dataGridView.Rows[e.RowIndex].Cells["Price"].Value = Strings.Decimal2DollarString(price, 4);
                    dataGridView.Rows[e.RowIndex].Cells["Subtotal"].Value = Strings.Decimal2DollarString(subtotal, 2);
                }
                else
                {
                    price = 0;

                    try
                    {
                        priceText = (string)dataGridView.Rows[e.RowIndex].Cells["Price"].Value;
                        price = Strings.Calculation(priceText);
                    }
                    catch (Exception)
                    {
                    }

                    subtotal = quantity * price;

                    // update the textboxes
                    dataGridView.Rows[e.RowIndex].Cells["Quantity"].Value = "" + quantity;
                    dataGridView.Rows[e.RowIndex].Cells["Price"].Value = Strings.Decimal2DollarString(price, 4);
                    dataGridView.Rows[e.RowIndex].Cells["Subtotal"].Value = Strings.Decimal2DollarString(subtotal, 2);
                }

                update_totals();

                // Tool tips for the part are refreshed only after a Quantity edit.
                if (e.ColumnIndex == 3)
                    set_tool_tips((string)dataGridView.Rows[e.RowIndex].Cells["PartNumber"].Value);
            }

            // set the "changed" flag
            changed = true;
        }

        /// <summary>
        /// Handling DataError stops the grid's own error dialog. Errors in the part number column
        /// (index 0) are silent; others show a short message.
        /// </summary>
        private void PartsTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex != 0)
                MessageBox.Show("The value you have entered is invalid!\n", "Data Format Error");
        }

        private void EditPurchaseOrderDialog_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A status below ItemsReceived is refused while Receive All is enabled, i.e. while the
        /// status is ItemsReceived; resetting the index re-enters this handler on the ItemsReceived
        /// path. ItemsReceived enables Receive All and Received editing and locks the delivery
        /// date. Complete or later fills every received quantity and locks the date; earlier
        /// statuses unlock it.
        /// </summary>
        private void ComboBox_Status_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Button_ReceiveAll.Enabled == true && Button_ReceiveAll.Enabled == true && ComboBox_Status.SelectedIndex < PurchaseOrder.Status.ItemsReceived)
            {
                MessageBox.Show("You cannot reduce the status once items have already been received.", "Status Error");
                ComboBox_Status.SelectedIndex = PurchaseOrder.Status.ItemsReceived;

                return;
            }

            // if the new status is Received, enable/disable the "Receive All" button on/off accordingly
            if (ComboBox_Status.SelectedIndex == PurchaseOrder.Status.ItemsReceived)
            {
                Button_ReceiveAll.Enabled = true;
                PartsTable.Columns["Received"].ReadOnly = false;
                dateTimePicker_EstDelivery.Enabled = false;
            }
            else
            {
                Button_ReceiveAll.Enabled = false;
                PartsTable.Columns["Received"].ReadOnly = true;

                // if the new status is complete, change all the received 
                if (ComboBox_Status.SelectedIndex >= PurchaseOrder.Status.Complete)
                {
                    // Both arguments are ignored by the handler, so null is passed.
                    Button_ReceiveAll_Click(null, null);
                    dateTimePicker_EstDelivery.Enabled = false;
                }
                else
                    dateTimePicker_EstDelivery.Enabled = true;
            }

            // set the changed flag
            changed = true;
        }

        /// <summary>
        /// Copies each line's Quantity into Received for every row in the Parts table and marks the
        /// dialog changed; FormClosing turns the differences into stock adjustments.
        /// </summary>
        private void Button_ReceiveAll_Click(object sender, EventArgs e)
        {
            DataRow[] lines = null;

            // set all the received quantities to the quantity
            lines = tablesDataSet.Tables["Parts"].Select("");

            for (int i = 0; i < lines.Length; i++)
            {
                lines[i]["Received"] = lines[i]["Quantity"];
            }

            // set the changed flag
            changed = true;
        }

        /// <summary>
        /// Shared change handler for the text boxes, date pickers and status combo; ignored while
        /// editing is true.
        /// </summary>
        private void TextChanged(object sender, EventArgs e)
        {
            if (editing == true)
                return;

            changed = true;
        }

        /// <summary>
        /// Same rule as TextChanged, for the GST check box.
        /// </summary>
        private void CheckChanged(object sender, EventArgs e)
        {
            if (editing == true)
                return;

            changed = true; 
        }

        /// <summary>
        /// Tool tips live on grid cells rather than in the Parts table, so after a header click,
        /// which may re-sort the bound rows, the tip is reapplied for every line's part number.
        /// </summary>
        private void PartsTable_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataRow[] matches = null;

            // update the tool tips
            matches = tablesDataSet.Tables["Parts"].Select("");

            for (int i = 0; i < matches.Length; i++)
            {
                set_tool_tips((string)matches[i]["PartNumber"]);
            }
        }

        /// <summary>
        /// Sets visit_website, chooses Cancel unless there are changes and the user answers Yes to
        /// saving, then closes. If the user answers No, FormClosing still sees changed with a
        /// Cancel result and asks its own discard confirmation.
        /// </summary>
        private void LinkLabel_VisitWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string msg = null;

            // return and indicate we need to goto website
            visit_website = true;
            DialogResult = DialogResult.Cancel;

            // ask to save if changed
            if (changed == true)
            {
                msg = "The Edit Purchase Order window will now close. Do you want to save the changes?";

                if (MessageBox.Show(msg, "Save Changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    DialogResult = DialogResult.OK;
            }

            Close();
        }
        #endregion
    }
}
