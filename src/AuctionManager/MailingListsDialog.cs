/*
 * Shows the mailing lists from data.databaseDataSet.MailingLists in a grid and lets the user add,
 * edit and remove them or send mail to every card on one; in select-only mode the dialog is used
 * just to pick a list. On Load it builds a private display table (Label, EmailCount, ID) in
 * tablesDataSet, fills it from the shared data set and binds the grid to it. Each add, edit or
 * remove changes the shared row first and then mirrors that change into the display table. The
 * caller must set data, options and both delegate fields before showing the form, and selected_id
 * carries the pick back in select mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Web;
using System.Resources;
using System.Data;
using Utilities;
using SqlDatabase;
using AuctionManagerResources;

namespace AuctionManager
{
    public class MailingListsDialog : Form
    {
        /// <summary>
        /// Signature the caller's queueing method must match; Button_SendMail_Click builds its
        /// argument array in this order: threadstart_send_email, a SendEmailData, a label and a try
        /// count of 15.
        /// </summary>
        public delegate void queAddDelegate(object function, object item, string label, int tries);

        /// <summary>
        /// Shared data set owned by the caller; Load reads it, so it must be set before the form is
        /// shown.
        /// </summary>
        public SqlDatabase.Database data;
        public Options options;
        public ParameterizedThreadStart threadstart_send_email;
        /// <summary>
        /// Invoked on this form's thread once per email to be sent.
        /// </summary>
        public queAddDelegate delegate_process_que;
        /// <summary>
        /// When true the edit buttons are hidden and the dialog only reports a chosen list through
        /// selected_id.
        /// </summary>
        public bool select_only;
        /// <summary>
        /// Output only: the chosen list's ID, or -1 when OK is pressed with no current row.
        /// </summary>
        public int selected_id;

        /// <summary>
        /// Display-only copy built in Load; rows here are never written back to data.
        /// </summary>
        DataSet tablesDataSet;
        Images resources;

        private System.Windows.Forms.Panel Panel_Right;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_Edit;
        private System.Windows.Forms.Button Button_Add;
        private System.Windows.Forms.Button Button_Delete;
        private System.Windows.Forms.Button Button_SendMail;
        private System.Windows.Forms.DataGridView dataGridView_Lists;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds an unattached display row for one stored mailing list. The Cards field holds card
        /// IDs that are pasted into an IN filter, so "3,7,9" becomes "ID IN (3,7,9)", and
        /// EmailCount is the number of card rows that filter matches. IDs with no matching card are
        /// not counted.
        /// </summary>
        private DataRow tablerow_from_mailinglistrow(DataRow mailing_list)
        {
            DataRow tablerow = null;
            DataRow[] cards = null;

            tablerow = tablesDataSet.Tables["MailingLists"].NewRow();
            tablerow["Label"] = (string)mailing_list["Label"];
            // An empty Cards string skips the Select, because it would otherwise produce the
            // filter "ID IN ()".
            if(((string)mailing_list["Cards"]).Length != 0)
            {
                cards = data.databaseDataSet.Cards.Select("ID IN (" + mailing_list["Cards"] + ")");
                tablerow["EmailCount"] = cards.Length;
            }
            else
            {
                tablerow["EmailCount"] = 0;
            }
            tablerow["ID"] = (int)mailing_list["ID"];

            return tablerow;
        }

        public MailingListsDialog()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailingListsDialog));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Panel_Right = new System.Windows.Forms.Panel();
            this.Button_SendMail = new System.Windows.Forms.Button();
            this.Button_Add = new System.Windows.Forms.Button();
            this.Button_Delete = new System.Windows.Forms.Button();
            this.Button_Edit = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView_Lists = new System.Windows.Forms.DataGridView();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.Panel_Right.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Lists)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 336);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(492, 30);
            this.panel2.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Button_Cancel);
            this.panel4.Controls.Add(this.Button_OK);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(290, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(202, 30);
            this.panel4.TabIndex = 2;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Location = new System.Drawing.Point(101, 0);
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
            this.Button_OK.Location = new System.Drawing.Point(5, 0);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(90, 26);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.Text = "Done";
            this.Button_OK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Panel_Right
            // 
            this.Panel_Right.Controls.Add(this.Button_SendMail);
            this.Panel_Right.Controls.Add(this.Button_Add);
            this.Panel_Right.Controls.Add(this.Button_Delete);
            this.Panel_Right.Controls.Add(this.Button_Edit);
            this.Panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel_Right.Location = new System.Drawing.Point(394, 0);
            this.Panel_Right.Name = "Panel_Right";
            this.Panel_Right.Size = new System.Drawing.Size(98, 336);
            this.Panel_Right.TabIndex = 5;
            // 
            // Button_SendMail
            // 
            this.Button_SendMail.Image = ((System.Drawing.Image)(resources.GetObject("Button_SendMail.Image")));
            this.Button_SendMail.Location = new System.Drawing.Point(0, 167);
            this.Button_SendMail.Name = "Button_SendMail";
            this.Button_SendMail.Size = new System.Drawing.Size(90, 35);
            this.Button_SendMail.TabIndex = 3;
            this.Button_SendMail.Text = "Send Mail...";
            this.Button_SendMail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_SendMail.UseVisualStyleBackColor = true;
            this.Button_SendMail.Click += new System.EventHandler(this.Button_SendMail_Click);
            // 
            // Button_Add
            // 
            this.Button_Add.Location = new System.Drawing.Point(0, 38);
            this.Button_Add.Name = "Button_Add";
            this.Button_Add.Size = new System.Drawing.Size(90, 26);
            this.Button_Add.TabIndex = 2;
            this.Button_Add.Text = "  Add  ";
            this.Button_Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Add.UseVisualStyleBackColor = true;
            this.Button_Add.Click += new System.EventHandler(this.Button_Add_Click);
            // 
            // Button_Delete
            // 
            this.Button_Delete.Location = new System.Drawing.Point(0, 70);
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Size = new System.Drawing.Size(90, 26);
            this.Button_Delete.TabIndex = 1;
            this.Button_Delete.Text = "Remove";
            this.Button_Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Delete.UseVisualStyleBackColor = true;
            this.Button_Delete.Click += new System.EventHandler(this.Button_Delete_Click);
            // 
            // Button_Edit
            // 
            this.Button_Edit.Location = new System.Drawing.Point(0, 6);
            this.Button_Edit.Name = "Button_Edit";
            this.Button_Edit.Size = new System.Drawing.Size(90, 26);
            this.Button_Edit.TabIndex = 0;
            this.Button_Edit.Text = " Edit ";
            this.Button_Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Edit.UseVisualStyleBackColor = true;
            this.Button_Edit.Click += new System.EventHandler(this.Button_Edit_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView_Lists);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(6);
            this.panel3.Size = new System.Drawing.Size(394, 336);
            this.panel3.TabIndex = 6;
            // 
            // dataGridView_Lists
            // 
            this.dataGridView_Lists.AllowUserToAddRows = false;
            this.dataGridView_Lists.AllowUserToDeleteRows = false;
            this.dataGridView_Lists.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            this.dataGridView_Lists.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_Lists.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView_Lists.ColumnHeadersHeight = 35;
            this.dataGridView_Lists.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Lists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_Lists.Location = new System.Drawing.Point(6, 6);
            this.dataGridView_Lists.MultiSelect = false;
            this.dataGridView_Lists.Name = "dataGridView_Lists";
            this.dataGridView_Lists.ReadOnly = true;
            this.dataGridView_Lists.RowHeadersVisible = false;
            this.dataGridView_Lists.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Lists.Size = new System.Drawing.Size(382, 324);
            this.dataGridView_Lists.TabIndex = 4;
            this.dataGridView_Lists.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Lists_CellDoubleClick);
            // 
            // MailingListsDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(492, 366);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Panel_Right);
            this.Controls.Add(this.panel2);
            this.Name = "MailingListsDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Mailing Lists";
            this.Load += new System.EventHandler(this.MailingListsDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MailingListsDialog_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.Panel_Right.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Lists)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets up images, the display table and the grid columns, then copies every stored mailing
        /// list into the display table.
        /// </summary>
        private void MailingListsDialog_Load(object sender, EventArgs e)
        {
            DataGridViewColumn newcol;
            DataColumn dcol;
            DataTable lists_table = null;
            dcol = null;
            newcol = null;
            int i;
            DataRow[] mailing_lists = null;

            resources = new Images();
            Button_Add.Image = resources.image_button_add;
            Button_Delete.Image = resources.image_button_remove;
            Button_Edit.Image = resources.image_button_edit;
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;

            tablesDataSet = new DataSet();
            tablesDataSet.DataSetName = "tablesDataSet";

            lists_table = new DataTable();
            lists_table.TableName = "MailingLists";
            dcol = new DataColumn();
            dcol.ColumnName = "Label";
            dcol.DataType = System.Type.GetType("System.String");
            lists_table.Columns.Add(dcol);
            dcol = new DataColumn();
            dcol.ColumnName = "EmailCount";
            dcol.DataType = System.Type.GetType("System.Int32");
            lists_table.Columns.Add(dcol);
            dcol = new DataColumn();
            dcol.ColumnName = "ID";
            dcol.DataType = System.Type.GetType("System.Int32");
            lists_table.Columns.Add(dcol);
            tablesDataSet.Tables.Add(lists_table);
            dataGridView_Lists.Columns.Clear();

            newcol = new DataGridViewTextBoxColumn();
            newcol.DataPropertyName = "Label";
            newcol.Name = "Label";
            newcol.HeaderText = "Label";
            newcol.Width = 300;
            newcol.MinimumWidth = 40;
            newcol.ReadOnly = true;
            dataGridView_Lists.Columns.Add(newcol);

            newcol = new DataGridViewTextBoxColumn();
            newcol.DataPropertyName = "EmailCount";
            newcol.Name = "EmailCount";
            newcol.HeaderText = "Email Count";
            newcol.Width = 80;
            newcol.MinimumWidth = 40;
            newcol.ReadOnly = true;
            dataGridView_Lists.Columns.Add(newcol);

            newcol = new DataGridViewTextBoxColumn();
            newcol.DataPropertyName = "ID";
            newcol.Name = "ID";
            // Kept hidden because the handlers read each row's ID from this cell to find the
            // matching stored row.
            newcol.Visible = false;
            dataGridView_Lists.Columns.Add(newcol);

            // DataMember is set after DataSource (Mono clears a DataMember set first) so the grid
            // binds straight to the MailingLists table. The grid columns are defined by hand above,
            // each tied to a table column through DataPropertyName.
            dataGridView_Lists.DataSource = tablesDataSet;
            dataGridView_Lists.DataMember = "MailingLists";

            dataGridView_Lists.RowsDefaultCellStyle.SelectionBackColor = Colour.DarkBlue;
            dataGridView_Lists.AlternatingRowsDefaultCellStyle.BackColor = Colour.AlternatingBack;

            // Select() with no filter returns every row of the shared table.
            mailing_lists = data.databaseDataSet.MailingLists.Select();
            for (i = 0; i < mailing_lists.Length; i++)
            {
                tablesDataSet.Tables["MailingLists"].Rows.Add(tablerow_from_mailinglistrow(mailing_lists[i]));
            }

            if (select_only)
            {
                // Select mode hides the Edit, Add, Remove and Send Mail buttons by collapsing
                // their panel rather than removing it.
                Panel_Right.Width = 0;
            }
        }

        private void MailingListsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close in select mode records a choice; Cancel leaves selected_id
            // untouched.
            if (select_only &&
                DialogResult == DialogResult.OK)
            {
                if (dataGridView_Lists.CurrentRow != null)
                {
                    selected_id = (int)dataGridView_Lists.CurrentRow.Cells["ID"].Value;
                }
                else
                {
                    selected_id = -1;
                }
            }
        }

        /// <summary>
        /// When a double-click picks a row, selected_id is set here. Close then fires FormClosing,
        /// which reads the same current row again and gets the same ID.
        /// </summary>
        private void dataGridView_Lists_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (select_only)
            {
                if (dataGridView_Lists.CurrentRow == null)
                {
                    return;
                }
                selected_id = (int)dataGridView_Lists.CurrentRow.Cells["ID"].Value;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // Reuses the Edit handler, which ignores both of its arguments.
                Button_Edit_Click(null, null);
            }
        }

        private void Button_Add_Click(object sender, EventArgs e)
        {
            DataRow mailing_list = null;
            EditMailingListDialog dialog = null;
            int counter;
            DataRow[] existing = null;

            counter = 0;
            // New lists get negative temporary IDs: counter steps -1, -2 and so on until no stored
            // list uses it. For example, if -1 and -2 already exist, the new list gets -3.
            do
            {
                counter--;
                existing = data.databaseDataSet.MailingLists.Select("ID = " + counter);
            } while (existing.Length != 0);

            mailing_list = data.databaseDataSet.MailingLists.NewRow();
            mailing_list["Label"] = "New Mailing List";
            mailing_list["Cards"] = "";
            mailing_list["LastTemplate"] = -1;
            mailing_list["ID"] = counter;

            dialog = new EditMailingListDialog();
            dialog.data = data;
            dialog.options = options;
            dialog.mailing_list = mailing_list;

            // The row is added to both tables only on OK; on Cancel the unattached row is simply
            // dropped.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                data.databaseDataSet.MailingLists.Rows.Add(dialog.mailing_list);
                tablesDataSet.Tables["MailingLists"].Rows.Add(tablerow_from_mailinglistrow(dialog.mailing_list));
            }
        }

        private void Button_Delete_Click(object sender, EventArgs e)
        {
            DataRow[] rows = null;

            // MultiSelect is off, so this check means that one row is selected.
            if (dataGridView_Lists.SelectedRows.Count == 1)
            {
                rows = data.databaseDataSet.MailingLists.Select("ID = " + dataGridView_Lists.SelectedRows[0].Cells["ID"].Value);
                if (rows.Length != 0)
                {
                    // Delete marks the stored row as deleted, but a row still in the Added state
                    // (such as an unsaved new list) is removed outright.
                    rows[0].Delete();

                    rows = tablesDataSet.Tables["MailingLists"].Select("ID = " + dataGridView_Lists.SelectedRows[0].Cells["ID"].Value);
                    if (rows.Length != 0)
                    {
                        rows[0].Delete();
                    }
                    // AcceptChanges makes the deleted display row disappear from the table and so
                    // from the grid.
                    tablesDataSet.Tables["MailingLists"].AcceptChanges();
                }
                else
                {
                    MessageBox.Show("The data could not be found!",
                                    "Delete Mailing List Error");
                }
            }
            else
            {
                MessageBox.Show("Please select a mailing list to delete!",
                                "Delete Mailing List Error");
            }
        }

        private void Button_Edit_Click(object sender, EventArgs e)
        {
            int i;
            EditMailingListDialog dialog = null;
            DataRow[] mailing_list = null;
            DataRow new_tablerow = null;
            DataRow[] old_tablerow = null;

            if (dataGridView_Lists.SelectedRows.Count == 1)
            {
                // The grid's hidden ID cell links the selected row back to the stored mailing
                // list.
                mailing_list = data.databaseDataSet.MailingLists.Select("ID = " + dataGridView_Lists.SelectedRows[0].Cells["ID"].Value);
                if (mailing_list.Length != 0)
                {
                    dialog = new EditMailingListDialog();
                    dialog.data = data;
                    dialog.options = options;
                    dialog.mailing_list = mailing_list[0];
                    
                    // The dialog was handed the stored row itself, so after OK the display row is
                    // rebuilt from that row as it now stands.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        old_tablerow = tablesDataSet.Tables["MailingLists"].Select("ID = " + mailing_list[0]["ID"]);
                        if (old_tablerow.Length != 0)
                        {
                            new_tablerow = tablerow_from_mailinglistrow(mailing_list[0]);
                            // The values are copied by column index, which works because both rows
                            // come from the same display table and share the column order Label,
                            // EmailCount, ID.
                            for (i = 0; i < new_tablerow.ItemArray.Length; i++)
                            {
                                old_tablerow[0][i] = new_tablerow[i];
                            }
                        }
                        dataGridView_Lists.Refresh();
                    }
                }
                else
                {
                    MessageBox.Show("The data could not be found!",
                                    "Edit Mailing List Error");
                }
            }
            else
            {
                MessageBox.Show("Please select a mailing list to edit!",
                                "Edit Mailing List Error");
            }
        }

        private void Button_SendMail_Click(object sender, EventArgs e)
        {
            SendEmailData send_email_data;
            SendMailDialog dialog = null;
            DataRow[] mailing_list = null;
            int i;
            DataRow[] cards = null;
            object[] args;

            send_email_data = null;
            cards = null;

            if (dataGridView_Lists.SelectedRows.Count == 1)
            {
                mailing_list = data.databaseDataSet.MailingLists.Select("ID = " + dataGridView_Lists.SelectedRows[0].Cells["ID"].Value);
                if (mailing_list.Length != 0)
                {
                    // An empty Cards string means the list has no card IDs, so the mail dialog is
                    // not opened.
                    if (((string)mailing_list[0]["Cards"]).Length == 0)
                    {
                        MessageBox.Show("The selected mailing list contains no cards!",
                                        "Send Mail Error");
                    }
                    else
                    {
                        dialog = new SendMailDialog();
                        dialog.options = options;
                        dialog.sale = null;
                        dialog.card = null;
                        dialog.data = data;

                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // The card lookup runs only after the dialog returns OK, using the
                            // same IN filter as tablerow_from_mailinglistrow.
                            cards = data.databaseDataSet.Cards.Select("ID IN (" + mailing_list[0]["Cards"] + ")");

                            // The warning appears only when test mode will actually cut the run
                            // short, that is, when there are more than three cards.
                            if (cards.Length > 3 && options.general.test_mode)
                            {
                                MessageBox.Show("You are currently in test mode so " +
                                                "only the first 3 test emails will be shown.",
                                                "Test Mode");
                            }
                            for (i = 0; i < cards.Length; i++)
                            {
                                send_email_data = new SendEmailData();
                                send_email_data.email = data.databaseDataSet.EmailTemplates.NewEmailTemplatesRow();
                                send_email_data.email.ID = dialog.template_id;
                                // The subject, recipient name, recipient address and body from the
                                // dialog are each expanded against the current card, so every
                                // recipient gets their own text.
                                send_email_data.email.Subject = Module1.TranslateMacros(null, (SqlDatabase.databaseDataSet.CardsRow)cards[i], data, options, dialog.subject);
                                send_email_data.email.ToName = Module1.TranslateMacros(null, (SqlDatabase.databaseDataSet.CardsRow)cards[i], data, options, dialog.to_name);
                                send_email_data.email.ToEmail = Module1.TranslateMacros(null, (SqlDatabase.databaseDataSet.CardsRow)cards[i], data, options, dialog.to_email);
                                send_email_data.email.Body = Module1.TranslateMacros(null, (SqlDatabase.databaseDataSet.CardsRow)cards[i], data, options, dialog.body);
                                send_email_data.userID = options.general.current_user_id;
                                
                                args = new object[] { this.threadstart_send_email,
                                                      send_email_data,
                                                      "Send email to " + send_email_data.email.ToName,
                                                      15};
                                // Control.Invoke runs delegate_process_que on this form's thread
                                // and waits for it; args must match queAddDelegate in count and
                                // order.
                                base.Invoke(delegate_process_que, args);
                                if(send_email_data is IDisposable) ((IDisposable)send_email_data).Dispose();

                                // In test mode the loop stops after index 2, so at most three
                                // emails are queued.
                                if (i == 2 && options.general.test_mode)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("The data could not be found!",
                                    "Send Mail Error");
                }
            }
            else
            {
                MessageBox.Show("Please select a mailing list!",
                                "Send Mail Error");
            }
        }
    }
}
