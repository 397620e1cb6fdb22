/*
 * Event handlers for the options dialog's Trade Me, auctions, sales, sounds and web shop settings.
 * Most handlers enable or disable dependent controls to match a check box or radio button, then
 * set the shared changed flag so the dialog knows its settings were edited. The shared editing
 * flag marks updates made from code: while it is true, handlers that check it return early instead
 * of marking a change or pushing text back into a list. The sale source handlers keep two index
 * fields, sales_default_source and sales_repeat_customer_source, aligned with the positions of
 * entries in ListBox_SaleSourceList as entries are added, renamed or removed.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace AuctionManager
{
    /// <summary>
    /// This class is used to manage the options dialog
    /// </summary>
    public partial class OptionsDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the shared colour dialog on the colour the text box is showing and writes the
        /// picked colour back to the text box's BackColor, which serves as the colour swatch. The
        /// same pattern is used for the other colour buttons below.
        /// </summary>
        private void Button_TrademeColourUnsoldExpired_Click(object sender, System.EventArgs e)
        {
            Color colour = TextBox_TrademeColourUnsoldExpired.BackColor;
            colorDialog.Color = colour;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colour = colorDialog.Color;
                TextBox_TrademeColourUnsoldExpired.BackColor = colour;
            }
            // The change is marked even when the dialog is cancelled.
            changed = true;
        }

        private void Button_TrademeColourUnsoldExpiredDefault_Click(object sender, System.EventArgs e)
        {
            // A new TrademeOptions instance supplies the built-in default colour, so the default
            // is read from that class and not stored in this dialog.
            TrademeOptions tmdefaults = new TrademeOptions();
            TextBox_TrademeColourUnsoldExpired.BackColor = tmdefaults.colour_unsoldexpired;
            changed = true;
        }

        /// <summary>
        /// The comment text box can be edited only while low stock comments are enabled.
        /// </summary>
        private void CheckBox_TrademeEnableLowStockComment_CheckedChanged(object sender, System.EventArgs e)
        {
            TextBox_TrademeLowStockComment.Enabled = CheckBox_TrademeEnableLowStockComment.Checked;
            changed = true;
        }

        /// <summary>
        /// Shared handler for text boxes that only need change tracking. It returns early while
        /// editing is true so text filled in from code is not counted as a user edit.
        /// </summary>
        private void TextChanged(object sender, System.EventArgs e)
        {
            if (editing == true)
            {
                return;
            }
            changed = true;
        }

        /// <summary>
        /// Shared check box handler with the same editing guard as TextChanged.
        /// </summary>
        private void CheckedChanged(object sender, System.EventArgs e)
        {
            if (editing == true)
            {
                return;
            }
            changed = true;
        }

        /// <summary>
        /// Shared combo box handler with the same editing guard as TextChanged.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (editing == true)
            {
                return;
            }
            changed = true;
        }

        /// <summary>
        /// Unlike the other shared handlers, this one has no editing guard, so it marks a change
        /// whenever an item's check state changes.
        /// </summary>
        private void CheckedListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            changed = true;
        }

        /// <summary>
        /// The retry period box is enabled only while automatic retry is on.
        /// </summary>
        private void CheckBox_DownloadingAutoRetryEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            TextBox_DownloadingAutoRetryPeriod.Enabled = CheckBox_DownloadingAutoRetryEnable.Checked;
            changed = true;
        }

        /// <summary>
        /// Checks on leaving the box that its text parses as an Int32. The parsed value is
        /// discarded because only the check matters. On failure the user is warned and focus goes
        /// back to the box.
        /// </summary>
        private void IntTextBox_Leave(object sender, System.EventArgs e)
        {
            TextBox textbox = (TextBox)sender;

            try
            {
                // Text such as "12a" throws FormatException, and "2147483648" throws
                // OverflowException because it is one more than Int32.MaxValue. Both are caught
                // below.
                int val = Convert.ToInt32(textbox.Text);
            }
            catch (Exception)
            {
                // Focus() sends the user back to the same box, so they see which value was
                // rejected.
                MessageBox.Show("The value you have entered is invalid!", "Invalid Value");
                textbox.Focus();
            }
        }

        private void DoubleTextBox_Leave(object sender, System.EventArgs e)
        {
            TextBox textbox = (TextBox)sender;

            try
            {
                double val = Convert.ToDouble(textbox.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("The value you have entered is invalid!", "Invalid Value");
                textbox.Focus();
            }
        }

        /// <summary>
        /// Enables or disables the auction text box to match the check box.
        /// </summary>
        private void CheckBox_AuctionText_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_AuctionText.Checked == true)
            {
                TextBox_AuctionText.Enabled = true;
            }
            else
            {
                TextBox_AuctionText.Enabled = false;
            }
            changed = true;
        }

        private void CheckBox_AuctionComment_CheckedChanged(object sender, System.EventArgs e)
        {
            // The comment box is enabled only while the comment check box is ticked.
            TextBox_AuctionComment.Enabled = CheckBox_AuctionComment.Checked;
            changed = true;
        }

        /// <summary>
        /// The pick button and the default button are enabled together, only while the
        /// loading-today colour check box is ticked.
        /// </summary>
        private void CheckBox_AuctionsColourLoadingToday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_AuctionsColourLoadingToday.Checked == true)
            {
                Button_AuctionsColourLoadingToday.Enabled = true;
                Button_AuctionsColourLoadingTodayDefault.Enabled = true;
            }
            else
            {
                Button_AuctionsColourLoadingToday.Enabled = false;
                Button_AuctionsColourLoadingTodayDefault.Enabled = false;
            }
            changed = true;
        }

        private void Button_AuctionsColourLoadingToday_Click(object sender, System.EventArgs e)
        {
            // Here the colour dialog starts from the colour stored in options.auction, not from
            // the text box swatch as in the other colour buttons.
            colorDialog.Color = this.options.auction.colour_loadingtoday;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                Color colour = colorDialog.Color;
                TextBox_AuctionsColourLoadingToday.BackColor = colour;
            }
            changed = true;
        }

        /// <summary>
        /// A new AuctionOptions instance supplies the default colour_loadingtoday.
        /// </summary>
        private void Button_AuctionsColourLoadingTodayDefault_Click(object sender, System.EventArgs e)
        {
            AuctionOptions aucdefaults = new AuctionOptions();
            TextBox_AuctionsColourLoadingToday.BackColor = aucdefaults.colour_loadingtoday;
            changed = true;
        }

        /// <summary>
        /// The cannot-load colour buttons follow the check box in the same way.
        /// </summary>
        private void CheckBox_AuctionsColourCannotLoad_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_AuctionsColourCannotLoad.Checked == true)
            {
                Button_AuctionsColourCannotLoad.Enabled = true;
                Button_AuctionsColourCannotLoadDefault.Enabled = true;
            }
            else
            {
                Button_AuctionsColourCannotLoad.Enabled = false;
                Button_AuctionsColourCannotLoadDefault.Enabled = false;
            }
            changed = true;
        }

        private void Button_AuctionsColourCannotLoad_Click(object sender, System.EventArgs e)
        {
            Color colour = TextBox_AuctionsColourCannotLoad.BackColor;
            colorDialog.Color = colour;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colour = colorDialog.Color;
                TextBox_AuctionsColourCannotLoad.BackColor = colour;
            }
            changed = true;
        }

        /// <summary>
        /// The default cannot-load colour comes from a fresh AuctionOptions instance.
        /// </summary>
        private void Button_AuctionsColourCannotLoadDefault_Click(object sender, System.EventArgs e)
        {
            AuctionOptions aucdefaults = new AuctionOptions();
            TextBox_AuctionsColourCannotLoad.BackColor = aucdefaults.colour_cannotload;
            changed = true;
        }

        /// <summary>
        /// The limited-sales colour buttons follow their check box.
        /// </summary>
        private void CheckBox_AuctionsColourLimitedSales_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_AuctionsColourLimitedSales.Checked == true)
            {
                Button_AuctionsColourLimitedSales.Enabled = true;
                Button_AuctionsColourLimitedSalesDefault.Enabled = true;
            }
            else
            {
                Button_AuctionsColourLimitedSales.Enabled = false;
                Button_AuctionsColourLimitedSalesDefault.Enabled = false;
            }
            changed = true;
        }

        private void Button_AuctionsColourLimitedSales_Click(object sender, System.EventArgs e)
        {
            Color colour = TextBox_AuctionsColourLimitedSales.BackColor;
            colorDialog.Color = colour;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colour = colorDialog.Color;
                TextBox_AuctionsColourLimitedSales.BackColor = colour;
            }
            changed = true;
        }

        private void Button_AuctionsColourLimitedSalesDefault_Click(object sender, System.EventArgs e)
        {
            // The default limited-sales colour comes from a fresh AuctionOptions instance.
            AuctionOptions aucdefaults = new AuctionOptions();
            TextBox_AuctionsColourLimitedSales.BackColor = aucdefaults.colour_limitedsales;
            changed = true;
        }

        /// <summary>
        /// Enables or disables every schedule-dependent control together. The trickle feed minutes
        /// box depends on two conditions, because it sits under the trickle feed check box, which
        /// itself sits under schedules.
        /// </summary>
        private void CheckBox_EnableAuctionSchedules_CheckedChanged(object sender, System.EventArgs e)
        {
            bool state = CheckBox_EnableAuctionSchedules.Checked;

            bool inner_state = false;
            // inner_state is true only when schedules are enabled and trickle feed is also ticked.
            // If schedules are on and trickle feed is off, the minutes box stays disabled. If
            // schedules are off, it is disabled whatever the trickle feed box says.
            if (state == true && CheckBox_AuctionsTrickleFeed.Checked == true)
            {
                inner_state = true;
            }

            // The trickle feed check box keeps its Checked value while disabled, so re-enabling
            // schedules restores the minutes box through the test above.
            CheckBox_AuctionsTrickleFeed.Enabled = state;
            TextBox_AuctionsTrickleFeedMinutes.Enabled = inner_state;
            CheckBox_AuctionIgnoreNegativeBalance.Enabled = state;
            Panel_MaxFreeListings.Enabled = state;
            CheckBox_UpdateScheduleIfSkipped.Enabled = state;
            changed = true;
        }

        private void CheckBox_AuctionsTrickleFeed_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handles only the inner condition.
            // CheckBox_EnableAuctionSchedules_CheckedChanged also applies the outer one.
            TextBox_AuctionsTrickleFeedMinutes.Enabled = CheckBox_AuctionsTrickleFeed.Checked;
            changed = true;
        }

        private void CheckBox_EnablePlaceFeedback_CheckedChanged(object sender, System.EventArgs e)
        {
            // The feedback choice combo is usable only while auto feedback placement is enabled.
            ComboBox_AutoPlaceFeedback.Enabled = CheckBox_EnablePlaceFeedback.Checked;
            changed = true;
        }

        /// <summary>
        /// Both credential boxes follow the scheduler check box.
        /// </summary>
        private void CheckBox_EnableScheduler_CheckedChanged(object sender, System.EventArgs e)
        {
            TextBox_SchedulerUsername.Enabled = CheckBox_EnableScheduler.Checked;
            TextBox_SchedulerPassword.Enabled = CheckBox_EnableScheduler.Checked;
            changed = true;
        }

        /// <summary>
        /// Adds a placeholder entry at the end of the sale source list and selects its label text
        /// so the user can type over it at once.
        /// </summary>
        private void Button_SaleSourceAdd_Click(object sender, System.EventArgs e)
        {
            changed = true;
            // editing is set before the label text is assigned so
            // TextBox_SaleSourceLabel_TextChanged returns early. Otherwise that handler would
            // overwrite whichever entry is currently selected with the placeholder text.
            editing = true;

            ListBox_SaleSourceList.Items.Add("New Sale Source");
            TextBox_SaleSourceLabel.Text = "New Sale Source";
            TextBox_SaleSourceLabel.Focus();
            TextBox_SaleSourceLabel.SelectionStart = 0;
            TextBox_SaleSourceLabel.SelectionLength = TextBox_SaleSourceLabel.Text.Length;

            // editing is cleared before the selection changes so
            // ListBox_SaleSourceList_SelectedIndexChanged runs in full. It then loads the new
            // entry's label, default flag and repeat-customer flag.
            editing = false;
            ListBox_SaleSourceList.SelectedIndex = ListBox_SaleSourceList.Items.Count - 1;
        }

        /// <summary>
        /// Removes the selected sale source and shifts the stored default and repeat-customer
        /// indices so they still point at the same entries.
        /// </summary>
        private void Button_SaleSourceDelete_Click(object sender, System.EventArgs e)
        {
            changed = true;
            editing = true;

            int selected_index = ListBox_SaleSourceList.SelectedIndex;

            // Indices 0 and 1 are the Trade Me and Webshop sources and cannot be deleted. Any
            // lower selected index, including -1 for no selection, falls through to the error
            // message.
            if (selected_index >= 2)
            {
                ListBox_SaleSourceList.Items.RemoveAt(ListBox_SaleSourceList.SelectedIndex);
                // Entries after the removed one move up by one. For example, deleting index 3
                // while the default is at 5 changes the stored default to 4. An index below 3 is
                // left as it is.
                if (sales_default_source > selected_index)
                {
                    sales_default_source--;
                }
                if (sales_repeat_customer_source > selected_index)
                {
                    sales_repeat_customer_source--;
                }
            }
            else
            {
                MessageBox.Show("The Trade Me and Webshop sale sources cannot be removed", "Sale Source Delete Error");
            }

            // editing is cleared before the list is reselected so the selection handler refreshes
            // the label and flags for the entry now at that position.
            editing = false;

            // The same position is kept when it still exists. For example, with five entries,
            // deleting index 4 leaves four, so selection moves to the last one, index 3.
            if (selected_index < ListBox_SaleSourceList.Items.Count)
            {
                ListBox_SaleSourceList.SelectedIndex = selected_index;
            }
            else
            {
                ListBox_SaleSourceList.SelectedIndex = ListBox_SaleSourceList.Items.Count - 1;
            }
        }

        /// <summary>
        /// Copies the label text into the selected list entry as the user types, so the list shows
        /// the new name at once.
        /// </summary>
        private void TextBox_SaleSourceLabel_TextChanged(object sender, System.EventArgs e)
        {
            if (editing == true)
            {
                return;
            }

            changed = true;

            // The caret position is saved because the list updates and Focus() below can move it,
            // which would break typing in the middle of the text.
            int selectionstart = TextBox_SaleSourceLabel.SelectionStart;
            // editing stops the reselection below from running
            // ListBox_SaleSourceList_SelectedIndexChanged, which would load the entry back into
            // the label and raise this handler again.
            editing = true;

            // ListBox has no in-place item replacement here, so the entry is removed and a new one
            // inserted at the same index. It is then reselected because removing it drops the
            // selection.
            int selectedindex = ListBox_SaleSourceList.SelectedIndex;
            ListBox_SaleSourceList.Items.RemoveAt(selectedindex);
            ListBox_SaleSourceList.Items.Insert(selectedindex, TextBox_SaleSourceLabel.Text);
            ListBox_SaleSourceList.SelectedIndex = selectedindex;

            editing = false;

            TextBox_SaleSourceLabel.Focus();
            // Restores the caret saved above, with no text selected, so the next keystroke lands
            // where the user was typing.
            TextBox_SaleSourceLabel.SelectionStart = selectionstart;
            TextBox_SaleSourceLabel.SelectionLength = 0;
            
            changed = true;
        }

        /// <summary>
        /// Loads the selected sale source into the editing controls. It is also called directly
        /// with null arguments when the web shop setting changes so the Webshop entry's lock is
        /// re-evaluated.
        /// </summary>
        private void ListBox_SaleSourceList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (editing == true)
            {
                return;
            }

            // editing is set so that filling the label, radio button and check box below does not
            // run their handlers, which would mark changes or move the stored indices.
            editing = true;

            if (ListBox_SaleSourceList.SelectedIndex >= 0)
            {
                // The Webshop source sits at the list index equal to Sale.Source.Webshop.
                // While the web shop is off, that entry is read-only and cannot be the default.
                if (CheckBox_WebShopEnable.Checked == false &&
                   ListBox_SaleSourceList.SelectedIndex == Sale.Source.Webshop)
                {
                    // If the Webshop entry is the default while the web shop is disabled, the
                    // default falls back to Sale.Source.Other.
                    TextBox_SaleSourceLabel.Enabled = false;
                    RadioButton_SaleSourceDefault.Enabled = false;
                    CheckBox_SaleSourceRepeatCustomer.Enabled = false;
                    if (sales_default_source == ListBox_SaleSourceList.SelectedIndex) {
                        sales_default_source = Sale.Source.Other;
                    }
                }
                else
                {
                    TextBox_SaleSourceLabel.Enabled = true;
                    RadioButton_SaleSourceDefault.Enabled = true;
                    CheckBox_SaleSourceRepeatCustomer.Enabled = true;
                }

                // The radio button shows whether this entry's index equals the stored default.
                if (sales_default_source == ListBox_SaleSourceList.SelectedIndex)
                {
                    RadioButton_SaleSourceDefault.Checked = true;
                }
                else
                {
                    RadioButton_SaleSourceDefault.Checked = false;
                }
                // The repeat-customer check box works the same way against
                // sales_repeat_customer_source.
                if (sales_repeat_customer_source == ListBox_SaleSourceList.SelectedIndex)
                {
                    CheckBox_SaleSourceRepeatCustomer.Checked = true;
                }
                else
                {
                    CheckBox_SaleSourceRepeatCustomer.Checked = false;
                }

                // The label is filled while editing is still true, so
                // TextBox_SaleSourceLabel_TextChanged does not write it back into the list.
                TextBox_SaleSourceLabel.Text = (string)(ListBox_SaleSourceList.Items[ListBox_SaleSourceList.SelectedIndex]);
            }
            else
            {
                // With no entry selected, the editors are disabled and cleared. Both stored
                // indices are reset to -1, meaning no default source and no repeat-customer
                // source.
                TextBox_SaleSourceLabel.Enabled = false;
                RadioButton_SaleSourceDefault.Checked = false;
                RadioButton_SaleSourceDefault.Enabled = false;
                CheckBox_SaleSourceRepeatCustomer.Checked = false;
                CheckBox_SaleSourceRepeatCustomer.Enabled = false;

                sales_default_source = -1;
                sales_repeat_customer_source = -1;
            }

            editing = false;
        }

        /// <summary>
        /// When the user changes the radio button, the selected entry's index becomes the default
        /// sale source.
        /// </summary>
        private void RadioButton_SaleSourceDefault_CheckedChanged(object sender, System.EventArgs e)
        {
            if (editing == true)
            {
                return;
            }

            sales_default_source = ListBox_SaleSourceList.SelectedIndex;
            changed = true;
        }

        /// <summary>
        /// Only one source can be the repeat-customer source. Ticking the box stores the selected
        /// index, replacing any earlier one, and unticking it clears the value to -1.
        /// </summary>
        private void CheckBox_SaleSourceRepeatCustomer_CheckedChanged(object sender, System.EventArgs e)
        {
            if (editing == true)
            {
                return;
            }

            if (CheckBox_SaleSourceRepeatCustomer.Checked == true)
            {
                sales_repeat_customer_source = ListBox_SaleSourceList.SelectedIndex;
            }
            else 
            {
                sales_repeat_customer_source = -1;
            }

            changed = true;
        }

        /// <summary>
        /// The pending colour buttons are enabled only while the pending colour check box is
        /// ticked.
        /// </summary>
        private void CheckBox_SaleColourPending_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_SaleColourPending.Checked == true)
            {
                Button_SaleColourPending.Enabled = true;
                Button_SaleColourPendingDefault.Enabled = true;
            }
            else
            {
                Button_SaleColourPending.Enabled = false;
                Button_SaleColourPendingDefault.Enabled = false;
            }
            changed = true;
        }

        /// <summary>
        /// Opens the colour dialog on the pending swatch and keeps the new colour only on OK.
        /// </summary>
        private void Button_SaleColourPending_Click(object sender, System.EventArgs e)
        {
            Color colour = TextBox_SaleColourPending.BackColor;
            colorDialog.Color = colour;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colour = colorDialog.Color;
                TextBox_SaleColourPending.BackColor = colour;
            }
            changed = true;
        }

        private void Button_SaleColourPendingDefault_Click(object sender, System.EventArgs e)
        {
            // A new Sales instance supplies the default pending colour.
            Sales saledefaults = new Sales();
            TextBox_SaleColourPending.BackColor = saledefaults.colour_pending;
            changed = true;
        }

        /// <summary>
        /// The funds colour buttons follow their check box.
        /// </summary>
        private void CheckBox_SaleColourFunds_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_SaleColourFunds.Checked == true)
            {
                Button_SaleColourFunds.Enabled = true;
                Button_SaleColourFundsDefault.Enabled = true;
            }
            else
            {
                Button_SaleColourFunds.Enabled = false;
                Button_SaleColourFundsDefault.Enabled = false;
            }
            changed = true;
        }

        private void Button_SaleColourFunds_Click(object sender, System.EventArgs e)
        {
            Color colour = TextBox_SaleColourFunds.BackColor;
            colorDialog.Color = colour;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colour = colorDialog.Color;
                TextBox_SaleColourFunds.BackColor = colour;
            }
            changed = true;
        }

        private void Button_SaleColourFundsDefault_Click(object sender, System.EventArgs e)
        {
            // The default funds colour comes from a fresh Sales instance.
            Sales saledefaults = new Sales();
            TextBox_SaleColourFunds.BackColor = saledefaults.colour_funds;
            changed = true;
        }

        /// <summary>
        /// The shipped colour buttons follow their check box.
        /// </summary>
        private void CheckBox_SaleColourShipped_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_SaleColourShipped.Checked == true)
            {
                Button_SaleColourShipped.Enabled = true;
                Button_SaleColourShippedDefault.Enabled = true;
            }
            else
            {
                Button_SaleColourShipped.Enabled = false;
                Button_SaleColourShippedDefault.Enabled = false;
            }
            changed = true;
        }

        private void Button_SaleColourShipped_Click(object sender, System.EventArgs e)
        {
            Color colour = TextBox_SaleColourShipped.BackColor;
            colorDialog.Color = colour;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colour = colorDialog.Color;
                TextBox_SaleColourShipped.BackColor = colour;
            }
            changed = true;
        }

        private void Button_SaleColourShippedDefault_Click(object sender, System.EventArgs e)
        {
            // The default shipped colour comes from a fresh Sales instance.
            Sales saledefaults = new Sales();
            TextBox_SaleColourShipped.BackColor = saledefaults.colour_shipped;
            changed = true;
        }

        /// <summary>
        /// This is wired as a Click handler, so it runs only when the user clicks the check box,
        /// not when Checked is set from code. By the time Click is raised, Checked already holds
        /// the new state.
        /// </summary>
        private void CheckBox_SaleColourQuote_Click(object sender, System.EventArgs e)
        {
            if (CheckBox_SaleColourQuote.Checked == true)
            {
                Button_SaleColourQuote.Enabled = true;
                Button_SaleColourQuoteDefault.Enabled = true;
            }
            else
            {
                Button_SaleColourQuote.Enabled = false;
                Button_SaleColourQuoteDefault.Enabled = false;
            }
            changed = true;
        }

        private void Button_SaleColourQuote_Click(object sender, System.EventArgs e)
        {
            Color colour = TextBox_SaleColourQuote.BackColor;
            colorDialog.Color = colour;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colour = colorDialog.Color;
                TextBox_SaleColourQuote.BackColor = colour;
            }
            changed = true;
        }

        private void Button_SaleColourQuoteDefault_Click(object sender, System.EventArgs e)
        {
            // The default quote colour comes from a fresh Sales instance.
            Sales saledefaults = new Sales();
            TextBox_SaleColourQuote.BackColor = saledefaults.colour_quote;
            changed = true;
        }

        /// <summary>
        /// The service order colour buttons follow their check box.
        /// </summary>
        private void CheckBox_SaleColourServiceOrder_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_SaleColourServiceOrder.Checked == true)
            {
                Button_SaleColourServiceOrder.Enabled = true;
                Button_SaleColourServiceOrderDefault.Enabled = true;
            }
            else
            {
                Button_SaleColourServiceOrder.Enabled = false;
                Button_SaleColourServiceOrderDefault.Enabled = false;
            }
            changed = true;
        }

        private void Button_SaleColourServiceOrder_Click(object sender, System.EventArgs e)
        {
            Color colour = TextBox_SaleColourServiceOrder.BackColor;
            colorDialog.Color = colour;

            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                colour = colorDialog.Color;
                TextBox_SaleColourServiceOrder.BackColor = colour;
            }
            changed = true;
        }

        private void Button_SaleColourServiceOrderDefault_Click(object sender, System.EventArgs e)
        {
            // The default service order colour comes from a fresh Sales instance.
            Sales saledefaults = new Sales();
            TextBox_SaleColourServiceOrder.BackColor = saledefaults.colour_service_order;
            changed = true;
        }

        /// <summary>
        /// The total box, parts box and add-part button for automatic web shop sales are enabled
        /// together.
        /// </summary>
        private void CheckBox_SaleAutoWebshop_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_SaleAutoWebshop.Checked == true)
            {
                TextBox_SaleAutoWebshopTotal.Enabled = true;
                TextBox_SaleAutoWebshopParts.Enabled = true;
                Button_SaleAutoWebshopAddPart.Enabled = true;
            }
            else
            {
                TextBox_SaleAutoWebshopTotal.Enabled = false;
                TextBox_SaleAutoWebshopParts.Enabled = false;
                Button_SaleAutoWebshopAddPart.Enabled = false;
            }
            changed = true;
        }

        /// <summary>
        /// Lets the user pick a stock item and appends its part number to the automatic web shop
        /// sale parts list.
        /// </summary>
        private void Button_SaleAutoWebshopAddPart_Click(object sender, System.EventArgs e)
        {
            SelectPartDialog dlg = null;
            DataRow[] rows = null;

            dlg = new SelectPartDialog();
            dlg.data = data;
            dlg.options = options;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The stock table is searched by the ID returned from the dialog. If nothing
                // matches, the parts text is left unchanged.
                rows = data.databaseDataSet.Stock.Select("ID = " + dlg.selectedID);

                if (rows.Length != 0)
                {
                    // Part numbers are joined with ", ". For example, adding "B2" to "A1" gives
                    // "A1, B2", while adding to an empty box gives just "B2".
                    if (TextBox_SaleAutoWebshopParts.Text.Length != 0)
                    {
                        TextBox_SaleAutoWebshopParts.Text += ", " + (string)(rows[0]["PartNumber"]);
                    }
                    else
                    {
                        TextBox_SaleAutoWebshopParts.Text = (string)(rows[0]["PartNumber"]);
                    }
                }
            }
        }

        /// <summary>
        /// Round-trips the text through a decimal so it is shown in the standard dollar format once
        /// the user leaves the box.
        /// </summary>
        private void TextBox_SaleAutoWebshopTotal_Leave(object sender, System.EventArgs e)
        {
            decimal total = Utilities.Strings.DollarString2Decimal(TextBox_SaleAutoWebshopTotal.Text);
            TextBox_SaleAutoWebshopTotal.Text = Utilities.Strings.Decimal2DollarString(total);
        }
               
        /// <summary>
        /// The parts box and add-part button for automatic Trade Me Buy Now sales follow the check
        /// box.
        /// </summary>
        private void CheckBox_SaleAutoTMBuyNow_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_SaleAutoTMBuyNow.Checked == true)
            {  
                TextBox_SaleAutoTMBuyNowParts.Enabled = true;
                Button_SaleAutoTMBuyNowAddPart.Enabled = true;
            }
            else
            {
                TextBox_SaleAutoTMBuyNowParts.Enabled = false;
                Button_SaleAutoTMBuyNowAddPart.Enabled = false;
            }
            changed = true;
        }

        /// <summary>
        /// Same part picker as the web shop version, but it appends to the Trade Me Buy Now parts
        /// list.
        /// </summary>
        private void Button_SaleAutoTMBuyNowAddPart_Click(object sender, System.EventArgs e)
        {
            SelectPartDialog dlg = null;
            DataRow[] rows = null;

            dlg = new SelectPartDialog();
            dlg.data = data;
            dlg.options = options;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The stock table is searched by the selected ID, and the first matching row's
                // PartNumber is used.
                rows = data.databaseDataSet.Stock.Select("ID = " + dlg.selectedID);

                if (rows.Length != 0)
                {
                    if (TextBox_SaleAutoTMBuyNowParts.Text.Length != 0)
                    {
                        TextBox_SaleAutoTMBuyNowParts.Text += ", " + (string)(rows[0]["PartNumber"]);
                    }
                    else
                    {
                        TextBox_SaleAutoTMBuyNowParts.Text = (string)(rows[0]["PartNumber"]);
                    }
                }
            }
        }

        private void CheckBox_AutoCompleteSales_CheckedChanged(object sender, System.EventArgs e)
        {
            // The Trade Me auto-complete option can be changed only while sales auto-completion is
            // enabled.
            CheckBox_AutoCompleteTrademeSales.Enabled = CheckBox_AutoCompleteSales.Checked;
            changed = true;
        }

        /// <summary>
        /// Lets the user choose the sound played when an auction sells, stores the path and plays
        /// it once as a preview.
        /// </summary>
        private void Button_ChooseAuctionSoldSound_Click(object sender, System.EventArgs e)
        {
            // openFileDialog is shared by all four sound pickers, so each one resets the title,
            // filter, file name and folder instead of relying on what the last picker left.
            openFileDialog.Title = "Select Sound File";
            // There are three filter entries, .wav, .mp3 and all files, with .wav chosen first.
            openFileDialog.Filter = "Wave Files (*.wav)|*.wav|MP3 Files (*.mp3)|*.mp3|All Files (*.*)|*.*";
            openFileDialog.FileName = "";
            // The dialog starts in the Media folder next to the system directory.
            openFileDialog.InitialDirectory = System.Environment.SystemDirectory + "\\..\\Media";

            if(openFileDialog.ShowDialog()==DialogResult.OK)
            {
                // The path is stored before the preview, so a sound that fails to play is still
                // kept as the choice.
                TextBox_AuctionSoldSound.Text = openFileDialog.FileName;

                if (Utilities.Misc.PlaySoundFile(openFileDialog.FileName) == false)
                {
                    MessageBox.Show("The sound failed to play.", "Sound Error");
                }
            }
        }

        /// <summary>
        /// Same picker flow as the sold sound, for the new feedback sound.
        /// </summary>
        private void Button_ChooseNewFeedbackSound_Click(object sender, System.EventArgs e)
        {
            openFileDialog.Title = "Select Sound File";
            openFileDialog.Filter = "Wave Files (*.wav)|*.wav|MP3 Files (*.mp3)|*.mp3|All Files (*.*)|*.*";
            openFileDialog.FileName = "";
            openFileDialog.InitialDirectory = System.Environment.SystemDirectory + "\\..\\Media";

            if(openFileDialog.ShowDialog()==DialogResult.OK)
            {
                TextBox_NewFeedbackSound.Text = openFileDialog.FileName;

                if (Utilities.Misc.PlaySoundFile(openFileDialog.FileName) == false)
                {
                    MessageBox.Show("The sound failed to play.", "Sound Error");
                }            
            }
        }

        /// <summary>
        /// Same picker flow, for the reminder sound.
        /// </summary>
        private void Button_ChooseReminderSound_Click(object sender, System.EventArgs e)
        {
            openFileDialog.Title = "Select Sound File";
            openFileDialog.Filter = "Wave Files (*.wav)|*.wav|MP3 Files (*.mp3)|*.mp3|All Files (*.*)|*.*";
            openFileDialog.FileName = "";
            openFileDialog.InitialDirectory = System.Environment.SystemDirectory + "\\..\\Media";

            if(openFileDialog.ShowDialog()==DialogResult.OK)
            {
                TextBox_ReminderSound.Text = openFileDialog.FileName;

                if (Utilities.Misc.PlaySoundFile(openFileDialog.FileName) == false)
                {
                    MessageBox.Show("The sound failed to play.", "Sound Error");
                }
            }
        }

        /// <summary>
        /// Same picker flow, for the question sound.
        /// </summary>
        private void Button_ChooseQuestionSound_Click(object sender, System.EventArgs e)
        {
            openFileDialog.Title = "Select Sound File";
            openFileDialog.Filter = "Wave Files (*.wav)|*.wav|MP3 Files (*.mp3)|*.mp3|All Files (*.*)|*.*";
            openFileDialog.FileName = "";
            openFileDialog.InitialDirectory = System.Environment.SystemDirectory + "\\..\\Media";

            if(openFileDialog.ShowDialog()==DialogResult.OK)
            {
                TextBox_QuestionSound.Text = openFileDialog.FileName;

                if (Utilities.Misc.PlaySoundFile(openFileDialog.FileName) == false)
                {
                    MessageBox.Show("The sound failed to play.", "Sound Error");
                }            
            }
        }

        /// <summary>
        /// The sold sound path box and choose button follow the check box.
        /// </summary>
        private void CheckBox_AuctionSoldSound_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_AuctionSoldSound.Checked == true)
            {
                TextBox_AuctionSoldSound.Enabled = true;
                Button_ChooseAuctionSoldSound.Enabled = true;
            }
            else
            {
                TextBox_AuctionSoldSound.Enabled = false;
                Button_ChooseAuctionSoldSound.Enabled = false;
            }
            changed = true;
        }

        /// <summary>
        /// The feedback sound controls follow their check box.
        /// </summary>
        private void CheckBox_NewFeedbackSound_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_NewFeedbackSound.Checked == true)
            {
                TextBox_NewFeedbackSound.Enabled = true;
                Button_ChooseNewFeedbackSound.Enabled = true;
            }
            else
            {
                TextBox_NewFeedbackSound.Enabled = false;
                Button_ChooseNewFeedbackSound.Enabled = false;
            }
            changed = true;
        }

        /// <summary>
        /// The reminder sound controls follow their check box.
        /// </summary>
        private void CheckBox_ReminderSound_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_ReminderSound.Checked == true)
            {
                TextBox_ReminderSound.Enabled = true;
                Button_ChooseReminderSound.Enabled = true;
            }
            else
            {
                TextBox_ReminderSound.Enabled = false;
                Button_ChooseReminderSound.Enabled = false;
            }
            changed = true;
        }

        /// <summary>
        /// The question sound controls follow their check box.
        /// </summary>
        private void CheckBox_QuestionSound_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_QuestionSound.Checked == true)
            {
                TextBox_QuestionSound.Enabled = true;
                Button_ChooseQuestionSound.Enabled = true;
            }
            else
            {
                TextBox_QuestionSound.Enabled = false;
                Button_ChooseQuestionSound.Enabled = false;
            }
            changed = true;
        }

        /// <summary>
        /// Plays whatever path is in the text box, so a typed path can be tested without going
        /// through the picker.
        /// </summary>
        private void Button_PlaySoundAuctionSells_Click(object sender, System.EventArgs e)
        {
            if (Utilities.Misc.PlaySoundFile(TextBox_AuctionSoldSound.Text) == false)
            {
                MessageBox.Show("The sound failed to play.", "Sound Error");
            }
        }

        private void Button_PlaySoundFeedbackReceived_Click(object sender, System.EventArgs e)
        {
            if (Utilities.Misc.PlaySoundFile(TextBox_NewFeedbackSound.Text) == false)
            {
                MessageBox.Show("The sound failed to play.", "Sound Error");
            }
        }

        private void Button_PlaySoundReminder_Click(object sender, System.EventArgs e)
        {
            if (Utilities.Misc.PlaySoundFile(TextBox_ReminderSound.Text) == false)
            {
                MessageBox.Show("The sound failed to play.", "Sound Error");
            }
        }

        private void Button_PlaySoundQuestion_Click(object sender, System.EventArgs e)
        {
            if (Utilities.Misc.PlaySoundFile(TextBox_QuestionSound.Text) == false)
            {
                MessageBox.Show("The sound failed to play.", "Sound Error");
            }
        }

        /// <summary>
        /// Opens the card dialog in default-card mode to edit the default card settings. Warnings
        /// are bypassed, and only an OK result marks the options as changed.
        /// </summary>
        private void Button_CardDefaults_Click(object sender, System.EventArgs e)
        {
            CardDialog dlg = null;
            dlg = new CardDialog();
            dlg.data = data;
            dlg.log = log;
            dlg.options = options;
            dlg.editingDefaultCard = true;
            dlg.bypass_warnings = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                changed = true;
            }

        }

        /// <summary>
        /// Turns the web shop panel and shipping search text on or off, then re-runs the sale
        /// source selection handler so the Webshop entry becomes locked or editable to match.
        /// </summary>
        private void CheckBox_WebShopEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_WebShopEnable.Checked == true)
            {
                Panel_WebshopEnabled.Enabled = true;
                TextBox_ShippingMethodWebshopSearchText.Enabled = true;
            }
            else
            {
                Panel_WebshopEnabled.Enabled = false;
                TextBox_ShippingMethodWebshopSearchText.Enabled = false;
            }
            // If the Webshop entry is selected and is the default when the web shop is turned off,
            // this call moves the default to Sale.Source.Other. It does nothing while editing is
            // true.
            ListBox_SaleSourceList_SelectedIndexChanged(null, null);
            changed = true;
        }

        private void CheckBox_WebshopUpdate_CheckedChanged(object sender, System.EventArgs e)
        {
            // The update interval is editable only while periodic web shop updates are enabled.
            TextBox_WebshopInterval.Enabled = CheckBox_WebshopUpdate.Checked;
            changed = true;
        }

        private void CheckBox_WebShopManageProductQuantities_CheckedChanged(object sender, System.EventArgs e)
        {
            // The product quantity panel follows the check box.
            Panel_WebshopProductQuantities.Enabled = CheckBox_WebShopManageProductQuantities.Checked;
            changed = true;
        }

        /// <summary>
        /// Exactly one of the minute interval box and the day-time picker is enabled: the minute
        /// box when this radio button is checked, otherwise the picker.
        /// </summary>
        private void RadioButton_WebshopProductMinute_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton_WebshopProductMinute.Checked == true)
            {
                TextBox_WebshopProductMinute.Enabled = true;
                DateTimePicker_WebshopProductDay.Enabled = false;
            }
            else
            {
                TextBox_WebshopProductMinute.Enabled = false;
                DateTimePicker_WebshopProductDay.Enabled = true;
            }
            changed = true;
        }

        /// <summary>
        /// The order status panel stays enabled while either updating order status or setting sale
        /// status is ticked.
        /// </summary>
        private void CheckBox_WebshopUpdateOrderStatus_CheckedChanged(object sender, System.EventArgs e)
        {
            Panel_WebshopOrderStatus.Enabled = CheckBox_WebshopUpdateOrderStatus.Checked || CheckBox_WebshopSetSaleStatus.Checked;
            changed = true;
        }

        /// <summary>
        /// Changing the web shop package clears the order status list, because those statuses came
        /// from the previously selected package and must be downloaded again.
        /// </summary>
        private void ComboBox_WebShopType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (editing == true)
            {
                return;
            }

            MessageBox.Show("Please download the webshop orders to update the order status list.", "Webshop package changed");
            ComboBox_WebshopOrderStatus.Items.Clear();
            changed = true;
        }

        /// <summary>
        /// Matches the chosen sale status to a web shop order status and shows that order status's
        /// name in the order status combo.
        /// </summary>
        private void ComboBox_WebshopSaleStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DataRow[] rows = null;
            // editing stops changes made here to the order status combo from being counted as user
            // edits by handlers that check the flag.
            editing = true;
            // The combo's index is used as the SaleStatusID. For example, index 2 searches for
            // "SaleStatusID = 2", so the combo's item order must match the stored IDs.
            rows = data.databaseDataSet.WebshopOrderStatus.Select("SaleStatusID = " + (ComboBox_WebshopSaleStatus.SelectedIndex));
            if (rows.Length > 0)
            {
                // The first matching row's Name is set as the combo's text.
                ComboBox_WebshopOrderStatus.Text = (string)(rows[0]["Name"]);
            }
            else if (ComboBox_WebshopOrderStatus.Items.Count > 0)
            {
                // With no matching row, the combo falls back to its first item. If the list is
                // empty, for example after a package change, the combo is left as it is.
                ComboBox_WebshopOrderStatus.SelectedIndex = 0;
            }
            // editing is cleared once the combo has been filled.
            editing = false;
        }

    }
}
