/*
 * Shows the reminders held in the shared database dataset in a grid and lets the user add, copy,
 * edit and delete them. On Load it builds a separate string-only "Reminders" table inside its own
 * DataSet, binds the grid to it and fills it from data.databaseDataSet.Reminders. Each action
 * changes both the database row and its display row, which are matched through the hidden ColumnID
 * value. The fields options and data must be set before the form is shown, because Load and every
 * handler read them. The changed flag only drives the confirmation prompt on Cancel; rows already
 * altered in the database dataset are left as they are here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using AuctionManagerResources;

using Utilities;

using SqlDatabase;

namespace AuctionManager
	{
	public class ViewRemindersDialog : Form
		{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Handed to every ReminderDialog opened from this form.
		/// </summary>
		public Options options;
		/// <summary>
		/// Source and target of all reminder rows; Load, fill_table and every button handler
		/// dereference it.
		/// </summary>
		public Database data;

		/// <summary>
		/// Created in Load; holds only the display table, whose cells are all strings, and is the
		/// grid's data source.
		/// </summary>
		DataSet tablesDataSet;

		Images resources;

		/// <summary>
		/// Set by a successful Add, Copy, Edit or Delete and read only by FormClosing.
		/// </summary>
		bool changed;

		private Panel panel1;
		private Button Button_Copy;
		private Button Button_Add;
		private Button Button_Delete;
		private Button Button_Edit;
		private Panel panel5;
		private Button Button_Cancel;
		private Button Button_OK;
		private DataGridView RemindersTable;
		private Panel panel2;
		private Panel panel3;

		/// <summary>
		/// Builds a display row of strings from a Reminders row; it is not added to the table here.
		/// Frequency is stored in hours and shown in the largest unit that divides it evenly.
		/// </summary>
		private DataRow reminders_table_row(DataRow inrow)
			{
			DataRow outrow = tablesDataSet.Tables["Reminders"].NewRow();
			int hours = Ddb.GetIntValue(inrow, "Frequency");

			outrow["ColumnNextReminder"] = Time.ShortDateString(Ddb.GetDateTimeValue(inrow, "NextReminder"));
			// Weeks are tested first so the largest whole unit wins: 336 hours gives 336 % 168 =
			// 0, so "2 Weeks"; 48 gives "2 Days"; 30 gives "30 Hours". A frequency of 0 passes the
			// first test and shows "0 Weeks".
			if (hours % (24 * 7) == 0) outrow["ColumnFrequency"] = "" + (hours / (24 * 7)) + " Weeks";
			else if (hours % 24 == 0) outrow["ColumnFrequency"] = "" + (hours / 24) + " Days";
			else outrow["ColumnFrequency"] = "" + hours + " Hours";
			outrow["ColumnReschedule"] = Ddb.GetBoolValue(inrow, "Reschedule") ? "Yes" : "No";
			outrow["ColumnHighPriority"] = Ddb.GetBoolValue(inrow, "HighPriority") ? "Yes" : "No";
			outrow["ColumnText"] = Ddb.GetStrValue(inrow, "Text");
			// The ID is kept as text so the handlers can read it from the grid cell as a string
			// and filter the display table with a quoted value.
			outrow["ColumnID"] = "" + inrow["ID"];
			return outrow;
			}

		/// <summary>
		/// Rebuilds the display table from scratch, so calling it again does not duplicate rows.
		/// </summary>
		private void fill_table()
			{
			tablesDataSet.Tables["Reminders"].Clear();

			for (int i = 0; i < data.databaseDataSet.Reminders.Rows.Count; i++)
				{
// do not show deleted rows
				if (data.databaseDataSet.Reminders.Rows[i].RowState != DataRowState.Deleted)
					tablesDataSet.Tables["Reminders"].Rows.Add(reminders_table_row(data.databaseDataSet.Reminders.Rows[i]));
				}

			// Buttons are only switched on here; they start disabled in InitializeComponent, so an
			// empty list leaves Copy, Edit and Delete unusable.
			if (tablesDataSet.Tables["Reminders"].Rows.Count != 0)
				{
				Button_Copy.Enabled = true;
				Button_Edit.Enabled = true;
				Button_Delete.Enabled = true;
				}
			}

		/// <summary>
		/// If InitializeComponent throws, the partly built form is disposed before the exception
		/// leaves the constructor.
		/// </summary>
		public ViewRemindersDialog()
			{
			bool initialised = false;
			try
				{
				InitializeComponent();
				initialised = true;
				}
			finally
				{
				if (!initialised)
					Dispose();
				}
			}

		protected override void Dispose(bool disposing)
			{
      		if(disposing)
				{
				if(components != null)
					{ components.Dispose(); }
				}

			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel5 = new System.Windows.Forms.Panel();
      this.Button_Cancel = new System.Windows.Forms.Button();
      this.Button_OK = new System.Windows.Forms.Button();
      this.Button_Edit = new System.Windows.Forms.Button();
      this.RemindersTable = new System.Windows.Forms.DataGridView();
      this.panel2 = new System.Windows.Forms.Panel();
      this.Button_Delete = new System.Windows.Forms.Button();
      this.Button_Copy = new System.Windows.Forms.Button();
      this.Button_Add = new System.Windows.Forms.Button();
      this.panel3 = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      this.panel5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.RemindersTable)).BeginInit();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panel5);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 310);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(684, 32);
      this.panel1.TabIndex = 0;
      // 
      // panel5
      // 
      this.panel5.Controls.Add(this.Button_Cancel);
      this.panel5.Controls.Add(this.Button_OK);
      this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel5.Location = new System.Drawing.Point(474, 0);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(210, 32);
      this.panel5.TabIndex = 3;
      // 
      // Button_Cancel
      // 
      this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Button_Cancel.Location = new System.Drawing.Point(109, 0);
      this.Button_Cancel.Name = "Button_Cancel";
      this.Button_Cancel.Size = new System.Drawing.Size(90, 26);
      this.Button_Cancel.TabIndex = 2;
      this.Button_Cancel.Text = "Cancel";
      this.Button_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.Button_Cancel.UseVisualStyleBackColor = true;
      // 
      // Button_OK
      // 
      this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Button_OK.Location = new System.Drawing.Point(13, 0);
      this.Button_OK.Name = "Button_OK";
      this.Button_OK.Size = new System.Drawing.Size(90, 26);
      this.Button_OK.TabIndex = 1;
      this.Button_OK.Text = " Done ";
      this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.Button_OK.UseVisualStyleBackColor = true;
      // 
      // Button_Edit
      // 
      this.Button_Edit.Enabled = false;
      this.Button_Edit.Location = new System.Drawing.Point(0, 72);
      this.Button_Edit.Name = "Button_Edit";
      this.Button_Edit.Size = new System.Drawing.Size(90, 26);
      this.Button_Edit.TabIndex = 4;
      this.Button_Edit.Text = "  Edit  ";
      this.Button_Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.Button_Edit.UseVisualStyleBackColor = true;
      this.Button_Edit.Click += new System.EventHandler(this.Button_Edit_Click);
      // 
      // RemindersTable
      // 
      this.RemindersTable.AllowUserToAddRows = false;
      this.RemindersTable.AllowUserToDeleteRows = false;
      this.RemindersTable.AllowUserToResizeRows = false;
      dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
      this.RemindersTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
      this.RemindersTable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.RemindersTable.ColumnHeadersHeight = 35;
      this.RemindersTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.RemindersTable.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RemindersTable.Location = new System.Drawing.Point(8, 8);
      this.RemindersTable.MultiSelect = false;
      this.RemindersTable.Name = "RemindersTable";
      this.RemindersTable.ReadOnly = true;
      this.RemindersTable.RowHeadersVisible = false;
      this.RemindersTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.RemindersTable.Size = new System.Drawing.Size(574, 298);
      this.RemindersTable.TabIndex = 1;
      this.RemindersTable.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RemindersTable_CellDoubleClick);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.Button_Delete);
      this.panel2.Controls.Add(this.Button_Copy);
      this.panel2.Controls.Add(this.Button_Add);
      this.panel2.Controls.Add(this.Button_Edit);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel2.Location = new System.Drawing.Point(586, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(98, 310);
      this.panel2.TabIndex = 2;
      // 
      // Button_Delete
      // 
      this.Button_Delete.Enabled = false;
      this.Button_Delete.Location = new System.Drawing.Point(0, 104);
      this.Button_Delete.Name = "Button_Delete";
      this.Button_Delete.Size = new System.Drawing.Size(90, 26);
      this.Button_Delete.TabIndex = 7;
      this.Button_Delete.Text = "Delete";
      this.Button_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.Button_Delete.UseVisualStyleBackColor = true;
      this.Button_Delete.Click += new System.EventHandler(this.Button_Delete_Click);
      // 
      // Button_Copy
      // 
      this.Button_Copy.Enabled = false;
      this.Button_Copy.Location = new System.Drawing.Point(0, 40);
      this.Button_Copy.Name = "Button_Copy";
      this.Button_Copy.Size = new System.Drawing.Size(90, 26);
      this.Button_Copy.TabIndex = 6;
      this.Button_Copy.Text = " Copy ";
      this.Button_Copy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.Button_Copy.UseVisualStyleBackColor = true;
      this.Button_Copy.Click += new System.EventHandler(this.Button_Copy_Click);
      // 
      // Button_Add
      // 
      this.Button_Add.Location = new System.Drawing.Point(0, 8);
      this.Button_Add.Name = "Button_Add";
      this.Button_Add.Size = new System.Drawing.Size(90, 26);
      this.Button_Add.TabIndex = 5;
      this.Button_Add.Text = "  Add  ";
      this.Button_Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.Button_Add.UseVisualStyleBackColor = true;
      this.Button_Add.Click += new System.EventHandler(this.Button_Add_Click);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.RemindersTable);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Padding = new System.Windows.Forms.Padding(8, 8, 4, 4);
      this.panel3.Size = new System.Drawing.Size(586, 310);
      this.panel3.TabIndex = 3;
      // 
      // ViewRemindersDialog
      // 
      this.AcceptButton = this.Button_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.Button_Cancel;
      this.ClientSize = new System.Drawing.Size(684, 342);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Name = "ViewRemindersDialog";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = " Reminders";
      this.Load += new System.EventHandler(this.ViewRemindersDialog_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewRemindersDialog_FormClosing);
      this.panel1.ResumeLayout(false);
      this.panel5.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.RemindersTable)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.ResumeLayout(false);

			}

	/// <summary>
	/// Order matters: the display table and tablesDataSet must exist before the grid is bound and
	/// before fill_table runs, and every later handler relies on tablesDataSet having been created
	/// here.
	/// </summary>
	private void ViewRemindersDialog_Load(object sender, EventArgs e)
		{
		DataGridViewTextBoxColumn dataGridViewColumn;
		DataColumn dataColumn;
		DataTable dataTable = null;

		dataColumn = null;
		dataGridViewColumn = null;
		resources = new Images();

		Button_OK.Image = resources.image_button_ok;
		Button_Cancel.Image = resources.image_button_cancel;

		Button_Add.Image = resources.image_button_add;
		Button_Delete.Image = resources.image_button_remove;
		Button_Edit.Image = resources.image_button_edit;
		Button_Copy.Image = resources.image_button_copy;

// create table
		dataTable = new DataTable();
		// This name must match the DataMember set below and every Tables["Reminders"] lookup.
		dataTable.TableName = "Reminders";
// create columns and add them to table

		dataColumn = new DataColumn();	// Next Reminder
		dataColumn.ColumnName = "ColumnNextReminder";
		dataColumn.DataType = typeof(string);
		dataTable.Columns.Add(dataColumn);

		dataColumn = new DataColumn(); // frequency
		dataColumn.ColumnName = "ColumnFrequency";
		dataColumn.DataType = typeof(string);
		dataTable.Columns.Add(dataColumn);

		dataColumn = new DataColumn(); // reschedule
		dataColumn.ColumnName = "ColumnReschedule";
		dataColumn.DataType = typeof(string);
		dataTable.Columns.Add(dataColumn);

		dataColumn = new DataColumn(); // high priority
		dataColumn.ColumnName = "ColumnHighPriority";
		dataColumn.DataType = typeof(string);
		dataTable.Columns.Add(dataColumn);

		dataColumn = new DataColumn();	// text
		dataColumn.ColumnName = "ColumnText";
		dataColumn.DataType = typeof(string);
		dataTable.Columns.Add(dataColumn);	


		dataColumn = new DataColumn();	// id
		dataColumn.ColumnName = "ColumnID";
		dataColumn.DataType = typeof(string);
		dataTable.Columns.Add(dataColumn);

		dataColumn.Dispose();

// create dataset from datatable
		tablesDataSet = new DataSet();
		tablesDataSet.DataSetName = "tablesDataSet";
		tablesDataSet.Tables.Add(dataTable);
			
// create the first column
		dataGridViewColumn = new DataGridViewTextBoxColumn();
		dataGridViewColumn.HeaderText = "Date";
		dataGridViewColumn.DataPropertyName = "ColumnNextReminder";
		dataGridViewColumn.Name = "ColumnNextReminder";
		dataGridViewColumn.Width = 80;
		RemindersTable.Columns.Add(dataGridViewColumn);

// create the second column
		dataGridViewColumn = new DataGridViewTextBoxColumn();
		dataGridViewColumn.HeaderText = "Frequency";
		dataGridViewColumn.DataPropertyName = "ColumnFrequency";
		dataGridViewColumn.Name = "ColumnFrequency";
		dataGridViewColumn.Width = 70;
		RemindersTable.Columns.Add(dataGridViewColumn);

// create the third column
		dataGridViewColumn = new DataGridViewTextBoxColumn();
		dataGridViewColumn.HeaderText = "Reschedule";
		dataGridViewColumn.DataPropertyName = "ColumnReschedule";
		dataGridViewColumn.Name = "ColumnReschedule";
		dataGridViewColumn.Width = 70;
		RemindersTable.Columns.Add(dataGridViewColumn);

// create the fourth
		dataGridViewColumn = new DataGridViewTextBoxColumn();
		dataGridViewColumn.HeaderText = "High Priority";
		dataGridViewColumn.DataPropertyName = "ColumnHighPriority";
		dataGridViewColumn.Name = "ColumnHighPriority";
		dataGridViewColumn.Width = 50;
		RemindersTable.Columns.Add(dataGridViewColumn);

// create the fifth
		dataGridViewColumn = new DataGridViewTextBoxColumn();
		dataGridViewColumn.HeaderText = "Reminder Text";
		dataGridViewColumn.DataPropertyName = "ColumnText";
		dataGridViewColumn.Name = "ColumnText";
		dataGridViewColumn.Width = 350;
		RemindersTable.Columns.Add(dataGridViewColumn);

		// Hidden column carrying the database ID, which Copy, Edit and Delete read from the
		// current row to find the matching database row.
		dataGridViewColumn = new DataGridViewTextBoxColumn();
		dataGridViewColumn.DataPropertyName = "ColumnID";
		dataGridViewColumn.Name = "ColumnID";
		dataGridViewColumn.Visible = false;
		RemindersTable.Columns.Add(dataGridViewColumn);

		dataGridViewColumn.Dispose();

// bind the datagrid to the datatable
		RemindersTable.DataSource = tablesDataSet;
		RemindersTable.DataMember = "Reminders";
		RemindersTable.RowsDefaultCellStyle.SelectionBackColor = Colour.DarkBlue;
		RemindersTable.AlternatingRowsDefaultCellStyle.BackColor = Colour.AlternatingBack;

		fill_table();
		}

	private void ViewRemindersDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
		// Closing with the Cancel button, Escape or the window's close box leaves DialogResult as
		// Cancel, so any of these triggers the prompt once something has changed; answering Cancel
		// in the message box keeps the dialog open.
		if (changed && DialogResult == DialogResult.Cancel)
			{
			if (MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				e.Cancel = true;
			}
		}

	
	/// <summary>
	/// The new row is created detached from the table and is added to the database and display
	/// tables only when the user confirms with OK; otherwise it is dropped.
	/// </summary>
	private void Button_Add_Click(object sender, EventArgs e)
		{
		ReminderDialog reminderDialog = null;

		reminderDialog = new ReminderDialog();
		reminderDialog.options = options;

// create dummy reminder
		reminderDialog.reminder = (databaseDataSet.RemindersRow)data.databaseDataSet.Reminders.NewRow();
		reminderDialog.data = data;
		
		reminderDialog.reminder.Text = "";
		// Defaults: due one hour from now and repeating every 24 hours, which displays as "1
		// Days".
		reminderDialog.reminder.NextReminder = DateTime.Now.AddHours(1);
		reminderDialog.reminder.Frequency = 24;
		reminderDialog.reminder.Reschedule = false;
		reminderDialog.reminder.HighPriority = false;

		reminderDialog.reminder.CardID = -1;
		reminderDialog.reminder.PartID = -1;
		reminderDialog.reminder.AuctionID = -1;
		// New rows get a non-positive ID below every ID already in the table.
		reminderDialog.reminder.ID = Ddb.GetUniqueInvalidTableID(data.databaseDataSet.Reminders, "ID");

		reminderDialog.editing = true;

		if (reminderDialog.ShowDialog() == DialogResult.OK)
			{
// add to database here
			data.databaseDataSet.Reminders.Rows.Add(reminderDialog.reminder);

			tablesDataSet.Tables["Reminders"].Rows.Add(reminders_table_row(reminderDialog.reminder));

			// Moves the current cell to the last grid row so the new entry is selected.
			RemindersTable.CurrentCell = RemindersTable[0, RemindersTable.Rows.Count-1];

			Button_Copy.Enabled = true;
			Button_Edit.Enabled = true;
			Button_Delete.Enabled = true;

			changed = true;
			}
		}

	/// <summary>
	/// Copies without opening a dialog: every listed column of the selected database row goes into
	/// a fresh row with a new ID, and the copy is added to both tables at once.
	/// </summary>
	private void Button_Copy_Click(object sender, EventArgs e)
		{
		int id;

		DataRow reminderRow = null;
		DataRow[] foundParentRows = null;
		
		// Relies on a current grid row; the button is enabled only while the display table has
		// rows.
		id = Strings.ToInt((string)RemindersTable.CurrentRow.Cells["ColumnID"].Value);
		foundParentRows = data.databaseDataSet.Reminders.Select("ID = " + id);

		if (foundParentRows.Length > 0)
			{
			reminderRow = data.databaseDataSet.Reminders.NewRow();

			reminderRow["Text"] = foundParentRows[0]["Text"];
			reminderRow["NextReminder"] = foundParentRows[0]["NextReminder"];
			reminderRow["Frequency"] = foundParentRows[0]["Frequency"];
			reminderRow["Reschedule"] = foundParentRows[0]["Reschedule"];
			reminderRow["HighPriority"] = foundParentRows[0]["HighPriority"];
			reminderRow["CardID"] = foundParentRows[0]["CardID"];
			reminderRow["SaleID"] = foundParentRows[0]["SaleID"];
			reminderRow["PartID"] = foundParentRows[0]["PartID"];
			reminderRow["AuctionID"] = foundParentRows[0]["AuctionID"];
			reminderRow["UserIDs"] = foundParentRows[0]["UserIDs"];
			// Same negative ID scheme as Add.
			reminderRow["ID"] = Ddb.GetUniqueInvalidTableID(data.databaseDataSet.Reminders, "ID");

			data.databaseDataSet.Reminders.Rows.Add(reminderRow);

			tablesDataSet.Tables["Reminders"].Rows.Add(reminders_table_row(reminderRow));

			RemindersTable.CurrentCell = RemindersTable[0, RemindersTable.Rows.Count-1];

			changed = true;
			}
		else
			MessageBox.Show("The data for the selected reminder could not be found", "Copy Reminder Error");
		}

	/// <summary>
	/// The dialog receives the database row itself rather than a copy, so its edits land directly
	/// on that row; only the display row has to be rebuilt afterwards.
	/// </summary>
	private void Button_Edit_Click(object sender, EventArgs e)
		{
		ReminderDialog reminderDialog;
		int i;

		DataRow[] foundParentRows = null;
		DataRow[] foundDisplayRows = null;

		reminderDialog = null;

		int id;
		DataRow displayRow = null;
		
		id = Strings.ToInt((string)RemindersTable.CurrentRow.Cells["ColumnID"].Value);
		foundParentRows = data.databaseDataSet.Reminders.Select("ID = " + id);

		if (foundParentRows.Length > 0)
			{
			reminderDialog = new ReminderDialog();
			reminderDialog.options = options;
			reminderDialog.reminder = (databaseDataSet.RemindersRow)foundParentRows[0];
			reminderDialog.data = data;

			reminderDialog.editing = true;
			
			if (reminderDialog.ShowDialog() == DialogResult.OK)
				{
// change display table
				foundDisplayRows = tablesDataSet.Tables["Reminders"].Select("ColumnID = '" + id + "'");
				if (foundDisplayRows.Length > 0)
					{
					// A fresh display row is built from the edited data and copied into the
					// existing row by column index, which works because both come from the same
					// table schema.
					displayRow = reminders_table_row(foundParentRows[0]);
					for(i = 0; i < tablesDataSet.Tables["Reminders"].Columns.Count; i++)
						foundDisplayRows[0][i] = displayRow[i];

					RemindersTable.Refresh();
					}

				changed = true;
				}
			}
		else
			MessageBox.Show("The data for the selected reminder could not be found", "Edit Reminder Error");
		}

	/// <summary>
	/// The display row is removed first, then the database row. An added row that has not yet been
	/// saved disappears on Delete, while an existing one is only marked Deleted; that marked state
	/// is why fill_table skips Deleted rows.
	/// </summary>
	private void Button_Delete_Click(object sender, EventArgs e)
		{
		DataRow[] foundDisplayRows = null;
		DataRow[] foundParentRows = null;

		int id;
		id = Utilities.Strings.ToInt((string)RemindersTable.CurrentRow.Cells["ColumnID"].Value);
		foundParentRows = data.databaseDataSet.Reminders.Select("ID = " + id);

		if (foundParentRows.Length > 0)
			{
// changes
			foundDisplayRows = tablesDataSet.Tables["Reminders"].Select("ColumnID = '" + id + "'");
			if (foundDisplayRows.Length > 0) foundDisplayRows[0].Delete();

			foundParentRows[0].Delete();

			changed = true;

			// Display rows are never accepted, so Delete removes them outright and the count
			// reaches zero once the last one is gone, at which point the row-dependent buttons are
			// switched off.
			if (tablesDataSet.Tables["Reminders"].Rows.Count == 0)
				{
				Button_Copy.Enabled = false;
				Button_Edit.Enabled = false;
				Button_Delete.Enabled = false;
				}
			}
		else
			MessageBox.Show("The data for the selected reminder could not be found", "Delete Reminder Error");
		}

	/// <summary>
	/// Double-click reuses the Edit handler, which ignores its sender and event arguments; the
	/// CurrentRow check keeps it from running with no row selected.
	/// </summary>
	private void RemindersTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		if (RemindersTable.CurrentRow != null)
			Button_Edit_Click(null, null);
		}
		
		}
	}
