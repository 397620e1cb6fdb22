/*
 * A dialog that lets the user pick one card by filtering a local copy of card rows taken from
 * data.databaseDataSet.Cards and choosing one in a grid. The constructor builds a private
 * five-column "Cards" table and binds it to the grid through a BindingSource. fill_cards_table
 * turns the filter text into a DataTable filter expression and copies the matching rows into that
 * table. Typing in the filter box is debounced by a 300 ms timer before each refill. data and
 * options must be set before the form loads, since Load and Shown read them; on closing, the
 * chosen ID is left in selected_id and window size, position and sort are written back to options.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AuctionManager;
using SqlDatabase;
using Utilities;

namespace AuctionManager
{
    public class SelectCardDialog : Form
    {
        /// <summary>
        /// Source of the card rows; fill_cards_table reads data.Expressions and
        /// data.databaseDataSet.Cards.
        /// </summary>
        public Database data;
        /// <summary>
        /// Set from the grid's hidden ID column on an OK close or a double-click; otherwise it
        /// keeps whatever value it already had.
        /// </summary>
        public int selected_id;
        public Options options;
        /// <summary>
        /// Holds only the local "Cards" table the grid shows, never the database table itself.
        /// </summary>
        private System.Data.DataSet tablesDataSet;
        private BindingSource CardsBindingSource;
        private AuctionManagerResources.Images resources;
        /// <summary>
        /// Non-null while a debounced refill is pending; TextBox_Filter_TextChanged and
        /// SelectCardDialog_FormClosing both test it as that flag.
        /// </summary>
        private eventDelegate filterDelegate;
        private System.Windows.Forms.Timer filter_timer;
        /// <summary>
        /// Added to the current row index when closing with OK; CardsTable_KeyDown sets it to -1.
        /// </summary>
        private int rowOffset;
        private System.Windows.Forms.ProgressBar ProgressBar_Progress;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button Button_New;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox TextBox_Filter;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView CardsTable;
        private System.ComponentModel.Container components = null;

        #region Fill Tables
        /// <summary>
        /// Builds a new row of the local table that is not yet added to it, copying the five
        /// columns by name, so the source row must have all five.
        /// </summary>
        private DataRow cards_table_row(DataRow inRow)
        {
            DataRow row = null;
            row = tablesDataSet.Tables["Cards"].NewRow();
            row["FirstName"] = inRow["FirstName"];
            row["LastName"] = inRow["LastName"];
            row["Alias"] = inRow["Alias"];
            row["Email"] = inRow["Email"];
            row["ID"] =  inRow["ID"];
            return row;
        }
        /// <summary>
        /// The ID is concatenated into a Select filter; if a row with that ID already exists
        /// nothing is added, so duplicates are ignored.
        /// </summary>
        public void addCardsTableRow(DataRow row)
        {
            DataRow[] rows = null;
            rows = tablesDataSet.Tables["Cards"].Select("ID = " + row["ID"]);
            if (rows.Length == 0) // Don't add if the ID already exists !!!
            {
                tablesDataSet.Tables["Cards"].Rows.Add(cards_table_row(row));
            }
        }
        /// <summary>
        /// Deletes only when exactly one row matches; zero or several matches leave the table
        /// unchanged.
        /// </summary>
        public void removeCardsTableRow(int id)
        {
            DataRow[] rows = null;
            rows = tablesDataSet.Tables["Cards"].Select("ID = " + id);
            if (rows.Length == 1)
            {
                rows[0].Delete();
            }
        }
        /// <summary>
        /// Overwrites every column of the single matching row at once by copying the ItemArray of a
        /// freshly built row; no match or several matches do nothing.
        /// </summary>
        public void updateCardsTableRow(DataRow row)
        {
            DataRow[] rows = null;
            rows = tablesDataSet.Tables["Cards"].Select("ID = " + row["ID"]);
            if (rows.Length == 1)
            {
                rows[0].ItemArray = cards_table_row(row).ItemArray;
            }
        }
        /// <summary>
        /// Controls are disabled while the table is rebuilt so no filter edit or OK can act on a
        /// half-filled list; they are re-enabled at the end.
        /// </summary>
        public void fill_cards_table()
        {
            int i;
            DataRow[] rows = null;
            string search;
            TextBox_Filter.Enabled = false;
            CardsTable.Enabled = false;
            Button_OK.Enabled = false;
            Button_Cancel.Enabled = false;

            setProgress(0);
            // Binding is suspended so adding each row does not raise a list change and redraw the
            // grid.
            CardsBindingSource.RaiseListChangedEvents = false;
            CardsBindingSource.SuspendBinding();
            tablesDataSet.Tables["Cards"].Clear();
            search = data.Expressions.CardsTextToExpression(TextBox_Filter.Text);
            rows = data.databaseDataSet.Cards.Select(search);
            // Progress is reported about every hundredth of the rows; for 250 rows, progressStep = 250 / 100
            // + 1 = 3, so every third row updates the bar. The +1 keeps progressStep at least 1 when there
            // are fewer than 100 rows, so the modulo never divides by zero.
            int progressStep = rows.Length / 100 + 1;
            for (i = 0; i < rows.Length; i++)
            {
                if (i % progressStep == 0)
                {
                    // Because i stays below rows.Length, the value stays within 0 to 99 and the
                    // bar stays visible; for 250 rows, i = 3 gives 300 / 250 = 1.
                    setProgress((i * 100) / (rows.Length));
                }
                tablesDataSet.Tables["Cards"].Rows.Add(cards_table_row(rows[i]));

            }
            CardsBindingSource.RaiseListChangedEvents = true;
            CardsBindingSource.ResumeBinding();
            // One reset after all rows are in makes the grid reload the rebuilt list; false
            // because the columns themselves are unchanged.
            CardsBindingSource.ResetBindings(false);
            setProgress(-1);
            TextBox_Filter.Enabled = true;
            CardsTable.Enabled = true;
            Button_OK.Enabled = true;
            Button_Cancel.Enabled = true;
            // Focus goes back to the filter box, which lost it when it was disabled.
            TextBox_Filter.Focus();
        }
        #endregion
        // #progress
        public void setProgress(int val)
        {
            // Any value outside 0 to 100 hides the bar; fill_cards_table passes -1 when finished.
            if (val < 0 || val > 100)
            {
                ProgressBar_Progress.Visible = false;
            }
            else
            {
                ProgressBar_Progress.Visible = true;
                ProgressBar_Progress.Value = val;
            }
        }

        /// <summary>
        /// If any step throws, the finally block disposes the half-built form and the exception
        /// still propagates.
        /// </summary>
        public SelectCardDialog()
        {
            DataGridViewTextBoxColumn column;
            DataColumn dataColumn;
            DataTable table = null;
            dataColumn = null;
            column = null;
            bool initialized = false;
            try
            {
                InitializeComponent();

                rowOffset = 0;
                resources = new AuctionManagerResources.Images();
                Button_OK.Image = resources.image_button_ok;
                Button_Cancel.Image = resources.image_button_cancel;
                Button_New.Image = resources.image_button_add;

                // Column names here must match those cards_table_row copies and the
                // DataPropertyName of each grid column below.
                table = new DataTable();
                table.TableName = "Cards";

                dataColumn = new DataColumn();
                dataColumn.ColumnName = "FirstName";
                dataColumn.DataType = typeof(string);
                table.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.ColumnName = "LastName";
                dataColumn.DataType = typeof(string);
                table.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.ColumnName = "Alias";
                dataColumn.DataType = typeof(string);
                table.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.ColumnName = "Email";
                dataColumn.DataType = typeof(string);
                table.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.ColumnName = "ID";
                dataColumn.DataType = typeof(int);
                table.Columns.Add(dataColumn);
                tablesDataSet = new DataSet();
                tablesDataSet.DataSetName = "tablesDataSet";
                tablesDataSet.Tables.Add(table);

                column = new DataGridViewTextBoxColumn();
                column.HeaderText = "First Name";
                column.DataPropertyName = "FirstName";
                column.Name = "FirstName";
                column.Width = 100;
                CardsTable.Columns.Add(column);
                column = new DataGridViewTextBoxColumn();
                column.HeaderText = "Last Name";
                column.DataPropertyName = "LastName";
                column.Name = "LastName";
                column.Width = 150;
                CardsTable.Columns.Add(column);
                column = new DataGridViewTextBoxColumn();
                column.HeaderText = "Alias";
                column.DataPropertyName = "Alias";
                column.Name = "Alias";
                column.Width = 100;
                CardsTable.Columns.Add(column);
                column = new DataGridViewTextBoxColumn();
                column.HeaderText = "Email";
                column.DataPropertyName = "Email";
                column.Name = "Email";
                column.Width = 180;
                CardsTable.Columns.Add(column);
                // Hidden column that carries the ID; the handlers read it through Cells["ID"].
                column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = "ID";
                column.Name = "ID";
                column.Visible = false;
                CardsTable.Columns.Add(column);
                CardsBindingSource = new BindingSource();
                CardsBindingSource.DataSource = tablesDataSet.Tables["Cards"];
                CardsTable.DataSource = CardsBindingSource;
                // These colours replace the selection and alternating colours set in
                // InitializeComponent.
                CardsTable.RowsDefaultCellStyle.SelectionBackColor = AuctionManagerResources.Colour.DarkBlue;
                CardsTable.AlternatingRowsDefaultCellStyle.BackColor = AuctionManagerResources.Colour.AlternatingBack;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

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
        /// Button_New is given DialogResult Retry, so on a modal dialog clicking it closes the form
        /// with Retry even though its Click handler is empty.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.TextBox_Filter = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.Button_New = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ProgressBar_Progress = new System.Windows.Forms.ProgressBar();
            this.CardsTable = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CardsTable)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 32);
            this.panel1.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.TextBox_Filter);
            this.panel6.Controls.Add(this.label2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(6, 9, 0, 0);
            this.panel6.Size = new System.Drawing.Size(342, 32);
            this.panel6.TabIndex = 0;
            // 
            // TextBox_Filter
            // 
            this.TextBox_Filter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBox_Filter.Location = new System.Drawing.Point(38, 9);
            this.TextBox_Filter.Name = "TextBox_Filter";
            this.TextBox_Filter.Size = new System.Drawing.Size(304, 20);
            this.TextBox_Filter.TabIndex = 1;
            this.TextBox_Filter.TextChanged += new System.EventHandler(this.TextBox_Filter_TextChanged);
            this.TextBox_Filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_Filter_KeyDown);
            this.TextBox_Filter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_Filter_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(6, 9);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Filter:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.Button_New);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(342, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(150, 32);
            this.panel5.TabIndex = 1;
            // 
            // Button_New
            // 
            this.Button_New.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Button_New.Location = new System.Drawing.Point(54, 6);
            this.Button_New.Name = "Button_New";
            this.Button_New.Size = new System.Drawing.Size(90, 26);
            this.Button_New.TabIndex = 1;
            this.Button_New.Text = " New ";
            this.Button_New.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_New.UseVisualStyleBackColor = true;
            this.Button_New.Click += new System.EventHandler(this.Button_New_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 481);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(492, 32);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Button_Cancel);
            this.panel4.Controls.Add(this.Button_OK);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(282, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(210, 32);
            this.panel4.TabIndex = 2;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(108, 0);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.Button_Cancel.TabIndex = 1;
            this.Button_Cancel.Text = "Cancel";
            this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.Location = new System.Drawing.Point(12, 0);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = "  OK  ";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ProgressBar_Progress);
            this.panel3.Controls.Add(this.CardsTable);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 32);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6);
            this.panel3.Size = new System.Drawing.Size(492, 449);
            this.panel3.TabIndex = 2;
            // 
            // ProgressBar_Progress
            // 
            this.ProgressBar_Progress.Location = new System.Drawing.Point(20, 210);
            this.ProgressBar_Progress.Name = "ProgressBar_Progress";
            this.ProgressBar_Progress.Size = new System.Drawing.Size(450, 32);
            this.ProgressBar_Progress.TabIndex = 9;
            // 
            // CardsTable
            // 
            this.CardsTable.AllowUserToAddRows = false;
            this.CardsTable.AllowUserToDeleteRows = false;
            this.CardsTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            this.CardsTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.CardsTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CardsTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.CardsTable.ColumnHeadersHeight = 35;
            this.CardsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.CardsTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CardsTable.Location = new System.Drawing.Point(6, 6);
            this.CardsTable.MultiSelect = false;
            this.CardsTable.Name = "CardsTable";
            this.CardsTable.ReadOnly = true;
            this.CardsTable.RowHeadersVisible = false;
            this.CardsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CardsTable.Size = new System.Drawing.Size(480, 437);
            this.CardsTable.TabIndex = 4;
            this.CardsTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CardsTable_CellDoubleClick);
            this.CardsTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CardsTable_KeyDown);
            this.CardsTable.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CardsTable_KeyPress);
            // 
            // SelectCardDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 513);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "SelectCardDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Select Card";
            this.Load += new System.EventHandler(this.SelectCardDialog_Load);
            this.Shown += new System.EventHandler(this.SelectCardDialog_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectCardDialog_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CardsTable)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The filter timer is created here, so filter text changes are only debounced once the
        /// form has loaded.
        /// </summary>
        private void SelectCardDialog_Load(object sender, EventArgs e)
        {
            filter_timer = new System.Windows.Forms.Timer();
            filter_timer.Tick += new System.EventHandler(filter_timer_function);
            filter_timer.Interval = 300;

            // Saved geometry is applied only when a positive width has been stored, meaning a
            // previous close saved it.
            if (options.general.select_card_window_width > 0)
            {
                this.Width = options.general.select_card_window_width;
                this.Height = options.general.select_card_window_height;
                this.Top = options.general.select_card_window_top;
                this.Left = options.general.select_card_window_left;
            }

            rowOffset = 0;

            // Center the progress bar
            ProgressBar_Progress.Top = (ProgressBar_Progress.Parent.Height - ProgressBar_Progress.Height) / 2;
            ProgressBar_Progress.Left = (ProgressBar_Progress.Parent.Width - ProgressBar_Progress.Width) / 2;
        }
        /// <summary>
        /// The table is filled only while it is empty, so showing the same instance again keeps the
        /// earlier list and just selects the filter text.
        /// </summary>
        private void SelectCardDialog_Shown(object sender, EventArgs e)
        {
            TextBox_Filter.Focus();
            if (tablesDataSet.Tables["Cards"].Rows.Count == 0)
            {
                fill_cards_table();
                // The saved order maps to ListSortDirection, 0 ascending and 1 descending; a saved
                // -1 (unsorted) skips sorting.
                if (options.general.select_card_sort_order == 0 || options.general.select_card_sort_order == 1)
                {
                    CardsTable.Sort(CardsTable.Columns[options.general.select_card_sort_index], (ListSortDirection)(options.general.select_card_sort_order));
                }
            }
            else
            {
                TextBox_Filter.SelectAll();
            }
            Utilities.DGV.SelectRow(CardsTable, 0);
        }
        private void SelectCardDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // A refill still waiting on the timer is run now so the choice comes from the list
                // for the current filter text: filter_timer_function stops the timer and calls
                // TextBox_Filter_TextChanged, which finds the timer off and the delegate set, and
                // so refills.
                if (filterDelegate != null) // means that the filter_timer was runnning
                {
                    filter_timer_function(this, null);
                    Application.DoEvents();
                }
                if (CardsTable.CurrentRow != null)
                {
                    // Selects the current row shifted by rowOffset, then reads the ID from
                    // CurrentRow.
                    Utilities.DGV.SelectRow(CardsTable, CardsTable.CurrentRow.Index + rowOffset);
                    selected_id = (int)CardsTable.CurrentRow.Cells["ID"].Value;
                }
            }
            // Geometry and sort are saved on every close, whatever the DialogResult.
            options.general.select_card_window_width = this.Width;
            options.general.select_card_window_height = this.Height;
            options.general.select_card_window_top = this.Top;
            options.general.select_card_window_left = this.Left;
            if (CardsTable.SortedColumn != null)
            {
                options.general.select_card_sort_index = CardsTable.SortedColumn.Index;
            }
            // SortOrder is None 0, Ascending 1, Descending 2; subtracting 1 gives -1, 0, 1, which
            // SelectCardDialog_Shown reads back as a ListSortDirection.
            options.general.select_card_sort_order = (int)(CardsTable.SortOrder) - 1;
        }

        #region Actions
        private void CardsTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            selected_id = (int)CardsTable.CurrentRow.Cells["ID"].Value;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion

        private delegate void eventDelegate(object sender, EventArgs e);
        /// <summary>
        /// The two null entries become the sender and e arguments when the delegate is invoked.
        /// </summary>
        private void filter_timer_function(Object sender, EventArgs e)
        {
            Object[] eventArg = new Object[2];
            eventArg[0] = null;
            eventArg[1] = null;
            filter_timer.Stop();
            this.Invoke(filterDelegate, eventArg);
            filterDelegate = null;
        }
        /// <summary>
        /// Debounce: the first keystroke finds the timer off and no delegate, so it stores the
        /// delegate and starts the timer; each later keystroke restarts it. When the tick calls
        /// back in, the timer is stopped and the delegate set, so the table is refilled.
        /// </summary>
        private void TextBox_Filter_TextChanged(object sender, EventArgs e)
        {
            if (filter_timer.Enabled || filterDelegate == null)
            {
                filter_timer.Stop();
                filterDelegate = new eventDelegate(TextBox_Filter_TextChanged);
                filter_timer.Start();
            }
            else
            {
                fill_cards_table();
            }
        }
        private void TextBox_Filter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape clears the filter, which refills through TextChanged; Enter closes with OK.
            if (e.KeyChar == (char)27)
            {
                TextBox_Filter.Text = "";
            }
            else if (e.KeyChar == (char)13)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }

        }
        private void TextBox_Filter_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys move focus to the grid and resend the key there, so the selection moves
            // without leaving the filter box by hand.
            if (e.KeyCode == Keys.Up)
            {
                CardsTable.Focus();
                SendKeys.Send("{UP}");
            }
            else if (e.KeyCode == Keys.Down)
            {
                CardsTable.Focus();
                SendKeys.Send("{DOWN}");
            }
        }
        private void CardsTable_KeyDown(object sender, KeyEventArgs e)
        {
            // The grid's own Enter handling moves the current row down one; the -1 offset steps
            // back to the row that had focus. On the last row there is no move, so no offset is
            // set.
            if (e.KeyCode == Keys.Return && CardsTable.CurrentRow != null && CardsTable.CurrentRow.Index < (CardsTable.Rows.Count - 1))
            {
                rowOffset = -1;
            }
        }
        private void CardsTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes with Cancel and Enter with OK, so selected_id is set only on Enter.
            if (e.KeyChar == (char)27)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            else if (e.KeyChar == (char)13)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// The handler does nothing; the close comes from the button's Retry DialogResult.
        /// </summary>
        private void Button_New_Click(object sender, EventArgs e)
        {
        }
    }
}
