/*
 * Lets the user view and maintain the automated sale emails stored in the AutomatedSaleEmails
 * table of a shared database dataset. On load it builds a separate display table of formatted
 * strings, binds the grid to it, and fills it from the database rows. Each display row keeps its
 * source row's ID in a hidden column, and the Copy, Edit and Delete handlers use that ID to find
 * the matching database row. Add and Copy append to both tables, Edit rewrites the display row
 * after the dialog has changed the database row in place, and Delete removes the row from both.
 * Any change sets a flag that makes cancelling ask for confirmation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AuctionManagerResources;
using Utilities;

namespace AuctionManager
{
    public partial class EditAutomatedSaleEmails : Form
    {
        /// <summary>
        /// Must be set by the caller before the form loads, since Load and every button handler
        /// read its dataset.
        /// </summary>
        public SqlDatabase.Database data;
        /// <summary>
        /// Passed on unchanged to each edit dialog.
        /// </summary>
        public Options options;

        /// <summary>
        /// Holds only the display table built in Load; its rows are formatted copies and are never
        /// written back to the database.
        /// </summary>
        private DataSet tablesDataSet;
        private Images resources = null;
        /// <summary>
        /// Set by Add, Copy, Edit and Delete and cleared at the end of Load; only the closing check
        /// reads it.
        /// </summary>
        bool changed;

        public EditAutomatedSaleEmails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns one database row into a display row of text, with the enabled flag kept as a
        /// boolean for the image column. Edit also uses it to rebuild the values of an existing
        /// row.
        /// </summary>
        private DataRow automated_emails_table_row(DataRow inrow)
        {
            DataRow outrow = null;
            int  trigger_type;
            int repeat_count;
            int repeat_period;
            string s;

            outrow = tablesDataSet.Tables["AutomatedEmails"].NewRow();

            outrow["ColumnEnabled"] = Ddb.GetBoolValue(inrow, "Enabled");
            outrow["ColumnLabel"] = Ddb.GetStrValue(inrow, "Label");
            // A negative trigger type means none is chosen, and Add starts new rows at -1; zero or
            // more is used directly as an index into the trigger label list.
            trigger_type = Ddb.GetIntValue(inrow, "TriggerType");
            if (trigger_type >= 0)
            {
                AutomatedSaleEmail.TriggerData trigger_data = new AutomatedSaleEmail.TriggerData();
                outrow["ColumnTriggerType"] = trigger_data.Data[trigger_type].Label;
            }
            else outrow["ColumnTriggerType"] = "- None -";

            // A value of 7 shows as "7 Days".
            outrow["ColumnTriggerTime"] = "" + Ddb.GetIntValue(inrow, "TriggerTime") + " Days";
            repeat_period = Ddb.GetIntValue(inrow, "RepeatPeriod");
            // Only a positive period counts as repeating, so the -1 set by Add shows as
            // "Disabled". With period 7 and count 1 the text is "7 Days/ 1 Time"; with count 3 it
            // is "7 Days/ 3 Times".
            if (repeat_period > 0)
            {
                repeat_count = Ddb.GetIntValue(inrow, "RepeatCount");
                if (repeat_count == 1) s = "";
                else s = "s";
                outrow["ColumnRepeatPeriod"] = "" + repeat_period + " Days/ " + repeat_count + " Time" + s;
            }
            else outrow["ColumnRepeatPeriod"] = "Disabled";

            // The display column is of string type, so the integer is stored as text; this is why
            // the lookups on this table quote the ID, as in ColumnID = '5'.
            outrow["ColumnID"] = Ddb.GetIntValue(inrow, "ID");

            return outrow;
        }

        /// <summary>
        /// Rebuilds the display table from scratch, so calling it again does not duplicate rows.
        /// </summary>
        private void fill_table()
        {
            tablesDataSet.Tables["AutomatedEmails"].Clear();

            for (int i = 0; i < data.databaseDataSet.AutomatedSaleEmails.Rows.Count; i++)
            {
                // Rows marked deleted are skipped because their current values can no longer be
                // read, and they are not meant to be shown.
                if (data.databaseDataSet.AutomatedSaleEmails.Rows[i].RowState != DataRowState.Deleted)
                    tablesDataSet.Tables["AutomatedEmails"].Rows.Add(automated_emails_table_row(
                        data.databaseDataSet.AutomatedSaleEmails.Rows[i]));
            }

            // Counts only the rows shown in the grid, so the buttons are enabled only when a row
            // can be current.
            if (tablesDataSet.Tables["AutomatedEmails"].Rows.Count > 0)
            {
                Button_Copy.Enabled = true;
                Button_Edit.Enabled = true;
                Button_Delete.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the display table schema and the grid columns, binds them through matching column
        /// names, then fills the grid. The table must exist before fill_table runs and before the
        /// grid is bound.
        /// </summary>
        private void EditAutomatedSaleEmails_Load(object sender, EventArgs e)
        {
            DataGridViewTextBoxColumn column = null;
            DataColumn d = null;
            DataGridViewImageColumn iColumn = null;
            DataTable table = null;

            resources = new Images();

            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;
            Button_Add.Image = resources.image_button_add;
            Button_Delete.Image = resources.image_button_remove;
            Button_Edit.Image = resources.image_button_edit;
            Button_Copy.Image = resources.image_button_copy;

            table = new DataTable();
            table.TableName = "AutomatedEmails";

            d = new DataColumn();
            d.ColumnName = "ColumnEnabled";
            d.DataType = Type.GetType("System.Boolean");
            table.Columns.Add(d);

            d = new DataColumn();
            d.ColumnName = "ColumnLabel";
            d.DataType = Type.GetType("System.String");
            table.Columns.Add(d);

            d = new DataColumn();
            d.ColumnName = "ColumnTriggerType";
            d.DataType = Type.GetType("System.String");
            table.Columns.Add(d);

            d = new DataColumn();
            d.ColumnName = "ColumnTriggerTime";
            d.DataType = Type.GetType("System.String");
            table.Columns.Add(d);

            d = new DataColumn();
            d.ColumnName = "ColumnRepeatPeriod";
            d.DataType = Type.GetType("System.String");
            table.Columns.Add(d);

            d = new DataColumn();
            d.ColumnName = "ColumnID";
            d.DataType = Type.GetType("System.String");
            table.Columns.Add(d);

            // The grid is bound to this dataset with the table name as its data member, so the
            // table name here must match every Tables["AutomatedEmails"] lookup.
            tablesDataSet = new DataSet();
            tablesDataSet.DataSetName = "tablesDataSet";
            tablesDataSet.Tables.Add(table);

            // Bound to the boolean column; Table_CellFormatting swaps the value for a tick or
            // cross image when the cell is drawn.
            iColumn = new DataGridViewImageColumn();
            iColumn.ImageLayout = DataGridViewImageCellLayout.Normal;
            iColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            iColumn.HeaderText = "";
            iColumn.DataPropertyName = "ColumnEnabled";
            iColumn.Name = "ColumnEnabled";
            iColumn.Width = 30;

            Table.Columns.Add(iColumn);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Label";
            column.DataPropertyName = "ColumnLabel";
            column.Name = "ColumnLabel";
            column.Width = 120;

            Table.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Trigger Type";
            column.DataPropertyName = "ColumnTriggerType";
            column.Name = "ColumnTriggerType";
            column.Width = 220;

            Table.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Trigger Time";
            column.DataPropertyName = "ColumnTriggerTime";
            column.Name = "ColumnTriggerTime";
            column.Width = 55;

            Table.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Repeat";
            column.DataPropertyName = "ColumnRepeatPeriod";
            column.Name = "ColumnRepeatPeriod";
            column.Width = 85;

            Table.Columns.Add(column);
       
            // Hidden, but its value is the key every row handler uses to locate the database row.
            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "ColumnID";
            column.Name = "ColumnID";
            column.Visible = false;

            Table.Columns.Add(column);

            Table.DataSource = tablesDataSet;
            Table.DataMember = "AutomatedEmails";
            Table.RowsDefaultCellStyle.SelectionBackColor = Colour.DarkBlue;
            Table.AlternatingRowsDefaultCellStyle.BackColor = Colour.AlternatingBack;

            fill_table();

            // Cleared after filling, so loading the list does not count as a change.
            changed = false;
        }

        /// <summary>
        /// The Cancel button and, for a modal form, the window close box both leave DialogResult as
        /// Cancel, so both reach the prompt. Choosing Cancel in the message box keeps the form
        /// open; Done closes it without asking.
        /// </summary>
        private void EditAutomatedSaleEmails_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (changed && DialogResult == DialogResult.Cancel)
            {
                if (MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes",
                    MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Starts a new detached row with defaults and only adds it to the database table if the
        /// dialog returns OK; otherwise the row is simply dropped.
        /// </summary>
        private void Button_Add_Click(object sender, EventArgs e)
        {
            EditAutomatedSaleEmailDialog dialog = new EditAutomatedSaleEmailDialog();

            dialog.automated_email = data.databaseDataSet.AutomatedSaleEmails.NewAutomatedSaleEmailsRow();
            dialog.automated_email.Enabled = true;
            dialog.automated_email.Label = "New Automated Sale Email";
            dialog.automated_email.TriggerType = -1;
            dialog.automated_email.TriggerTime = 7;
            dialog.automated_email.RepeatPeriod = -1;
            dialog.automated_email.EmailTemplateID = -1;
            dialog.automated_email.IDList = "";
            dialog.automated_email.ID = Ddb.GetUniqueInvalidTableID(data.databaseDataSet.AutomatedSaleEmails, "ID");
            dialog.data = data;
            dialog.options = options;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                data.databaseDataSet.AutomatedSaleEmails.Rows.Add(dialog.automated_email);
                tablesDataSet.Tables["AutomatedEmails"].Rows.Add(automated_emails_table_row(dialog.automated_email));
                // Selects the appended row, which is the last one in the grid.
                Table.CurrentCell = Table[0, Table.Rows.Count - 1];
                changed = true;
                Button_Copy.Enabled = true;
                Button_Edit.Enabled = true;
                Button_Delete.Enabled = true;
            }
        }

        /// <summary>
        /// Duplicates the selected email at once, with no dialog, copying each listed field and
        /// giving the copy a fresh ID.
        /// </summary>
        private void Button_Copy_Click(object sender, EventArgs e)
        {
            DataRow new_row = null;
            DataRow[] query = null;
            int id;

            // Reads the hidden ID of the current grid row and parses it back to an integer for the
            // database lookup.
            id = Strings.ToInt((string)Table.CurrentRow.Cells["ColumnID"].Value);
            query = data.databaseDataSet.AutomatedSaleEmails.Select("ID = " + id);
            if (query.Length > 0)
            {
                new_row = data.databaseDataSet.AutomatedSaleEmails.NewRow();
                new_row["Label"] = query[0]["Label"];
                new_row["Enabled"] = query[0]["Enabled"];
                new_row["TriggerType"] = query[0]["TriggerType"];
                new_row["TriggerTime"] = query[0]["TriggerTime"];
                new_row["RepeatPeriod"] = query[0]["RepeatPeriod"];
                new_row["RepeatCount"] = query[0]["RepeatCount"];
                new_row["IgnoreCompleted"] = query[0]["IgnoreCompleted"];
                new_row["IgnoreFlagged"] = query[0]["IgnoreFlagged"];
                new_row["EmailTemplateID"] = query[0]["EmailTemplateID"];
                new_row["IDList"] = query[0]["IDList"];
                // A new ID is needed so the copy and its source can be told apart by the ID
                // lookups.
                new_row["ID"] = Ddb.GetUniqueInvalidTableID(data.databaseDataSet.AutomatedSaleEmails, "ID");
                data.databaseDataSet.AutomatedSaleEmails.Rows.Add(new_row);
                tablesDataSet.Tables["AutomatedEmails"].Rows.Add(automated_emails_table_row(new_row));
                Table.CurrentCell = Table[0, Table.Rows.Count - 1];
                changed = true;
            }
            else MessageBox.Show("The data for the selected automated sale email could not be found", "Copy Automated Sale Email Error");
        }

        /// <summary>
        /// The dialog receives the database row itself, so its edits land directly in the dataset;
        /// on OK the display row is rebuilt from that row.
        /// </summary>
        private void Button_Edit_Click(object sender, EventArgs e)
        {
            EditAutomatedSaleEmailDialog dialog = null;
            DataRow[] query = null;
            int id;
            int n;
            DataRow new_row = null;
            DataRow[] t_query = null;

            id = Strings.ToInt((string)Table.CurrentRow.Cells["ColumnID"].Value);
            query = data.databaseDataSet.AutomatedSaleEmails.Select("ID = " + id);
            if (query.Length > 0)
            {
                dialog = new EditAutomatedSaleEmailDialog();
                dialog.automated_email = (SqlDatabase.databaseDataSet.AutomatedSaleEmailsRow)query[0];
                dialog.data = data;
                dialog.options = options;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    t_query = tablesDataSet.Tables["AutomatedEmails"].Select("ColumnID = '" + id + "'");
                    if (query.Length > 0)
                    {
                        new_row = automated_emails_table_row(query[0]);
                        // Copies values by column position, which lines up because both rows come
                        // from the same display table schema.
                        for (n = 0; n < tablesDataSet.Tables["AutomatedEmails"].Columns.Count; n++)
                        {
                            t_query[0][n] = new_row[n];
                        }
                        // Redraws the grid so the rewritten values appear at once.
                        Table.Refresh();
                    }
                    changed = true;
                }
            }
            else MessageBox.Show("The data for the selected automated sale email could not be found", "Edit Automated Sale Email Error");
        }

        /// <summary>
        /// Removes the selected email from both tables.
        /// </summary>
        private void Button_Delete_Click(object sender, EventArgs e)
        {
            DataRow[] t_query = null;
            DataRow[] query = null;
            int id;

            id = Strings.ToInt((string)Table.CurrentRow.Cells["ColumnID"].Value);
            query = data.databaseDataSet.AutomatedSaleEmails.Select("ID = " + id);
            if (query.Length > 0)
            {
                t_query = tablesDataSet.Tables["AutomatedEmails"].Select("ColumnID = '" + id + "'");
                // The display rows were added and never accepted, so Delete removes them outright
                // and the row count falls; the database row may instead stay marked as deleted,
                // which fill_table then skips.
                if (t_query.Length > 0) t_query[0].Delete();
                query[0].Delete();
                changed = true;

                // Once the grid is empty there is no current row to act on, so the row buttons are
                // turned off again.
                if (tablesDataSet.Tables["AutomatedEmails"].Rows.Count == 0)
                {
                    Button_Copy.Enabled = false;
                    Button_Edit.Enabled = false;
                    Button_Delete.Enabled = false;
                }
            }
            else MessageBox.Show("The data for the selected automated sale email could not be found", "Delete Automated Sale Email Error");
        }

        private void Table_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Runs the Edit handler directly; the check stops a double-click with no current row
            // from reaching its lookup.
            if (Table.CurrentRow != null) Button_Edit_Click(null, null);
        }

        /// <summary>
        /// Only the enabled column is changed; the cast expects the cell to hold a boolean, which
        /// the display row always supplies.
        /// </summary>
        private void Table_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (Table.Columns[e.ColumnIndex].Name == "ColumnEnabled")
            {
                if ((bool)e.Value) e.Value = resources.image_table_tick;
                else e.Value = resources.image_table_cross;
            }
        }
    }
}
