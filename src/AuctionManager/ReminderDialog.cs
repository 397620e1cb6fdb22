/*
 * Shows one reminder row either for editing or for viewing, chosen by the editing field, which the
 * caller must set along with reminder, data and options before the form loads. Load copies the row
 * into the controls. In edit mode, Done writes the controls back into the row. In view mode, Done
 * becomes Remove and deletes the row, Postpone moves NextReminder forward by Frequency hours, and
 * Edit closes with the Retry result set in the designer. In view mode the Choose buttons become
 * View buttons: each passes the linked ID to a caller-supplied delegate and closes with Abort.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AuctionManager
{
    public partial class ReminderDialog : Form
    {
        public bool editing = false;
        public SqlDatabase.databaseDataSet.RemindersRow reminder;
        public SqlDatabase.Database data;
        public Options options;
        public delegate void intStringDelegate(int i, string s);
        public intStringDelegate view_card_delegate;
        public delegate void stringStringDelegate(string s1, string s2);
        public stringStringDelegate view_sales_delegate;
        public intStringDelegate view_part_delegate;
        /// <summary>
        /// Set by the picker and combo handlers, and cleared again at the end of Load.
        /// </summary>
        bool changed = false;
        /// <summary>
        /// Linked record IDs; -1 means not linked, as loaded from the row's nullable columns.
        /// </summary>
        int card_id, sale_id, part_id, auction_id;
        AuctionManagerResources.Images resources;

        public ReminderDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the link label from card_id and part_id only, for example "Linked to customer X,
        /// and to part 'Y'." or "Linked to part 'Y'." An ID that is set but has no matching row
        /// adds nothing.
        /// </summary>
        private void update_linkedto_text()
        {
            DataRow[] part_rows;
            DataRow[] card_rows = null;
            part_rows = null;
            Label_LinkInfo.Text = "";
            if (card_id >= 0)
            {
                // DataTable.Select filter string, looked up in the in-memory dataset.
                card_rows = data.databaseDataSet.Cards.Select("ID = " + card_id);
                if (card_rows.Length > 0)
                {
                    Label_LinkInfo.Text += "Linked to customer " + data.GetCardName(card_rows[0]);
                }
            }
            if (part_id >= 0)
            {
                part_rows = data.databaseDataSet.Stock.Select("ID = " + part_id);
                if (part_rows.Length > 0)
                {
                    if (Label_LinkInfo.Text.Length > 0)
                        Label_LinkInfo.Text += ", and";
                    else
                        Label_LinkInfo.Text += "Linked";
                    Label_LinkInfo.Text += " to part '" + Utilities.Ddb.GetStrValue(part_rows[0], "Description") + "'";
                }
            }
            // The trailing period is added only when some link text was written; otherwise the
            // default sentence is restored.
            if (Label_LinkInfo.Text.Length > 0)
                Label_LinkInfo.Text += ".";
            else
                Label_LinkInfo.Text = "This reminder is not linked to anything.";
        }
        private void ReminderDialog_Load(object sender, EventArgs e)
        {
            resources = new AuctionManagerResources.Images();
            this.Button_OK.Image = resources.image_button_ok;
            this.Button_Cancel.Image = resources.image_button_cancel;
            this.Button_Edit.Image = resources.image_button_edit;
            this.Button_Postpone.Image = resources.image_button_right;

            // Leading space is part of the format; seconds are not shown, matching the truncation
            // done when saving.
            DateTimePicker.CustomFormat = " dd MMM yyyy, HH:mm";
            DateTimePicker.Value = reminder.NextReminder;
            // Setting Checked raises CheckedChanged, which enables the quantity and type controls;
            // view mode disables them again further down.
            CheckBox_Reschedule.Checked = reminder.Reschedule;

            // Frequency is stored in hours and shown in the largest whole unit: 336 becomes 2
            // Weeks, 48 becomes 2 Days, 30 becomes 30 Hours. Zero passes the first test and shows
            // as 0 Weeks.
            if (reminder.Frequency % (24 * 7) == 0)
            {
                TextBox_RescheduleQuantity.Text = "" + (reminder.Frequency / (24*7));
                // Index 2 is Weeks in the designer's item list (Hours, Days, Weeks), and
                // Button_OK_Click reverses this mapping.
                this.ComboBox_RescheduleType.SelectedIndex = 2;
            }
            else if (reminder.Frequency % 24 == 0)
            {
                TextBox_RescheduleQuantity.Text = "" + (reminder.Frequency / 24);
                this.ComboBox_RescheduleType.SelectedIndex = 1;
            }
            else
            {
                TextBox_RescheduleQuantity.Text = "" + reminder.Frequency;
                this.ComboBox_RescheduleType.SelectedIndex = 0;
            }


            CheckBox_Priority.Checked = reminder.HighPriority;
            TextBox_Reminder.Text = reminder.Text;

            card_id = Utilities.Ddb.GetIntValue(reminder, "CardID", -1);
            part_id = Utilities.Ddb.GetIntValue(reminder, "PartID", -1);
            auction_id = Utilities.Ddb.GetIntValue(reminder, "AuctionID", -1);

            // get the users who must be reminded
            string[] userids = Utilities.Ddb.GetStrValue(reminder, "UserIDs").Split(new char[] { ',' });

            // Index 0 is a fixed entry, so each user occupies the index one past its row position.
            ListBox_Users.Items.Add("All Users");
            DataRow[] rows = data.databaseDataSet.Users.Select();
            for (int i = 0; i < rows.Length; i++)
            {
                string user_username = "" + rows[i]["Username"];
                string user_firstname = "" + rows[i]["FirstName"];
                string user_lastname = "" + rows[i]["LastName"];
                // Builds entries such as "u1 (First Last)" or "u1 (First)"; a user with no first
                // name shows only the username, even if a last name exists.
                if (user_firstname.Length > 0)
                {
                    string lastname_part = "";
                    if (user_lastname.Length > 0)
                        lastname_part = " " + user_lastname;
                    user_firstname = " (" + user_firstname + lastname_part + ")";
                }
                else
                    user_firstname = "";
                ListBox_Users.Items.Add(user_username + user_firstname);
                for (int j = 0; j < userids.Length; j++)
                {
                    // Count-1 is the entry just added for this user, so it is selected when any
                    // stored ID parses to its ID.
                    if (Utilities.Strings.ToInt(userids[j])== Utilities.Ddb.GetIntValue(rows[i], "ID"))
                        this.ListBox_Users.SelectedIndices.Add(this.ListBox_Users.Items.Count-1);
                }
            }


            if (editing)
            {
                this.Text = "Edit Reminder";

                Button_Postpone.Visible = false;
                Button_Edit.Visible = false;
                Button_Postpone.Visible = false;

                Button_ChooseSale.Visible = false;
                // Hiding the sale button leaves a gap, so both buttons move up by the card-to-sale
                // spacing: 39 − 8 = 31 px, taking Part from 70 to 39 and Auction from 101 to 70.
                Button_ChoosePart.Top = Button_ChoosePart.Top - (Button_ChooseSale.Top - Button_ChooseCard.Top);
                Button_ChooseAuction.Top = Button_ChooseAuction.Top - (Button_ChooseSale.Top - Button_ChooseCard.Top);

                TextBox_Reminder.ReadOnly = false;
                Button_OK.Text = "  Done ";
            }
            else
            {
                this.Text = "View Reminder";
                Button_Edit.Visible = true;
                // Postponing adds Frequency hours, so it is offered only for rescheduling
                // reminders.
                if (reminder.Reschedule)
                    Button_Postpone.Visible = true;
                else
                    Button_Postpone.Visible = false;

                DateTimePicker.Enabled = false;
                CheckBox_Priority.Enabled = false;
                CheckBox_Reschedule.Enabled = false;
                TextBox_Reminder.ReadOnly = true;
                TextBox_RescheduleQuantity.Enabled = false;
                ComboBox_RescheduleType.Enabled = false;
                this.ListBox_Users.Enabled = false;
                Button_OK.Text = " Remove";

                Button_ChooseCard.Text = " View Card";
                Button_ChooseSale.Text = " View Sales";
                Button_ChoosePart.Text = " View Part";
                Button_ChooseAuction.Text = " View Auction";

                Button_ChooseCard.Image = resources.image_page_cards;
                Button_ChooseSale.Image = resources.image_page_sales;
                Button_ChoosePart.Image = resources.image_page_stock;
                Button_ChooseAuction.Image = resources.image_page_auctions;

                // The sales view is filtered by the card ID, so without a card both buttons are
                // hidden.
                if (card_id < 0)
                {
                    this.Button_ChooseCard.Visible = false;
                    this.Button_ChooseSale.Visible = false;
                }
                if (part_id < 0)
                    this.Button_ChoosePart.Visible = false;
                if (auction_id < 0)
                    this.Button_ChooseAuction.Visible = false;
            }

            update_linkedto_text();

            // The SelectedIndex assignments above raised ComboBox_SelectedIndexChanged, so the
            // flag is cleared after loading.
            changed = false;

            // A positive saved width is taken to mean a geometry was stored, and then all four
            // values are applied.
            if (options.general.reminder_window_width > 0)
            {
                this.Width = options.general.reminder_window_width;
                this.Height = options.general.reminder_window_height;
                this.Top = options.general.reminder_window_top;
                this.Left = options.general.reminder_window_left;
            }
        }

        /// <summary>
        /// Runs on every close, whatever the result, so the next dialog opens where this one was
        /// left.
        /// </summary>
        private void ReminderDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save the position and size of form
            options.general.reminder_window_width = this.Width;
            options.general.reminder_window_height = this.Height;
            options.general.reminder_window_top = this.Top;
            options.general.reminder_window_left = this.Left;
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            string username = null;
            int i;
            DataRow[] rows = null;
            if (editing)
            {
                int index;
                DateTime new_date = DateTimePicker.Value;
                // Rebuilds the time without seconds or milliseconds: 14:05:37.250 becomes
                // 14:05:00.
                new_date = new DateTime(new_date.Year, new_date.Month, new_date.Day, new_date.Hour, new_date.Minute, 0);
                reminder.NextReminder = new_date;
                reminder.Reschedule = CheckBox_Reschedule.Checked;

                // Converts the quantity back to hours using the same unit indices as Load; for
                // example, 3 with Days stores 72.
                if (ComboBox_RescheduleType.SelectedIndex == 2)
                    reminder.Frequency = Utilities.Strings.ToInt(TextBox_RescheduleQuantity.Text) * 24 * 7;
                else if (ComboBox_RescheduleType.SelectedIndex == 1)
                    reminder.Frequency = Utilities.Strings.ToInt(TextBox_RescheduleQuantity.Text) * 24;
                else
                    reminder.Frequency = Utilities.Strings.ToInt(TextBox_RescheduleQuantity.Text);

                reminder.HighPriority = CheckBox_Priority.Checked;
                reminder.Text = TextBox_Reminder.Text;
                reminder.CardID = card_id;
                reminder.PartID = part_id;
                reminder.AuctionID = auction_id;

                reminder.UserIDs = "";
                for (i = 0; i < this.ListBox_Users.SelectedItems.Count; i++)
                {
                    // extract the username
                    username = this.ListBox_Users.SelectedItems[i].ToString();
                    // Strips the " (First Last)" suffix added in Load to recover the username. The
                    // "All Users" entry has no suffix and is looked up as a username like the
                    // others.
                    index = username.IndexOf(" (");
                    if (index > 0)
                        username = username.Substring(0, index).Trim();

                    // EscapeChars is applied because the username is embedded inside a quoted
                    // filter expression.
                    rows = data.databaseDataSet.Users.Select("Username = '" + Utilities.Expression.EscapeChars(username) + "'");
                    // An ID is added only when exactly one user row matches; the IDs are joined
                    // into a list such as "3,7".
                    if (rows.Length == 1)
                    {
                        if (reminder.UserIDs.Length > 0)
                            reminder.UserIDs += ",";
                        reminder.UserIDs += ""+Utilities.Ddb.GetIntValue(rows[0], "ID");
                    }
                }
                // An empty selection is stored as "-1" rather than an empty string.
                if (reminder.UserIDs.Length == 0)
                    reminder.UserIDs = "-1";

                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                if (MessageBox.Show("This can't be undone. Are you sure you want to remove the reminder?", "Remove Reminder Confirmation", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Delete marks the row in the dataset; the caller receives OK and handles it
                    // from there.
                    reminder.Delete();

                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void Button_Postpone_Click(object sender, EventArgs e)
        {
            // Moves the time forward by whole hours from the stored time, not from now: a
            // Frequency of 168 makes it one week later.
            reminder.NextReminder = reminder.NextReminder.AddHours(reminder.Frequency);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Quantity and unit are editable only while rescheduling is ticked.
        /// </summary>
        private void CheckBox_Reschedule_CheckedChanged(object sender, EventArgs e)
        {
            this.TextBox_RescheduleQuantity.Enabled = this.CheckBox_Reschedule.Checked;
            this.ComboBox_RescheduleType.Enabled = this.CheckBox_Reschedule.Checked;
        }

        private void CheckBox_Priority_CheckedChanged(object sender, EventArgs e)
        {
            this.PictureBox_Priority.Visible = this.CheckBox_Priority.Checked;
        }

        /// <summary>
        /// In edit mode this picks a new card through a nested dialog; in view mode it hands the
        /// card ID to the caller and closes.
        /// </summary>
        private void Button_ChooseCard_Click(object sender, EventArgs e)
        {
            SelectCardDialog dialog = null;
            if (editing)
            {
                dialog = new SelectCardDialog();
                dialog.data = data;
                dialog.options = options;
                // Pre-selects the current link; the result replaces card_id only on OK.
                dialog.selected_id = card_id;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // display the information about the selected ID
                    card_id = dialog.selected_id;
                    changed = true;
                    update_linkedto_text();
                }
            }
            else
            {
                // call an invoke with the selected ID number.
                // this is to take us to the view screen for the selected row.
                this.Invoke(view_card_delegate, card_id, "View Reminder Card");
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        private void Button_ChooseSale_Click(object sender, EventArgs e)
        {
            SelectSaleDialog dialog = null;

            if (editing)
            {
                dialog = new SelectSaleDialog();
                // The picker receives every sales row and the cards table.
                dialog.sales = data.databaseDataSet.Sales.Select();
                dialog.cards = data.databaseDataSet.Cards;
                dialog.selected_id = sale_id;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // display the information about the selected ID
                    sale_id = dialog.selected_id;
                    changed = true;
                    update_linkedto_text();
                }
            }
            else
            {
                // call an invoke with the linked card's ID number.
                // this is to take us to the view screen for that customer's sales.
                this.Invoke(view_sales_delegate, "CardID = " + card_id, "View Reminder Sale");
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        private void Button_ChoosePart_Click(object sender, EventArgs e)
        {
            SelectPartDialog dialog = null;

            if (editing)
            {
                dialog = new SelectPartDialog();
                dialog.data = data;
                dialog.options = options;
                // This picker names its selection property selectedID, unlike the card and sale
                // pickers.
                dialog.selectedID = part_id;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // display the information about the selected ID
                    part_id = dialog.selectedID;
                    changed = true;
                    update_linkedto_text();
                }
            }
            else
            {
                // call an invoke with the selected ID number.
                // this is to take us to the view screen for the selected row.
                this.Invoke(view_part_delegate, part_id, "View Reminder Part");
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        /// <summary>
        /// Shared handler for the unit combo; Load's assignments also trigger it.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            changed = true;
        }

   }
}
