/*
 * Lets a user edit one supplier row in the shared dataset and writes it back when the dialog
 * closes with OK. Load fills the currency list and the fields from the row, then clears the
 * changed flag, which every edit handler sets again. FormClosing uses that flag and the dialog
 * result: a cancel with edits asks for confirmation, and an OK with edits copies the fields into
 * the row, maps the currency name to an ID and saves the table, keeping the dialog open on
 * failure. The website link closes the dialog through visit_website, which skips the discard
 * prompt. The caller must set supplier, data, options and log before showing the dialog.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using SqlDatabase;
using Utilities;

namespace AuctionManager
{
    public partial class EditSupplierDialog : Form
    {
        /// <summary>
        /// The row being edited; a negative ID marks a new row, which is added to the Suppliers
        /// table on save if still detached.
        /// </summary>
        public databaseDataSet.SuppliersRow supplier;
        public Database data;
        public Options options;
		/// <summary>
		/// Set by the website link so FormClosing skips the discard prompt; reset if the user then
		/// refuses to close.
		/// </summary>
		public bool visit_website;
		public Logging log;

        AuctionManagerResources.Images resources;
        /// <summary>
        /// True once any edit handler fires after loading finishes.
        /// </summary>
        bool changed;

        public EditSupplierDialog()
        {
            InitializeComponent();
            visit_website = false;
        }

        private void EditSupplierDialog_Load(object sender, EventArgs e)
        {
            DataRow[] rows;

            // Load button images
            resources = new AuctionManagerResources.Images();
            Button_OK.Image = resources.image_button_ok;
            Button_Cancel.Image = resources.image_button_cancel;

            // An empty filter selects every currency, sorted by Name, so the list is alphabetical
            // and, as a DropDownList, the combo can hold only these names.
            rows = data.databaseDataSet.Currencies.Select("", "Name ASC");
            for (int i = 0; i < rows.Length; i++)
                ComboBox_Currency.Items.Add((string)rows[i]["Name"]);

            TextBox_Name.Text = Ddb.GetStrValue(supplier, "Name");
            TextBox_Website.Text = Ddb.GetStrValue(supplier, "Website");
            // Called directly so the link's enabled state matches the loaded website; it also sets
            // changed, which is cleared below.
            TextBox_Website_TextChanged(null, null);
            TextBox_Contact.Text = Ddb.GetStrValue(supplier, "Contact");
            TextBox_Email.Text = Ddb.GetStrValue(supplier, "Email");
            TextBox_Phone.Text = Ddb.GetStrValue(supplier, "Phone");
            TextBox_MSN.Text = Ddb.GetStrValue(supplier, "MSN");
            TextBox_Address.Text = Ddb.GetStrValue(supplier, "Address");
            TextBox_BankAccount.Text = Ddb.GetStrValue(supplier, "BankDetails");
            TextBox_Note.Text = Ddb.GetStrValue(supplier, "Note");
            // If no currency has this ID, the combo is left with no selection.
            rows = data.databaseDataSet.Currencies.Select("ID = " + supplier.CurrencyID);
            if (rows.Length > 0)
                ComboBox_Currency.Text = "" + rows[0]["Name"];

            // Filling the boxes above raised TextChanged, so the flag is reset here to count only
            // the user's edits.
            changed = false;

            // int.MinValue in either field means no stored position, so the default centered
            // placement is kept.
            if (options.suppliers.window_top != int.MinValue && options.suppliers.window_left != int.MinValue)
            {
                Top = options.suppliers.window_top;
                Left = options.suppliers.window_left;
                Height = options.suppliers.window_height;
                Width = options.suppliers.window_width;
            }

            changed = false;
        }

        private void EditSupplierDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataRow[] rows;

            // Without edits the result is forced to Cancel, so the caller sees no save even after
            // Done is pressed.
            if (changed == true)
            {
                // We're exiting and we have changes
                if (DialogResult == DialogResult.Cancel && visit_website == false)
                {
                    // Answering Cancel here keeps the dialog open with the edits intact.
                    if (MessageBox.Show("You will lose your changes. Are you sure?", "Cancel Changes", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        // User did not choose to discard their changes
                        e.Cancel = true;
                        // Cleared so a later Cancel after declining the link prompt asks again.
                        visit_website = false;
                    }
                }
                else if (DialogResult == DialogResult.OK)
                {
                    // We've got changes we want to save

                    // We hase to lock to ensure the row we insert the config for doesn't somehow get deleted
                    lock (data.databaseDataSet)
                    {
                        try
                        {
                            // Save to dataset
                            supplier.Name = TextBox_Name.Text;
                            supplier.Website = TextBox_Website.Text;
                            supplier.Contact = TextBox_Contact.Text;
                            supplier.Email = TextBox_Email.Text;
                            supplier.Address = TextBox_Address.Text;
                            supplier.Phone = TextBox_Phone.Text;
                            supplier.MSN = TextBox_MSN.Text;
                            supplier.BankDetails = TextBox_BankAccount.Text;
                            supplier.Note = TextBox_Note.Text;
                            // Stays -1 when the list is empty or no currency name matches the
                            // combo text.
                            supplier.CurrencyID = -1;
                            if (ComboBox_Currency.Items.Count > 0)
                            {
                                // We have a combo box setting for Supplier
                                rows = data.databaseDataSet.Currencies.Select("Name = '" + ComboBox_Currency.Text.Replace("'", "''") + "'");
                                if (rows.Length > 0)
                                {
                                    supplier.CurrencyID = (int)rows[0]["ID"];
                                }
                            }

                            // Save changes to the table containing the sequence will be updated in database as well
                            if (Ddb.GetIntValue(supplier, "ID") < 0)
                            {
                                // A new row must be in the table before the table is saved, or it
                                // would not be written.
                                if (supplier.RowState == DataRowState.Detached)
                                    data.databaseDataSet.Suppliers.Rows.Add(supplier);
                                if (data.UpdateTable(data.databaseDataSet.Suppliers, options.general.current_user_id, true) == false)
                                {
                                    log.Error("#ESU.FMC.010", "Error updating the suppliers table.");
                                    // Keeps the dialog open; the return also skips storing the
                                    // window bounds below.
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            else
                            {
                                if (data.UpdateTable(data.databaseDataSet.Suppliers, options.general.current_user_id, true) == false)
                                {
                                    log.Error("#ESU.FMC.030", "Error updating the supplier table.");
                                    e.Cancel = true;
                                    return;
                                }
                            } 
                        }
                        catch (Exception ex)
                        {
                            log.Error("#ESU.FMC.050", "Error saving the supplier. Error: " + ex.ToString());
                            // No return here, so the window bounds are still stored although the
                            // close is cancelled.
                            e.Cancel = true;
                        }
                    }

                }
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }

            // Stored for every close that reaches here and reapplied by the next Load.
            options.suppliers.window_top = Top;
            options.suppliers.window_left = Left;
            options.suppliers.window_height = Height;
            options.suppliers.window_width = Width;
        }

        private void EditSupplierDialog_Resize(object sender, EventArgs e)
        {

        }

        private void TextChanged(object sender, EventArgs e)
        {
            changed = true;
        }

        private void ComboBox_Currency_SelectedIndexChanged(object sender, EventArgs e)
        {
            changed = true;
        }

        private void TextBox_Website_TextChanged(object sender, EventArgs e)
        {
            bool enabled = false;

            // Only text longer than six characters enables the link: "abc.de" (6) leaves it
            // disabled, "abc.com" (7) enables it.
            if (TextBox_Website.Text.Length > 6)
                enabled = true;

            LinkLabel_VisitWebsite.Enabled = enabled;

            // The website box uses this handler instead of the shared one, so it must set the flag
            // itself.
            changed = true;
        }

        private void LinkLabel_VisitWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string message;

            // Will signal that we only closed to go to the website
            visit_website = true;

            // The parent form must ignore changes
            DialogResult = DialogResult.Cancel;

            // Cancel is set first, so without edits or after answering No the close saves nothing,
            // and visit_website stops FormClosing from asking to discard.
            if (changed == true)
            {
                message = "The Edit Supplier window will now close. Do you want to save the changes?";
                // Yes switches the result to OK, so FormClosing saves the edits before the dialog
                // closes.
                if (MessageBox.Show(message, "Save Changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // User did not choose to discard their changes
                    DialogResult = DialogResult.OK; ;
                }
            }

            // The dialog does not open the website; it only closes with visit_website set for the
            // caller to read.
            Close();
        }

    }
}
