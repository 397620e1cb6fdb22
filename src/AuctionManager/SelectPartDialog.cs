/*
 * A modal picker that lists stock parts, lets the user narrow them with typed filter text, and
 * hands back the chosen part's ID and part number, or several of them when multiple selection is
 * allowed. The caller sets the public fields, including `data` and `options`, before showing the
 * form. Load builds a local Parts table bound to the grid, restores the saved window geometry and
 * sort, and selects the part passed in. Typing in the filter box is debounced by a 300 ms timer
 * before `fill_parts_table` re-queries the Stock table. When the form closes, the results are
 * written back to the public fields and the window layout is saved to `options`.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Utilities;
using SqlDatabase;

namespace AuctionManager
{
    public class SelectPartDialog : Form
    {

        public Database data;
        public bool allow_multiple;
        public bool all_parts;
        public bool show_built;
        public bool show_inactive;
        /// <summary>
        /// Values of zero or more restrict the list to that supplier; the constructor sets -1,
        /// which adds no supplier condition.
        /// </summary>
        public int supplier_id;
        public int selectedID;
        /// <summary>
        /// Filled only when `allow_multiple` is true and the dialog closes with OK.
        /// </summary>
        public int[] selectedIDs;
        public string selectedPartNumber;
        public string[] selectedPartNumbers;
        public string filter;
        /// <summary>
        /// An extra row-filter expression ANDed onto every query; the constructor makes it empty,
        /// which adds no condition.
        /// </summary>
        public string restrict_stock_expression;
        public Options options;
        public bool cancel_only;

        /// <summary>
        /// Holds the single local "Parts" table that the grid is bound to; it is created in Load,
        /// so `fill_parts_table` must not run before Load.
        /// </summary>
        private DataSet tablesDataSet;

        private AuctionManagerResources.Images resources;
        /// <summary>
        /// Non-null while a filter refresh is pending; `TextBox_Filter_TextChanged` and
        /// `filter_timer_function` use it as a handshake.
        /// </summary>
        private eventDelegate filterDelegate;
        private Timer filter_timer;

        /// <summary>
        /// Added to the current row index when the selection is fixed up on closing; the grid's
        /// KeyDown handler sets it to -1.
        /// </summary>
        private int rowOffset;

        private System.Windows.Forms.Button Button_SelectAll;
        private System.Windows.Forms.Label Label_LoadedFilter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox TextBox_Filter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView PartsTable;
        private System.ComponentModel.Container components;

        delegate void eventDelegate(object sender, EventArgs e);

        /// <summary>
        /// Rebuilds the grid's rows from the Stock table by using the current filter text and the
        /// dialog's restriction fields.
        /// </summary>
        private void fill_parts_table()
        {
            string filterExpression = null;
            int i;
            DataRow row = null;
            DataRow[] selectRows = null;

            // The typed text is turned into a row-filter expression, and each condition below is
            // ANDed onto whatever has been built so far.
            filterExpression = data.Expressions.StockTextToExpression(TextBox_Filter.Text);

            // Clearing first makes each call replace the list rather than append to it.
            tablesDataSet.Tables["Parts"].Clear();

            // show built/inactive parts?
            if (show_built == false)
            {
                if (filterExpression.Length > 0)
                {
                    // With text expression X and both `show_built` and `show_inactive` false, this
                    // gives "(X) AND (IsBuilt = false)" and then "((X) AND (IsBuilt = false)) AND
                    // (Inactive = false)".
                    filterExpression = "(" + filterExpression + ") AND ";
                }
                filterExpression = filterExpression + "(IsBuilt = false)";
            }
            if (show_inactive == false)
            {
                if (filterExpression.Length > 0)
                {
                    filterExpression = "(" + filterExpression + ") AND ";
                }
                filterExpression = filterExpression + "(Inactive = false)";
            }
            if (supplier_id >= 0)
            {
                if (filterExpression.Length > 0)
                {
                    filterExpression = "(" + filterExpression + ") AND ";
                }
                filterExpression = filterExpression + "(SupplierID = " + supplier_id + ")";
            }

            // use any further expression to filter some parts (e.g. from an existing filter in a multiple-select form)
            if (restrict_stock_expression.Length > 0)
            {
                if (filterExpression.Length > 0)
                {
                    filterExpression = "(" + filterExpression + ") AND ";
                }
                filterExpression = filterExpression + "(" + restrict_stock_expression + ")";
            }
            
            // The matching rows are copied into the local table, so the grid never binds to Stock
            // itself.
            selectRows = data.databaseDataSet.Stock.Select(filterExpression);
            for (i = 0; i < selectRows.Length; i++)
            {
                row = tablesDataSet.Tables["Parts"].NewRow();
                row["ColumnPartNumber"] = selectRows[i]["PartNumber"];
                row["ColumnDescription"] = selectRows[i]["Description"];
                row["ColumnStockCount"] = selectRows[i]["Count"];
                // The on-order figure is not a Stock column; it is computed for each row by a
                // helper.
                row["ColumnOnOrder"] = data.Functions.GetPartOnOrderQuantity(selectRows[i]);
                row["ColumnID"] = selectRows[i]["ID"];
                tablesDataSet.Tables["Parts"].Rows.Add(row); 
            }

        }


        public SelectPartDialog()
        {
            try
            {

                InitializeComponent();
                allow_multiple = false;
                filter = "";
                restrict_stock_expression = "";
                selectedPartNumber = "";
                // Resizing a null array creates an empty one, so callers can read
                // `selectedPartNumbers` before any selection is made.
                Array.Resize<string>(ref selectedPartNumbers, 0);
                all_parts = false;
                show_built = true;
                show_inactive = false;
                supplier_id = -1;
                cancel_only = false;
                rowOffset = 0;
            }
            catch
            {
                // If building the controls fails, the partly built form is released before the
                // exception is rethrown.
                Dispose();
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The timer is created in Load rather than in InitializeComponent, so it is not in
            // `components` and has to be stopped and disposed here.
            if (disposing && filter_timer != null)
            {
                filter_timer.Stop();
                filter_timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Label_LoadedFilter = new System.Windows.Forms.Label();
            this.TextBox_Filter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Button_SelectAll = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.PartsTable = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PartsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(502, 42);
            this.panel1.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Label_LoadedFilter);
            this.panel5.Controls.Add(this.TextBox_Filter);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(54, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panel5.Size = new System.Drawing.Size(448, 42);
            this.panel5.TabIndex = 1;
            // 
            // Label_LoadedFilter
            // 
            this.Label_LoadedFilter.AutoSize = true;
            this.Label_LoadedFilter.Location = new System.Drawing.Point(4, 6);
            this.Label_LoadedFilter.Name = "Label_LoadedFilter";
            this.Label_LoadedFilter.Size = new System.Drawing.Size(100, 13);
            this.Label_LoadedFilter.TabIndex = 2;
            this.Label_LoadedFilter.Text = "Initial Filter: All Parts";
            // 
            // TextBox_Filter
            // 
            this.TextBox_Filter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TextBox_Filter.Location = new System.Drawing.Point(0, 22);
            this.TextBox_Filter.Name = "TextBox_Filter";
            this.TextBox_Filter.Size = new System.Drawing.Size(442, 20);
            this.TextBox_Filter.TabIndex = 1;
            this.TextBox_Filter.TextChanged += new System.EventHandler(this.TextBox_Filter_TextChanged);
            this.TextBox_Filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_Filter_KeyDown);
            this.TextBox_Filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Filter_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Filter:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Button_SelectAll);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 481);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(502, 32);
            this.panel2.TabIndex = 2;
            // 
            // Button_SelectAll
            // 
            this.Button_SelectAll.Location = new System.Drawing.Point(6, 0);
            this.Button_SelectAll.Name = "Button_SelectAll";
            this.Button_SelectAll.Size = new System.Drawing.Size(95, 26);
            this.Button_SelectAll.TabIndex = 3;
            this.Button_SelectAll.Text = "Select All";
            this.Button_SelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_SelectAll.UseVisualStyleBackColor = true;
            this.Button_SelectAll.Visible = false;
            this.Button_SelectAll.Click += new System.EventHandler(this.Button_SelectAll_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.Button_OK);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(292, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(210, 32);
            this.panel4.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(107, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 26);
            this.button1.TabIndex = 1;
            this.button1.Text = " Cancel";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(11, 0);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = " Select";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.PartsTable);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 42);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6);
            this.panel3.Size = new System.Drawing.Size(502, 439);
            this.panel3.TabIndex = 3;
            // 
            // PartsTable
            // 
            this.PartsTable.AllowUserToAddRows = false;
            this.PartsTable.AllowUserToDeleteRows = false;
            this.PartsTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            this.PartsTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.PartsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.PartsTable.ColumnHeadersHeight = 35;
            this.PartsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.PartsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PartsTable.Location = new System.Drawing.Point(6, 6);
            this.PartsTable.MultiSelect = false;
            this.PartsTable.Name = "PartsTable";
            this.PartsTable.ReadOnly = true;
            this.PartsTable.RowHeadersVisible = false;
            this.PartsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.PartsTable.Size = new System.Drawing.Size(490, 427);
            this.PartsTable.TabIndex = 4;
            this.PartsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PartsTable_CellDoubleClick);
            this.PartsTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PartsTable_KeyDown);
            this.PartsTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PartsTable_KeyPress);
            // 
            // SelectPartDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(502, 513);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SelectPartDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Select Part";
            this.Load += new System.EventHandler(this.SelectPartDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectPartDialog_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PartsTable)).EndInit();
            this.ResumeLayout(false);

        }


        private void SelectPartDialog_Load(object sender, EventArgs e)
        {
            const string PART_NUMBER_INDEX = "ColumnPartNumber";
            const string DESCRIPTION_INDEX = "ColumnDescription";
            const string COUNT_INDEX = "ColumnStockCount";
            const string ONORDER_INDEX = "ColumnOnOrder";
            const string ID_INDEX = "ColumnID";

            DataGridViewTextBoxColumn column;
            DataColumn tableColumn = null;
            int i;
            char[] delimiter;
            string[] partNumbers = null;
            DataTable dataTable = null;

            column = null;

            // Each tick runs a filter refresh that has been pending for 300 ms without a further
            // keystroke.
            filter_timer = new Timer();
            filter_timer.Tick += new EventHandler(filter_timer_function);
            filter_timer.Interval = 300;

            resources = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            button1.Image = resources.image_button_cancel;
            Button_SelectAll.Image = resources.image_button_ok;

            // Geometry is restored only after a positive width has been saved; the height, top and
            // left are restored together with it.
            if (options.general.select_part_window_width > 0)
            {
                this.Width = options.general.select_part_window_width;
                this.Height = options.general.select_part_window_height;
                this.Top = options.general.select_part_window_top;
                this.Left = options.general.select_part_window_left;
            }

            rowOffset = 0;

            dataTable = new DataTable();
            dataTable.TableName = "Parts";
            tableColumn = new DataColumn();
            tableColumn.ColumnName = PART_NUMBER_INDEX;
            tableColumn.DataType = typeof(string);
            dataTable.Columns.Add(tableColumn);
            tableColumn = new DataColumn();
            tableColumn.ColumnName = DESCRIPTION_INDEX;
            tableColumn.DataType = typeof(string);
            dataTable.Columns.Add(tableColumn);
            tableColumn = new DataColumn();
            tableColumn.ColumnName = COUNT_INDEX;
            tableColumn.DataType = typeof(string);
            dataTable.Columns.Add(tableColumn);
            tableColumn = new DataColumn();
            tableColumn.ColumnName = ONORDER_INDEX;
            tableColumn.DataType = typeof(string);
            dataTable.Columns.Add(tableColumn);
            tableColumn = new DataColumn();
            tableColumn.ColumnName = ID_INDEX;
            tableColumn.DataType = typeof(int);
            dataTable.Columns.Add(tableColumn);

            tablesDataSet = new DataSet();
            tablesDataSet.DataSetName = "tablesDataSet";
            tablesDataSet.Tables.Add(dataTable);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Part Number";
            column.DataPropertyName = PART_NUMBER_INDEX;
            column.Name = PART_NUMBER_INDEX;
            // The two text columns share the form width minus 120 pixels; a width of 620 gives
            // (500 * 0.30) = 150 and (500 * 0.62) = 310.
            column.Width = (int)((this.Width - 120) * 0.30);
            PartsTable.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Description";
            column.DataPropertyName = DESCRIPTION_INDEX;
            column.Name = DESCRIPTION_INDEX;
            column.Width = (int)((this.Width - 120) * 0.62);
            PartsTable.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Stock Count";
            column.DataPropertyName = COUNT_INDEX;
            column.Name = COUNT_INDEX;
            column.Width = 55;
            PartsTable.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "On Order";
            column.DataPropertyName = ONORDER_INDEX;
            column.Name = ONORDER_INDEX;
            column.Width = 55;
            PartsTable.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = ID_INDEX;
            column.Name = ID_INDEX;
            // The hidden ID column carries each row's Stock ID, which is used for selection on
            // load and close.
            column.Visible = false;
            PartsTable.Columns.Add(column);
            
            // The grid reads the "Parts" table by name, which matches the name `fill_parts_table`
            // writes to.
            PartsTable.DataSource = tablesDataSet;
            PartsTable.DataMember = "Parts";

            PartsTable.RowsDefaultCellStyle.SelectionBackColor = AuctionManagerResources.Colour.DarkBlue;
            PartsTable.AlternatingRowsDefaultCellStyle.BackColor = AuctionManagerResources.Colour.AlternatingBack;

            // if the order is known and sortable, sort
            if (options.general.select_part_sort_order == 0 || options.general.select_part_sort_order == 1)
            {
                // The saved order is `(int)SortOrder - 1`, so None, Ascending and Descending
                // become -1, 0 and 1; 0 and 1 match ListSortDirection Ascending and Descending,
                // and -1 skips sorting.
                PartsTable.Sort(PartsTable.Columns[options.general.select_part_sort_index], (System.ComponentModel.ListSortDirection)options.general.select_part_sort_order);
            }

            // The filter text is set before the table is first filled; the TextChanged this raises
            // arms the timer, which is stopped again, and fill_parts_table below does the immediate load.
            if (filter != null)
            {
                TextBox_Filter.Text = filter;
                filter_timer.Stop();
                filterDelegate = null;
                TextBox_Filter.SelectionLength = filter.Length;
                Label_LoadedFilter.Text = "Initial Filter: " + filter;
            }

            // The table is filled once here, at once, and not through the timer.
            fill_parts_table();

            if (PartsTable.Rows.Count > 0)
            {
                // Without a matching part below, the first row stays current.
                PartsTable.CurrentCell = PartsTable[0, 0];
            }
            if (allow_multiple == true)
            {
                PartsTable.MultiSelect = true;
                Button_SelectAll.Visible = true;
            }
            if (selectedPartNumber.Length > 0)
            {
                // if found, select the first row whose PartNumber is one of the PartNumbers passed in
                delimiter = new char[1];
                delimiter[0] = ',';
                // Spaces are removed before splitting, so "A1, B2" gives ["A1", "B2"], and the
                // first grid row with either number becomes current.
                partNumbers = selectedPartNumber.Replace(" ","").Split(delimiter);
                for (i = 0; i < PartsTable.Rows.Count; i++)
                {
                    if (Array.IndexOf<string>(partNumbers, (string)PartsTable.Rows[i].Cells[PART_NUMBER_INDEX].Value) >= 0)
                    {
                        PartsTable.CurrentCell = PartsTable[0, i];
                        break;
                    }
                }
            }
            else
            {
                // select the part in the PartsTable in the row where the ID equals the ID passed in
                for (i = 0; i < PartsTable.Rows.Count; i++)
                {
                    // The ID column is typed int in the local table, so the cell value can be cast
                    // directly.
                    if ((int)PartsTable.Rows[i].Cells[ID_INDEX].Value == selectedID)
                    {
                        PartsTable.CurrentCell = PartsTable[0, i];
                        break;
                    }
                }
            }

            // When `cancel_only` is set, the Select button is disabled.
            if (cancel_only == false)
            {
                Button_OK.Enabled = true;
            }
            else
            {
                Button_OK.Enabled = false;
            }
        }



        private void SelectPartDialog_FormClosing(object sender, FormClosingEventArgs e)
        {

            const string PART_NUMBER_INDEX = "ColumnPartNumber";
            const string ID_INDEX = "ColumnID";

            // The public result fields change only on an OK close; on Cancel they keep the values
            // the caller set.
            if (DialogResult == DialogResult.OK)
            {
                // if a filter update is still pending, run it now
                if (filterDelegate != null)
                {
                    // Running a pending refresh now makes the grid match the text the user typed
                    // before a row is read; the events are then pumped before the current row is
                    // used.
                    filter_timer_function(this, null);
                    System.Windows.Forms.Application.DoEvents();
                }

                if (PartsTable.CurrentRow != null)
                {
                    if (PartsTable.SelectedRows.Count == 1)
                    {
                        // With a single selected row, the row at the current index plus
                        // `rowOffset` is passed to `DGV.SelectRow` before the current row's ID and
                        // part number are read.
                        DGV.SelectRow(PartsTable, PartsTable.CurrentRow.Index + rowOffset);
                    }

                    selectedID = (int)PartsTable.CurrentRow.Cells[ID_INDEX].Value;
                    selectedPartNumber = "" + PartsTable.CurrentRow.Cells[PART_NUMBER_INDEX].Value;

                    if (allow_multiple == true)
                    {
                        // Both arrays are resized to the number of selected rows and then filled
                        // in the grid's SelectedRows order.
                        Array.Resize<int>(ref selectedIDs, PartsTable.SelectedRows.Count);
                        Array.Resize<string>(ref selectedPartNumbers, PartsTable.SelectedRows.Count);
                        for (int i = 0; i < PartsTable.SelectedRows.Count; i++)
                        {
                            selectedIDs[i] = (int)PartsTable.SelectedRows[i].Cells[ID_INDEX].Value;
                            selectedPartNumbers[i] = "" + PartsTable.SelectedRows[i].Cells[PART_NUMBER_INDEX].Value;
                        }
                        // The count is compared with the whole Stock table, not the filtered list,
                        // so `all_parts` is set only when the selection covers every stock row.
                        if (PartsTable.SelectedRows.Count == data.databaseDataSet.Stock.Rows.Count)
                        {
                            all_parts = true;
                        }
                    }
                }
                else
                {
                    selectedID = -1;
                    selectedPartNumber = "";
                    if (allow_multiple == true)
                    {
                        Array.Resize<string>(ref selectedPartNumbers, 0);
                    }
                    all_parts = false;
                }
            }

            // The geometry and sort are saved on every close, whether OK or Cancel, so the next
            // Load restores them.
            options.general.select_part_window_width = this.Width;
            options.general.select_part_window_height = this.Height;
            options.general.select_part_window_top = this.Top;
            options.general.select_part_window_left = this.Left;

            if (PartsTable.SortedColumn != null)
            {
                options.general.select_part_sort_index = PartsTable.SortedColumn.Index;
            }
            // SortOrder None gives -1 here, which Load reads as "do not sort".
            options.general.select_part_sort_order = (int)PartsTable.SortOrder - 1;

        }

        /// <summary>
        /// A double-click accepts the row under the pointer in the same way as the Select button.
        /// </summary>
        private void PartsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// On a tick, the pending delegate is called with null arguments; it re-enters
        /// `TextBox_Filter_TextChanged` while the timer is stopped and the delegate is still set,
        /// which runs the actual refill.
        /// </summary>
        private void filter_timer_function(object sender, System.EventArgs e)
        {
            filter_timer.Stop();
            if (TextBox_Filter != null)
            {
                this.Invoke(filterDelegate, new object[] { null, null });
            }
            // Clearing the delegate afterwards makes the next keystroke start a new debounce.
            filterDelegate = null;
        }

        /// <summary>
        /// For example, the first keystroke finds no pending delegate, stores this handler and
        /// starts the timer. Later keystrokes within 300 ms find the timer running and restart it.
        /// Only the call from the timer, with the timer stopped and the delegate set, reaches
        /// `fill_parts_table`.
        /// </summary>
        private void TextBox_Filter_TextChanged(object sender, EventArgs e)
        {
            if ((filter_timer.Enabled == true) || filterDelegate == null)
            {
                filter_timer.Stop();
                filterDelegate = new eventDelegate(TextBox_Filter_TextChanged);
                filter_timer.Start();
            }
            else
            {
                fill_parts_table();
            }

        }

        private void TextBox_Filter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                // Clearing the text raises TextChanged, so the full list comes back after the
                // debounce delay.
                TextBox_Filter.Text = "";
            }
            else if (e.KeyChar == (char)Keys.Return)
            {
                // Return in the filter box accepts the current row without moving focus to the
                // grid.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void TextBox_Filter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Up and Down move focus to the grid and resend the key so the grid's current row
                // moves, which lets the user browse results while typing.
                PartsTable.Focus();
                SendKeys.Send("{UP}");
            }
            else if (e.KeyCode == Keys.Down)
            {
                PartsTable.Focus();
                SendKeys.Send("{DOWN}");

            }
        }

        private void PartsTable_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a DataGridView moves the current row down one, so -1 points back to the row
            // where Enter was pressed. The last row is excluded because there is no row below it
            // to move to.
            if (e.KeyCode == Keys.Return && PartsTable.CurrentRow != null && PartsTable.CurrentRow.Index < PartsTable.Rows.Count-1)
            {
                rowOffset = -1;
            }
        }


        private void PartsTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape and Return close the dialog from the grid with Cancel and OK respectively.
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (e.KeyChar == (char)Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void Button_SelectAll_Click(object sender, EventArgs e)
        {
            // Every row in the filtered list is selected; the button is shown only when
            // `allow_multiple` is true.
            for (int i = 0; i < PartsTable.Rows.Count; i++)
            {
                PartsTable.Rows[i].Selected = true;
            }
        }


    }
}
