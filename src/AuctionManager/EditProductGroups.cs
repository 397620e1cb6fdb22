/*
 * Edits the product groups table through a list that lives only in the dialog. Load fills the list
 * box and the parallel group_rows list, sorted by Order. Add, Rename, Remove and the two move
 * buttons change both lists at the same index, and they check names with get_new_label. On Done,
 * FormClosing turns the list into table changes (deletions, new rows, new labels and Order values)
 * and saves them through the database helper. A failed save keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using SqlDatabase;
using Utilities;

namespace AuctionManager
{
    /// <summary>
    /// Adds, renames, orders and removes product groups. The list is edited here and written to
    /// product_groups and the database only when the dialog closes with Done; Cancel changes
    /// nothing. The callers reload their group lists afterwards.
    /// </summary>
    public class EditProductGroups : Form
    {
        /// <summary>
        /// The caller sets these before the dialog is shown. Load reads product_groups, and
        /// FormClosing uses all four.
        /// </summary>
        public databaseDataSet.ProductGroupsDataTable product_groups;
        public Database data;
        public Options options;
        public Logging log;

        AuctionManagerResources.Images resources;
        // The table row of each list item, in list order; null for a group added here.
        List<DataRow> group_rows;

        private System.Windows.Forms.Panel Panel_Bottom;
        private System.Windows.Forms.Panel Panel_Buttons;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Panel Panel_Right;
        private System.Windows.Forms.Button Button_Add;
        private System.Windows.Forms.Button Button_Rename;
        private System.Windows.Forms.Button Button_Up;
        private System.Windows.Forms.Button Button_Down;
        private System.Windows.Forms.Button Button_Remove;
        private System.Windows.Forms.Panel Panel_Top;
        private System.Windows.Forms.Label Label_Name;
        private System.Windows.Forms.TextBox TextBox_Label;
        private System.Windows.Forms.Panel Panel_List;
        private System.Windows.Forms.ListBox ListBox_Groups;
        private System.ComponentModel.Container components = null;

        public EditProductGroups()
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

        /// <summary>
        /// The controls dock from the last added to the first. Panel_Bottom goes first, then
        /// Panel_Right takes the full remaining height, so the button column runs beside the name
        /// row rather than below it. Panel_Top and Panel_List share what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.Panel_Buttons = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Panel_Right = new System.Windows.Forms.Panel();
            this.Button_Add = new System.Windows.Forms.Button();
            this.Button_Rename = new System.Windows.Forms.Button();
            this.Button_Up = new System.Windows.Forms.Button();
            this.Button_Down = new System.Windows.Forms.Button();
            this.Button_Remove = new System.Windows.Forms.Button();
            this.Panel_Top = new System.Windows.Forms.Panel();
            this.Label_Name = new System.Windows.Forms.Label();
            this.TextBox_Label = new System.Windows.Forms.TextBox();
            this.Panel_List = new System.Windows.Forms.Panel();
            this.ListBox_Groups = new System.Windows.Forms.ListBox();
            this.Panel_Bottom.SuspendLayout();
            this.Panel_Buttons.SuspendLayout();
            this.Panel_Right.SuspendLayout();
            this.Panel_Top.SuspendLayout();
            this.Panel_List.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.Controls.Add(this.Panel_Buttons);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 306);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(344, 32);
            this.Panel_Bottom.TabIndex = 3;
            // 
            // Panel_Buttons
            // 
            this.Panel_Buttons.Controls.Add(this.Button_OK);
            this.Panel_Buttons.Controls.Add(this.Button_Cancel);
            this.Panel_Buttons.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel_Buttons.Location = new System.Drawing.Point(142, 0);
            this.Panel_Buttons.Name = "Panel_Buttons";
            this.Panel_Buttons.Size = new System.Drawing.Size(202, 32);
            this.Panel_Buttons.TabIndex = 0;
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
            // Panel_Right
            // 
            this.Panel_Right.Controls.Add(this.Button_Add);
            this.Panel_Right.Controls.Add(this.Button_Rename);
            this.Panel_Right.Controls.Add(this.Button_Up);
            this.Panel_Right.Controls.Add(this.Button_Down);
            this.Panel_Right.Controls.Add(this.Button_Remove);
            this.Panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel_Right.Location = new System.Drawing.Point(246, 0);
            this.Panel_Right.Name = "Panel_Right";
            this.Panel_Right.Size = new System.Drawing.Size(98, 306);
            this.Panel_Right.TabIndex = 2;
            // 
            // Button_Add
            // 
            this.Button_Add.Location = new System.Drawing.Point(0, 6);
            this.Button_Add.Name = "Button_Add";
            this.Button_Add.Size = new System.Drawing.Size(90, 26);
            this.Button_Add.TabIndex = 0;
            this.Button_Add.Text = "  Add  ";
            this.Button_Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Add.UseVisualStyleBackColor = true;
            this.Button_Add.Click += new System.EventHandler(this.Button_Add_Click);
            // 
            // Button_Rename
            // 
            this.Button_Rename.Location = new System.Drawing.Point(0, 38);
            this.Button_Rename.Name = "Button_Rename";
            this.Button_Rename.Size = new System.Drawing.Size(90, 26);
            this.Button_Rename.TabIndex = 1;
            this.Button_Rename.Text = "Rename";
            this.Button_Rename.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Rename.UseVisualStyleBackColor = true;
            this.Button_Rename.Click += new System.EventHandler(this.Button_Rename_Click);
            // 
            // Button_Up
            // 
            this.Button_Up.Location = new System.Drawing.Point(0, 80);
            this.Button_Up.Name = "Button_Up";
            this.Button_Up.Size = new System.Drawing.Size(90, 26);
            this.Button_Up.TabIndex = 2;
            this.Button_Up.Text = "Move Up";
            this.Button_Up.UseVisualStyleBackColor = true;
            this.Button_Up.Click += new System.EventHandler(this.Button_Up_Click);
            // 
            // Button_Down
            // 
            this.Button_Down.Location = new System.Drawing.Point(0, 112);
            this.Button_Down.Name = "Button_Down";
            this.Button_Down.Size = new System.Drawing.Size(90, 26);
            this.Button_Down.TabIndex = 3;
            this.Button_Down.Text = "Move Down";
            this.Button_Down.UseVisualStyleBackColor = true;
            this.Button_Down.Click += new System.EventHandler(this.Button_Down_Click);
            // 
            // Button_Remove
            // 
            this.Button_Remove.Location = new System.Drawing.Point(0, 154);
            this.Button_Remove.Name = "Button_Remove";
            this.Button_Remove.Size = new System.Drawing.Size(90, 26);
            this.Button_Remove.TabIndex = 4;
            this.Button_Remove.Text = "Remove";
            this.Button_Remove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Remove.UseVisualStyleBackColor = true;
            this.Button_Remove.Click += new System.EventHandler(this.Button_Remove_Click);
            // 
            // Panel_Top
            // 
            this.Panel_Top.Controls.Add(this.Label_Name);
            this.Panel_Top.Controls.Add(this.TextBox_Label);
            this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Top.Location = new System.Drawing.Point(0, 0);
            this.Panel_Top.Name = "Panel_Top";
            this.Panel_Top.Size = new System.Drawing.Size(246, 32);
            this.Panel_Top.TabIndex = 0;
            // 
            // Label_Name
            // 
            this.Label_Name.Location = new System.Drawing.Point(6, 11);
            this.Label_Name.Name = "Label_Name";
            this.Label_Name.Size = new System.Drawing.Size(50, 16);
            this.Label_Name.TabIndex = 0;
            this.Label_Name.Text = "Name:";
            // 
            // TextBox_Label
            // 
            this.TextBox_Label.Location = new System.Drawing.Point(56, 8);
            this.TextBox_Label.Name = "TextBox_Label";
            this.TextBox_Label.Size = new System.Drawing.Size(184, 20);
            this.TextBox_Label.TabIndex = 1;
            // 
            // Panel_List
            // 
            this.Panel_List.Controls.Add(this.ListBox_Groups);
            this.Panel_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_List.Location = new System.Drawing.Point(0, 32);
            this.Panel_List.Name = "Panel_List";
            this.Panel_List.Padding = new System.Windows.Forms.Padding(6);
            this.Panel_List.Size = new System.Drawing.Size(246, 274);
            this.Panel_List.TabIndex = 1;
            // 
            // ListBox_Groups
            // 
            this.ListBox_Groups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBox_Groups.FormattingEnabled = true;
            this.ListBox_Groups.Location = new System.Drawing.Point(6, 6);
            this.ListBox_Groups.Name = "ListBox_Groups";
            this.ListBox_Groups.Size = new System.Drawing.Size(234, 262);
            this.ListBox_Groups.TabIndex = 0;
            this.ListBox_Groups.SelectedIndexChanged += new System.EventHandler(this.ListBox_Groups_SelectedIndexChanged);
            // 
            // EditProductGroups
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(344, 338);
            this.Controls.Add(this.Panel_List);
            this.Controls.Add(this.Panel_Top);
            this.Controls.Add(this.Panel_Right);
            this.Controls.Add(this.Panel_Bottom);
            this.MinimizeBox = false;
            this.Name = "EditProductGroups";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Product Groups";
            this.Load += new System.EventHandler(this.EditProductGroups_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditProductGroups_FormClosing);
            this.Panel_Bottom.ResumeLayout(false);
            this.Panel_Buttons.ResumeLayout(false);
            this.Panel_Right.ResumeLayout(false);
            this.Panel_Top.ResumeLayout(false);
            this.Panel_Top.PerformLayout();
            this.Panel_List.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void EditProductGroups_Load(object sender, EventArgs e)
        {
            DataRow[] rows;

            resources = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;
            Button_Add.Image = resources.image_button_add;
            Button_Rename.Image = resources.image_button_edit;
            Button_Remove.Image = resources.image_button_remove;

            group_rows = new List<DataRow>();
            // An empty filter with the "Order ASC" sort returns every row in stored order. Each
            // row and its label are then added at the same index of group_rows and the list box.
            rows = product_groups.Select("", "Order ASC");
            for (int i = 0; i < rows.Length; i++)
            {
                group_rows.Add(rows[i]);
                ListBox_Groups.Items.Add((string)rows[i]["Label"]);
            }
            if (ListBox_Groups.Items.Count > 0)
            {
                // Setting the selection raises SelectedIndexChanged, which puts the first name
                // into the text box.
                ListBox_Groups.SelectedIndex = 0;
            }
        }

        private void EditProductGroups_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataRow[] rows;
            DataRow row;

            if (DialogResult != DialogResult.OK)
            {
                // Only a failed save leaves changes pending in the table; they are dropped here.
                lock (data.databaseDataSet)
                {
                    product_groups.RejectChanges();
                }
                return;
            }

            // The rows are changed under the data set's lock, the same lock that the Cancel path
            // takes.
            lock (data.databaseDataSet)
            {
                try
                {
                    // Rows no longer in the list are deleted; the rest take their list position as
                    // Order, the sort the group lists use.
                    rows = product_groups.Select();
                    // group_rows.Contains matches DataRow objects by reference, so a row is
                    // deleted only when it was removed from the list, not when it was renamed.
                    for (int i = 0; i < rows.Length; i++)
                    {
                        if (!group_rows.Contains(rows[i]))
                        {
                            rows[i].Delete();
                        }
                    }
                    for (int i = 0; i < group_rows.Count; i++)
                    {
                        row = group_rows[i];
                        if (row == null)
                        {
                            row = product_groups.NewRow();
                            row["Label"] = (string)ListBox_Groups.Items[i];
                            row["Order"] = i;
                            product_groups.Rows.Add(row);
                            // The new row replaces the null in the list. If the save fails and the
                            // user presses Done again, the row is then treated as existing and is
                            // not added a second time.
                            group_rows[i] = row;
                        }
                        else
                        {
                            // Each value is compared before it is set, so a group that kept its
                            // name and place is not assigned to again.
                            if (!row["Label"].Equals(ListBox_Groups.Items[i]))
                            {
                                row["Label"] = (string)ListBox_Groups.Items[i];
                            }
                            if (!row["Order"].Equals(i))
                            {
                                row["Order"] = i;
                            }
                        }
                    }

                    // A false result or an exception sets e.Cancel, which keeps the dialog open
                    // with the changes still pending. The user can try again, or press Cancel,
                    // which rejects those changes.
                    if (data.UpdateTable(product_groups, options.general.current_user_id, true) == false)
                    {
                        log.Error("#EPG.FMC.010", "Error updating the product groups table.");
                        MessageBox.Show("The product groups could not be saved! Please try again.", "Save Error");
                        e.Cancel = true;
                    }
                }
                catch (Exception ex)
                {
                    log.Error("#EPG.FMC.050", "Error saving the product groups. Error: " + ex.ToString());
                    MessageBox.Show("The product groups could not be saved! Please try again.", "Save Error");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns the name typed in the box, or null after telling the user why it can't be used.
        /// Names must be unique because the callers find a group by its label.
        /// </summary>
        private string get_new_label(int index)
        {
            // The index argument is the list position to skip: -1 when adding, or the selected
            // item when renaming. The comparison ignores case, so "Tools" clashes with "tools". A
            // group can still be renamed to its own name with different capitals, because its own
            // position is skipped.
            string label = TextBox_Label.Text.Trim();

            if (label.Length == 0)
            {
                MessageBox.Show("Please type a name for the product group!", "Product Group Error");
                return null;
            }
            for (int i = 0; i < ListBox_Groups.Items.Count; i++)
            {
                if (i != index && string.Equals((string)ListBox_Groups.Items[i], label, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("A product group with that name already exists!", "Product Group Error");
                    return null;
                }
            }
            return label;
        }

        private void ListBox_Groups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected name is copied into the box, so Rename starts from the current name. A
            // cleared selection leaves the box as it is.
            if (ListBox_Groups.SelectedIndex >= 0)
            {
                TextBox_Label.Text = (string)ListBox_Groups.SelectedItem;
            }
        }

        private void Button_Add_Click(object sender, EventArgs e)
        {
            string label = get_new_label(-1);

            if (label != null)
            {
                // The null entry marks a group with no table row yet. FormClosing creates that row
                // on Done.
                group_rows.Add(null);
                ListBox_Groups.Items.Add(label);
                ListBox_Groups.SelectedIndex = ListBox_Groups.Items.Count - 1;
            }
        }

        private void Button_Rename_Click(object sender, EventArgs e)
        {
            int index = ListBox_Groups.SelectedIndex;
            string label;

            if (index < 0)
            {
                MessageBox.Show("Please select a product group to rename!", "Product Group Error");
                return;
            }
            label = get_new_label(index);
            if (label != null)
            {
                // Only the list text changes. The row at group_rows[index] receives the new label
                // when the dialog closes with Done.
                ListBox_Groups.Items[index] = label;
            }
        }

        private void Button_Remove_Click(object sender, EventArgs e)
        {
            int index = ListBox_Groups.SelectedIndex;

            if (index < 0)
            {
                MessageBox.Show("Please select a product group to remove!", "Product Group Error");
                return;
            }
            // The row is only dropped from group_rows. It is deleted from the table on Done, and
            // on Cancel it stays.
            group_rows.RemoveAt(index);
            ListBox_Groups.Items.RemoveAt(index);
            if (ListBox_Groups.Items.Count > 0)
            {
                ListBox_Groups.SelectedIndex = Math.Min(index, ListBox_Groups.Items.Count - 1);
            }
        }

        private void Button_Up_Click(object sender, EventArgs e)
        {
            move_group(-1);
        }

        private void Button_Down_Click(object sender, EventArgs e)
        {
            move_group(1);
        }

        /// <summary>
        /// Swaps the selected group with its neighbour, one place up (-1) or down (+1).
        /// </summary>
        private void move_group(int step)
        {
            int index = ListBox_Groups.SelectedIndex;
            int other = index + step;
            DataRow row;
            object item;

            // A move past either end does nothing: with 3 items and index 2 selected, a step of +1
            // gives 3, which is out of range.
            if (index < 0 || other < 0 || other >= ListBox_Groups.Items.Count)
            {
                return;
            }
            // Both lists are swapped at the same two indexes to keep them aligned. Selecting the
            // new position lets repeated clicks keep moving the same group.
            row = group_rows[index];
            group_rows[index] = group_rows[other];
            group_rows[other] = row;
            item = ListBox_Groups.Items[index];
            ListBox_Groups.Items[index] = ListBox_Groups.Items[other];
            ListBox_Groups.Items[other] = item;
            ListBox_Groups.SelectedIndex = other;
        }
    }
}
