/*
 * Edits one mailing list row through a dialog that works on a private copy of its cards. Load
 * turns the row's comma-separated Cards string into the card_ids list and the matching list box
 * items. Add and Remove change both lists at the same index, so position i in card_ids always
 * belongs to list item i. Only closing with OK writes the label and the joined IDs back into the
 * row, under the data set's lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using SqlDatabase;

namespace AuctionManager
{
    /// <summary>
    /// Edits a mailing list's label and cards. The caller sets mailing_list (a row of
    /// MailingLists, possibly not yet added to the table) and, after OK, finds Label and Cards
    /// written into it; the caller adds a new row and whoever saves MailingLists stores it.
    /// </summary>
    public class EditMailingListDialog : Form
    {
        /// <summary>
        /// The caller fills these in before showing the dialog. Load reads data and mailing_list,
        /// and the card picker is given data and options.
        /// </summary>
        public Database data;
        public Options options;
        public DataRow mailing_list;

        AuctionManagerResources.Images resources;
        // The card ID of each list item, in list order.
        List<int> card_ids;
        SelectCardDialog select_card_dialog;

        private System.Windows.Forms.Panel Panel_Bottom;
        private System.Windows.Forms.Panel Panel_Buttons;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Panel Panel_Right;
        private System.Windows.Forms.Button Button_Add;
        private System.Windows.Forms.Button Button_Remove;
        private System.Windows.Forms.Panel Panel_Top;
        private System.Windows.Forms.Label Label_Label;
        private System.Windows.Forms.TextBox TextBox_Label;
        private System.Windows.Forms.Panel Panel_List;
        private System.Windows.Forms.ListBox ListBox_Cards;
        private System.ComponentModel.Container components = null;

        public EditMailingListDialog()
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
        /// Docked controls are laid out from the last one added to the first. Panel_Bottom takes
        /// the full width first, Panel_Top takes the full width next, Panel_Right fills the height
        /// between them, and Panel_List fills the rest. OK and Cancel carry DialogResult values, so
        /// either one closes the form with the result that FormClosing reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel_Bottom = new System.Windows.Forms.Panel();
            this.Panel_Buttons = new System.Windows.Forms.Panel();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Panel_Right = new System.Windows.Forms.Panel();
            this.Button_Add = new System.Windows.Forms.Button();
            this.Button_Remove = new System.Windows.Forms.Button();
            this.Panel_Top = new System.Windows.Forms.Panel();
            this.Label_Label = new System.Windows.Forms.Label();
            this.TextBox_Label = new System.Windows.Forms.TextBox();
            this.Panel_List = new System.Windows.Forms.Panel();
            this.ListBox_Cards = new System.Windows.Forms.ListBox();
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
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 336);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(442, 32);
            this.Panel_Bottom.TabIndex = 3;
            // 
            // Panel_Buttons
            // 
            this.Panel_Buttons.Controls.Add(this.Button_OK);
            this.Panel_Buttons.Controls.Add(this.Button_Cancel);
            this.Panel_Buttons.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel_Buttons.Location = new System.Drawing.Point(240, 0);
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
            this.Button_OK.Text = "   OK";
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
            this.Panel_Right.Controls.Add(this.Button_Remove);
            this.Panel_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel_Right.Location = new System.Drawing.Point(344, 32);
            this.Panel_Right.Name = "Panel_Right";
            this.Panel_Right.Size = new System.Drawing.Size(98, 304);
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
            // Button_Remove
            // 
            this.Button_Remove.Location = new System.Drawing.Point(0, 38);
            this.Button_Remove.Name = "Button_Remove";
            this.Button_Remove.Size = new System.Drawing.Size(90, 26);
            this.Button_Remove.TabIndex = 1;
            this.Button_Remove.Text = "Remove";
            this.Button_Remove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Button_Remove.UseVisualStyleBackColor = true;
            this.Button_Remove.Click += new System.EventHandler(this.Button_Remove_Click);
            // 
            // Panel_Top
            // 
            this.Panel_Top.Controls.Add(this.Label_Label);
            this.Panel_Top.Controls.Add(this.TextBox_Label);
            this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Top.Location = new System.Drawing.Point(0, 0);
            this.Panel_Top.Name = "Panel_Top";
            this.Panel_Top.Size = new System.Drawing.Size(442, 32);
            this.Panel_Top.TabIndex = 0;
            // 
            // Label_Label
            // 
            this.Label_Label.Location = new System.Drawing.Point(6, 11);
            this.Label_Label.Name = "Label_Label";
            this.Label_Label.Size = new System.Drawing.Size(50, 16);
            this.Label_Label.TabIndex = 0;
            this.Label_Label.Text = "Label:";
            // 
            // TextBox_Label
            // 
            this.TextBox_Label.Location = new System.Drawing.Point(56, 8);
            this.TextBox_Label.Name = "TextBox_Label";
            this.TextBox_Label.Size = new System.Drawing.Size(282, 20);
            this.TextBox_Label.TabIndex = 1;
            // 
            // Panel_List
            // 
            this.Panel_List.Controls.Add(this.ListBox_Cards);
            this.Panel_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_List.Location = new System.Drawing.Point(0, 32);
            this.Panel_List.Name = "Panel_List";
            this.Panel_List.Padding = new System.Windows.Forms.Padding(6);
            this.Panel_List.Size = new System.Drawing.Size(344, 304);
            this.Panel_List.TabIndex = 1;
            // 
            // ListBox_Cards
            // 
            this.ListBox_Cards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBox_Cards.FormattingEnabled = true;
            this.ListBox_Cards.Location = new System.Drawing.Point(6, 6);
            this.ListBox_Cards.Name = "ListBox_Cards";
            this.ListBox_Cards.Size = new System.Drawing.Size(332, 292);
            this.ListBox_Cards.TabIndex = 0;
            // 
            // EditMailingListDialog
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(442, 368);
            this.Controls.Add(this.Panel_List);
            this.Controls.Add(this.Panel_Right);
            this.Controls.Add(this.Panel_Top);
            this.Controls.Add(this.Panel_Bottom);
            this.MinimizeBox = false;
            this.Name = "EditMailingListDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Mailing List";
            this.Load += new System.EventHandler(this.EditMailingListDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditMailingListDialog_FormClosing);
            this.Panel_Bottom.ResumeLayout(false);
            this.Panel_Buttons.ResumeLayout(false);
            this.Panel_Right.ResumeLayout(false);
            this.Panel_Top.ResumeLayout(false);
            this.Panel_Top.PerformLayout();
            this.Panel_List.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The list text of a card: its name, then its e-mail address when it has one.
        /// </summary>
        private string card_text(DataRow card)
        {
            // An Email that is DBNull or an empty string adds nothing, so such a card shows only
            // its name.
            string text = data.GetCardName(card);

            if (card["Email"] != DBNull.Value && ((string)card["Email"]).Length > 0)
            {
                text += " <" + card["Email"] + ">";
            }
            return text;
        }

        private void EditMailingListDialog_Load(object sender, EventArgs e)
        {
            DataRow[] rows;
            int id;

            resources = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;
            Button_Add.Image = resources.image_button_add;
            Button_Remove.Image = resources.image_button_remove;

            TextBox_Label.Text = (string)mailing_list["Label"];

            // Cards is a comma-separated list of card IDs. IDs whose card no longer exists are
            // left out, as the mailing list grid leaves them out of its count.
            card_ids = new List<int>();
            // For example, " 3,7,3,x" yields 3 and then 7. The second 3 is skipped as a duplicate,
            // and "x" fails TryParse. An empty Cards string splits into one empty part and gives
            // an empty list.
            foreach (string part in ((string)mailing_list["Cards"]).Split(','))
            {
                if (int.TryParse(part.Trim(), out id) && !card_ids.Contains(id))
                {
                    rows = data.databaseDataSet.Cards.Select("ID = " + id);
                    if (rows.Length > 0)
                    {
                        card_ids.Add(id);
                        ListBox_Cards.Items.Add(card_text(rows[0]));
                    }
                }
            }
        }

        private void EditMailingListDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape or the window's close box leaves the row untouched, because Load and
            // the buttons change only card_ids and the controls.
            if (DialogResult == DialogResult.OK)
            {
                lock (data.databaseDataSet)
                {
                    mailing_list["Label"] = TextBox_Label.Text;
                    // The IDs are written in list order, so the IDs 4, 9 and 12 become "4,9,12".
                    mailing_list["Cards"] = string.Join(",", card_ids);
                }
            }
        }

        private void Button_Add_Click(object sender, EventArgs e)
        {
            DataRow[] rows;

            // With an empty Cards table there is nothing to pick, so no picker is created.
            if (data.databaseDataSet.Cards.Rows.Count == 0)
            {
                MessageBox.Show("No cards exist in the database.", "Select Card Error");
                return;
            }
            // One picker is kept for the dialog's life, so its card table is filled only once.
            if (select_card_dialog == null)
            {
                select_card_dialog = new SelectCardDialog();
                select_card_dialog.data = data;
                select_card_dialog.options = options;
            }
            if (select_card_dialog.ShowDialog() == DialogResult.OK)
            {
                // Duplicates are refused here just as Load drops them, so the list never holds one
                // ID twice.
                if (card_ids.Contains(select_card_dialog.selected_id))
                {
                    MessageBox.Show("That card is already in the mailing list.", "Add Card Error");
                    return;
                }
                rows = data.databaseDataSet.Cards.Select("ID = " + select_card_dialog.selected_id);
                // The card is looked up again to build its list text. If it is not found, nothing
                // is added and card_ids stays aligned with the items.
                if (rows.Length > 0)
                {
                    card_ids.Add(select_card_dialog.selected_id);
                    ListBox_Cards.Items.Add(card_text(rows[0]));
                    // Selecting the new last item shows the user where it went.
                    ListBox_Cards.SelectedIndex = ListBox_Cards.Items.Count - 1;
                }
            }
        }

        private void Button_Remove_Click(object sender, EventArgs e)
        {
            int index = ListBox_Cards.SelectedIndex;

            if (index < 0)
            {
                MessageBox.Show("Please select a card to remove!", "Remove Card Error");
                return;
            }
            // Both lists lose the same index, which keeps them aligned. The selection then stays
            // at that position, or moves to the new last item: removing index 2 of 3 items selects
            // index 1.
            card_ids.RemoveAt(index);
            ListBox_Cards.Items.RemoveAt(index);
            if (ListBox_Cards.Items.Count > 0)
            {
                ListBox_Cards.SelectedIndex = Math.Min(index, ListBox_Cards.Items.Count - 1);
            }
        }
    }
}
