/*
 * Event handlers for the options dialog: the profile password, the walkthrough reset, the users
 * table, the email header and footer preview with link and macro insertion, shipping methods, and
 * the listing-update and colour settings. Most handlers set the shared changed flag, which marks
 * the options as modified. The editing flag is raised while code itself writes to controls, so
 * that handlers fired by those writes skip their work. The users list and the shipping methods
 * list both keep the previous selection, in current_users_id and shipping_method_index. When the
 * selection changes, they first write the edit boxes back to that row in data.databaseDataSet and
 * then load the newly selected row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Utilities;

namespace AuctionManager
{
	public partial class OptionsDialog : Form
	{
		/// <summary>
		/// One TextInputDialog serves both prompts. If a profile password exists, the current one
		/// must be entered first, and a wrong entry or a cancel ends the handler with nothing
		/// changed. The new value is stored exactly as typed, so accepting an empty box leaves the
		/// profile with no password.
		/// </summary>
		private void Button_ProfileChangePassword_Click(object sender, System.EventArgs e)
		{
			TextInputDialog dialog = null;
			dialog = new TextInputDialog();
			dialog.TextBox.UseSystemPasswordChar = true;
			// An empty stored password skips the check and goes straight to the new-password
			// prompt.
			if (options.general.profile_password.Length != 0)
			{
				dialog.Label.Text = "Enter current password:";
				dialog.Text = "Password for " + options.general.profile_name;
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					if (dialog.TextBox.Text != options.general.profile_password)
					{
						System.Windows.Forms.MessageBox.Show("That password is incorrect.", "Incorrect password");
						return;
					}
				}
				else
				{
					return;
				}
			}
			dialog.Label.Text = "Enter new password:";
			dialog.Text = "Password for " + options.general.profile_name;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				options.general.profile_password = dialog.TextBox.Text;
				System.Windows.Forms.MessageBox.Show("Your password has been changed.", "Password Changed");
				changed = true;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Your password has not been changed.", "Password Change Cancelled");
			}
			// The caption is worked out from the stored value, so it is also correct after a
			// cancel or a failed check.
			if (options.general.profile_password.Length != 0)
			{
				Button_ProfileChangePassword.Text = "Change Password";
			}
			else
			{
				Button_ProfileChangePassword.Text = "Set Password";
			}
		}

		private void Button_ResetWalkthrough_Click(object sender, System.EventArgs e)
		{
			// Puts the stored walkthrough position back to index 0.
			options.help.walkthrough_index = 0;
			changed = true;
		}

		/// <summary>
		/// The new row gets an ID from Ddb.GetUniqueTableID and placeholder values for its other
		/// columns. Selecting the appended list item fires ListBox_Users_SelectedIndexChanged. That
		/// handler first saves the edits of the previously selected user and then loads this row
		/// into the edit boxes.
		/// </summary>
		private void Button_UsersAdd_Click(object sender, System.EventArgs e)
		{
			DataRow user_row = null;
			user_row = data.databaseDataSet.Users.NewRow();
			user_row["ID"] = Ddb.GetUniqueTableID(data.databaseDataSet.Users, "ID");
			user_row["Username"] = "New User";
			user_row["Password"] = "";
			user_row["Title"] = "";
			user_row["Phone"] = "";
			user_row["LastLogin"] = DateTime.Now;
			user_row["Administrator"] = false;
			data.databaseDataSet.Users.Rows.Add(user_row);
			ListBox_Users.Items.Add(Ddb.GetStrValue(user_row, "Username"));
			// The list shows usernames, and the selection handler looks rows up by username. So
			// the list text and the Username column have to stay in step.
			ListBox_Users.SelectedIndex = ListBox_Users.Items.Count - 1;
		}

		private void Button_UsersRemove_Click(object sender, System.EventArgs e)
		{
			DataRow[] drow = null;
			// The row named "Admin" is protected. The check matches both the selected ID and that
			// username, so only that account is refused.
			drow = data.databaseDataSet.Users.Select("(ID = " + current_users_id + ") AND (Username = '" + "Admin" + "')");
			if (drow.Length != 0)
			{
				System.Windows.Forms.MessageBox.Show("The user '" + "Admin" + "' cannot be deleted.", "Data Error");
				return;
			}
			drow = data.databaseDataSet.Users.Select("ID = " + current_users_id + "");
			int i;
			string text;
			if (drow.Length == 1)
			{
				text = "" + drow[0]["Username"];
			}
			else
			{
				text = "";
			}
			// The row must exist and its username must appear in the list. Without both, an error
			// is shown and nothing is deleted.
			i = ListBox_Users.Items.IndexOf(text);
			if (drow.Length == 1 && i >= 0)
			{
				if (System.Windows.Forms.MessageBox.Show("This will remove the user '" + drow[0]["Username"] + "' and cannot be undone. Are you sure you want to continue?", "Remove User Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// DataRow.Delete only marks a row that came from the database for deletion. A
					// row added since loading is dropped from the table.
					drow[0].Delete();
					// Raising editing makes the selection handler skip its save phase during the
					// removal and reselection. The removed row is therefore never written back.
					editing = true;
					ListBox_Users.Items.RemoveAt(i);
					// When the last item was removed, the new last item is selected. Example:
					// three users, remove index 2; 2 >= Count 2, so index 1 is selected. If the
					// list is now empty, Count - 1 is -1, which clears the selection.
					if (i >= ListBox_Users.Items.Count)
					{
						ListBox_Users.SelectedIndex = ListBox_Users.Items.Count - 1;
					}
					editing = false;
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("No data could be found for the selected user.", "Data Error");
			}
		}

		/// <summary>
		/// Works on the row of the selected user. If that row has a password, the same dialog first
		/// checks it. The second prompt then takes the new password.
		/// </summary>
		private void Button_UsersChangePassword_Click(object sender, System.EventArgs e)
		{
			TextInputDialog dialog;
			DataRow[] drow = null;
			dialog = null;
			drow = data.databaseDataSet.Users.Select("ID = " + current_users_id);
			if (drow.Length != 0)
			{
				dialog = new TextInputDialog();
				dialog.TextBox.UseSystemPasswordChar = true;
				if (Ddb.GetStrValue(drow[0], "Password").Length != 0)
				{
					dialog.Text = "Enter the current password for " + drow[0]["Username"];
					dialog.Label.Text = "Password:";
					dialog.TopMost = true;
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						if (dialog.TextBox.Text != "" + drow[0]["Password"])
						{
							System.Windows.Forms.MessageBox.Show("The password is incorrect!", "Password Error");
							return;
						}
					}
					else
					{
						return;
					}
				}
				dialog.Text = "Enter the new password for " + drow[0]["Username"];
				// Clears the box so that the current password typed in the first prompt does not
				// reappear in the new-password prompt.
				dialog.TextBox.Text = "";
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					bool ok;
					ok = true;
					// An empty entry removes the password, but only after a Yes confirmation.
					if (dialog.TextBox.Text.Length == 0)
					{
						int answer;
						if (System.Windows.Forms.MessageBox.Show("This will remove the password for user '" + drow[0]["Username"] + "'. Are you sure you want to continue?", "Remove Password Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							answer = 1;
						}
						else
						{
							answer = 0;
						}
						ok = answer != 0;
					}
					else
					{
						// A non-empty password shorter than 6 characters is rejected and not
						// re-prompted. Example: "abc" has length 3, so ok becomes false and the
						// row keeps its old password.
						if (dialog.TextBox.Text.Length < 6)
						{
							System.Windows.Forms.MessageBox.Show("Your password must be at least 6 characters. Please enter a new password.", "Password Error");
							ok = false;
						}
					}
					if (ok)
					{
						drow[0]["Password"] = dialog.TextBox.Text;
					}
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("No data could be found for the selected user.", "Data Error");
			}
		}

		/// <summary>
		/// Runs in two phases. The save phase writes the edit boxes into the row of the previously
		/// selected user (current_users_id) after three checks. Any failed check puts the list back
		/// on that user by its stored username and returns before the new selection is loaded. The
		/// load phase disables every edit control, then refills and re-enables them for the newly
		/// selected user.
		/// </summary>
		private void ListBox_Users_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataRow[] drow = null;
			DataRow[] selected_rows = null;
			int i;
			DataRow[] same_name_rows = null;
			if (!editing && current_users_id >= 0)
			{
				drow = data.databaseDataSet.Users.Select("ID = " + current_users_id);
				if (drow.Length != 0)
				{
					// Single quotes are doubled so that a name such as O'Neil stays a valid string
					// literal inside the DataTable.Select filter.
					same_name_rows = data.databaseDataSet.Users.Select("(ID <> " + current_users_id + ") AND (Username = '" + TextBox_UsersUsername.Text.Replace("'", "''") + "')");
					if (same_name_rows.Length != 0)
					{
						System.Windows.Forms.MessageBox.Show("The username '" + TextBox_UsersUsername.Text + "' is already in use. Please change the username.", "Data Error");
						editing = true;
						// Setting ListBox.Text selects the item with that text. The nested event
						// skips the save phase because editing is raised, but it still runs the
						// load phase. That puts the user's stored values back into the boxes.
						ListBox_Users.Text = "" + drow[0]["Username"];
						editing = false;
						return;
					}
					if (TextBox_UsersUsername.Text.Length < 3)
					{
						System.Windows.Forms.MessageBox.Show("The username must be at least 3 characters long. Please change the username.", "Data Error");
						editing = true;
						ListBox_Users.Text = "" + drow[0]["Username"];
						editing = false;
						return;
					}
					// A last name without a first name is refused. Example: LastName "Smith" with
					// an empty FirstName shows the error, and nothing is saved.
					if (TextBox_UsersLastName.Text.Length > 0 && TextBox_UsersFirstName.Text.Length == 0)
					{
						System.Windows.Forms.MessageBox.Show("You have entered a last name, so you must also enter a first name!", "Data Error");
						editing = true;
						ListBox_Users.Text = "" + drow[0]["Username"];
						editing = false;
						return;
					}
					// The index is looked up with the old username, before any rename, so that the
					// matching list item can then be replaced with the new name.
					i = ListBox_Users.Items.IndexOf("" + drow[0]["Username"]);
					// The "Admin" row keeps its username and is always an administrator, whatever
					// the check box shows.
					if (Ddb.GetStrValue(drow[0], "Username") != "Admin")
					{
						drow[0]["Username"] = TextBox_UsersUsername.Text;
					}
					drow[0]["FirstName"] = TextBox_UsersFirstName.Text;
					drow[0]["LastName"] = TextBox_UsersLastName.Text;
					drow[0]["Title"] = TextBox_UsersTitle.Text;
					drow[0]["Phone"] = TextBox_UsersPhone.Text;
					if (Ddb.GetStrValue(drow[0], "Username").Equals("Admin"))
					{
						drow[0]["Administrator"] = true;
					}
					else
					{
						drow[0]["Administrator"] = CheckBox_UserAdminEnabled.Checked;
					}
					// Replacing the list item can raise selection events, and editing keeps them
					// from starting another save.
					editing = true;
					if (i >= 0)
					{
						ListBox_Users.Items[i] = TextBox_UsersUsername.Text;
					}
					editing = false;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Changes made for the selected user could not be saved.", "Data Error");
				}
			}
			TextBox_UsersUsername.Enabled = false;
			TextBox_UsersFirstName.Enabled = false;
			TextBox_UsersLastName.Enabled = false;
			TextBox_UsersTitle.Enabled = false;
			TextBox_UsersPhone.Enabled = false;
			Button_UsersChangePassword.Enabled = false;
			Button_UsersRemove.Enabled = false;
			CheckBox_UserAdminEnabled.Enabled = false;
			if (ListBox_Users.SelectedIndex >= 0)
			{
				// The row is found by username, and the first match wins. The load phase therefore
				// relies on usernames being unique, which the save phase checks.
				selected_rows = data.databaseDataSet.Users.Select("Username = '" + ListBox_Users.Text.Replace("'", "''") + "'");
				if (selected_rows.Length != 0)
				{
					current_users_id = (int)selected_rows[0]["ID"];
					editing = true;
					TextBox_UsersUsername.Text = "" + selected_rows[0]["Username"];
					TextBox_UsersFirstName.Text = "" + selected_rows[0]["FirstName"];
					TextBox_UsersLastName.Text = "" + selected_rows[0]["LastName"];
					TextBox_UsersTitle.Text = "" + selected_rows[0]["Title"];
					TextBox_UsersPhone.Text = "" + selected_rows[0]["Phone"];
					CheckBox_UserAdminEnabled.Checked = Ddb.GetBoolValue(selected_rows[0], "Administrator");
					editing = false;
					// Only administrators may rename, remove or grant administrator rights, and
					// never for the "Admin" row.
					if (Ddb.GetStrValue(selected_rows[0], "Username") != "Admin" && isAdministrator)
					{
						TextBox_UsersUsername.Enabled = true;
						Button_UsersRemove.Enabled = true;
						CheckBox_UserAdminEnabled.Enabled = true;
					}
					// Personal fields and the password can be edited by the signed-in user on
					// their own row, or by any administrator on any row.
					if (Ddb.GetIntValue(selected_rows[0], "ID") == options.general.current_user_id || isAdministrator)
					{
						Button_UsersChangePassword.Enabled = true;
						TextBox_UsersFirstName.Enabled = true;
						TextBox_UsersLastName.Enabled = true;
						TextBox_UsersTitle.Enabled = true;
						TextBox_UsersPhone.Enabled = true;
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("No data could be found for the selected user.", "Data Error");
				}
			}
		}

		/// <summary>
		/// Rebuilds the HTML preview from both the start and end text boxes, so the result is the
		/// same whichever one changed. The email body placeholder goes between the two parts.
		/// </summary>
		private void EmailStart_TextChanged(object sender, System.EventArgs e)
		{
			string html;
			string text = null;
			html = null;
			this.webBrowser_EmailStart.DocumentText = "";
			System.Threading.Thread.Sleep(15);
			// Line breaks become <br>. Each pair of spaces becomes two &nbsp; so the spacing
			// survives HTML rendering. Example: "Hi\r\n   x" becomes "Hi<br>&nbsp;&nbsp; x",
			// because the pairs are replaced left to right and the odd third space stays a plain
			// space.
			text = TextBox_EmailStart.Text.Replace("\r\n", "<br>").Replace("  ", "&nbsp;&nbsp;");
			// Macros are expanded after the HTML conversion, with the first two arguments of
			// TranslateMacros passed as null.
			html = Module1.TranslateMacros(null, null, data, this.options, text);
			html = html + "[Email Body Will Insert Here]";
			text = TextBox_EmailEnd.Text.Replace("\r\n", "<br>").Replace("  ", "&nbsp;&nbsp;");
			html = html + Module1.TranslateMacros(null, null, data, this.options, text);
			this.webBrowser_EmailStart.DocumentText = html;
			// Text set by code while editing is raised still refreshes the preview, but it does
			// not mark the options as changed.
			if (editing)
			{
			}
			else
			{
				changed = true;
			}
		}

		/// <summary>
		/// Wraps the selection in whichever email text box has focus in an anchor tag. The
		/// selection becomes both the href and the link text.
		/// </summary>
		private void htmlTextCreateLink_Clicked(object sender, System.EventArgs e)
		{
			string text;
			string start_text = null;
			text = null;
			if (TextBox_EmailStart.Focused)
			{
				start_text = TextBox_EmailStart.SelectedText;
				if (start_text.Length >= 7 && start_text.Substring(0, 7) != "http://" && !start_text.StartsWith("https://", StringComparison.Ordinal))
				{
					start_text = "http://" + start_text;
				}
				// The link text reads SelectedText again, so it keeps the unprefixed selection.
				TextBox_EmailStart.SelectedText = "<a href=\"" + start_text + "\">" + TextBox_EmailStart.SelectedText + "</a>";
			}
			else if (TextBox_EmailEnd.Focused)
			{
				text = TextBox_EmailEnd.SelectedText;
				if (text.Length >= 7 && text.Substring(0, 7) != "http://" && !text.StartsWith("https://", StringComparison.Ordinal))
				{
					text = "http://" + text;
				}
				TextBox_EmailEnd.SelectedText = "<a href=\"" + text + "\">" + TextBox_EmailEnd.SelectedText + "</a>";
			}
		}

		/// <summary>
		/// Replaces the selection, or inserts at the caret, in whichever of the three template
		/// boxes has focus, using the clicked menu item's caption. If no box has focus, nothing
		/// happens. The sender must be a ToolStripMenuItem, or the cast throws.
		/// </summary>
		private void AddMacro_Clicked(object sender, System.EventArgs e)
		{
			if (TextBox_EmailStart.Focused)
			{
				TextBox_EmailStart.SelectedText = ((ToolStripMenuItem)sender).Text;
			}
			else if (TextBox_EmailEnd.Focused)
			{
				TextBox_EmailEnd.SelectedText = ((ToolStripMenuItem)sender).Text;
			}
			else if (TextBox_MYOBCommentFormat.Focused)
			{
				TextBox_MYOBCommentFormat.SelectedText = ((ToolStripMenuItem)sender).Text;
			}
		}

		/// <summary>
		/// Does the same as AddMacro_Clicked: the menu item's caption goes into the focused
		/// template box.
		/// </summary>
		private void InsertValue_Clicked(object sender, System.EventArgs e)
		{
			if (TextBox_EmailStart.Focused)
			{
				TextBox_EmailStart.SelectedText = ((ToolStripMenuItem)sender).Text;
			}
			else if (TextBox_EmailEnd.Focused)
			{
				TextBox_EmailEnd.SelectedText = ((ToolStripMenuItem)sender).Text;
			}
			else if (TextBox_MYOBCommentFormat.Focused)
			{
				TextBox_MYOBCommentFormat.SelectedText = ((ToolStripMenuItem)sender).Text;
			}
		}

		private void CheckBox_EnableAutomatedSaleEmails_CheckedChanged(object sender, System.EventArgs e)
		{
			// The send time can only be edited while automated sale emails are enabled.
			DateTimePicker_AutoSaleEmailsTime.Enabled = CheckBox_EnableAutomatedSaleEmails.Checked;
			changed = true;
		}

		/// <summary>
		/// The wizard fills a detached row made by NewRow, and that row joins the table only when
		/// the wizard returns OK.
		/// </summary>
		private void Button_AddShippingMethod_Click(object sender, System.EventArgs e)
		{
			ShippingMethodWizard wizard = null;
			wizard = new ShippingMethodWizard();
			wizard.resources = this.resources;
			wizard.email_templates = data.databaseDataSet.EmailTemplates;
			wizard.shipping_method = data.databaseDataSet.ShippingMethods.NewRow();
			if (wizard.ShowDialog() == DialogResult.OK)
			{
				changed = true;
				data.databaseDataSet.ShippingMethods.Rows.Add(wizard.shipping_method);
				if (wizard.use_as_default)
				{
					// Rows.Add appends, so the last row in Rows is the one just added, and its ID
					// becomes the default.
					sales_default_shipping_method = (int)data.databaseDataSet.ShippingMethods.Rows[data.databaseDataSet.ShippingMethods.Rows.Count - 1]["ID"];
					// The radio button is cleared before the list reloads. Otherwise the selection
					// handler's save phase would see it checked and make the previously selected
					// method the default. After that, the load phase checks the radio button again
					// for the new method.
					RadioButton_ShippingMethodDefault.Checked = false;
				}
				load_shipping_method_list();
				if (ListBox_ShippingMethods.Items.Count != 0)
				{
					ListBox_ShippingMethods.SelectedIndex = ListBox_ShippingMethods.Items.Count - 1;
					// Focus moves to the label and all of its text is selected, ready for renaming
					// the new method.
					TextBox_ShippingMethodLabel.Focus();
					TextBox_ShippingMethodLabel.SelectionStart = 0;
					TextBox_ShippingMethodLabel.SelectionLength = TextBox_ShippingMethodLabel.Text.Length;
				}
			}
		}

		/// <summary>
		/// Deletes the selected method, reloads the list and reselects a nearby item. Raising
		/// editing keeps the reload and reselection from running the selection handler.
		/// </summary>
		private void Button_DeleteShippingMethod_Click(object sender, System.EventArgs e)
		{
			DataRow[] result = null;
			changed = true;
			editing = true;
			if (shipping_method_index >= 0)
			{
				result = data.databaseDataSet.ShippingMethods.Select("ID = '" + shipping_method_ids[shipping_method_index] + "'");
				if (result.Length != 0)
				{
					result[0].Delete();
				}
			}
			changed = true;
			load_shipping_method_list();
			editing = true;
			// Example: three methods, delete index 2. The list now has 2 items, and 2 >= 2, so
			// index 1 is selected. Deleting index 0 instead selects index 0, which is the item
			// that was second.
			if (shipping_method_index >= ListBox_ShippingMethods.Items.Count)
			{
				ListBox_ShippingMethods.SelectedIndex = ListBox_ShippingMethods.Items.Count - 1;
			}
			else if (ListBox_ShippingMethods.Items.Count != 0)
			{
				ListBox_ShippingMethods.SelectedIndex = shipping_method_index;
			}
			editing = false;
			// Setting the index to -1 before calling the handler directly makes its save phase
			// skip. Nothing is then written into the deleted row or into the row that moved into
			// its slot. Only the load phase runs for the new selection.
			shipping_method_index = -1;
			ListBox_ShippingMethods_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Copies the label into the selected list item as the user types. Raising editing keeps
		/// the selection handler from saving while the item is replaced.
		/// </summary>
		private void TextBox_ShippingMethodLabel_TextChanged(object sender, System.EventArgs e)
		{
			if (editing)
			{
			}
			else
			{
				changed = true;
				editing = true;
				// The caret position is saved and restored around the replacement, together with
				// focus, so typing carries on where it was.
				int i = TextBox_ShippingMethodLabel.SelectionStart;
				ListBox_ShippingMethods.Items[ListBox_ShippingMethods.SelectedIndex] = TextBox_ShippingMethodLabel.Text;
				TextBox_ShippingMethodLabel.Focus();
				TextBox_ShippingMethodLabel.SelectionStart = i;
				TextBox_ShippingMethodLabel.SelectionLength = 0;
				editing = false;
			}
		}

		/// <summary>
		/// Save-then-load for shipping methods. shipping_method_index is the previous selection,
		/// shipping_method_ids maps list positions to row IDs, and email_template_ids maps combo
		/// positions to template IDs. Nothing happens until the database is loaded.
		/// </summary>
		private void ListBox_ShippingMethods_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataRow[] result = null;
			DataRow[] selected_rows = null;
			if (editing)
			{
			}
			else
			{
				if (!options.general.database_loaded)
				{
					return;
				}
				// The upper bound check guards against a list that has shrunk since the index was
				// stored.
				if (shipping_method_index >= 0 && shipping_method_index < ListBox_ShippingMethods.Items.Count)
				{
					result = data.databaseDataSet.ShippingMethods.Select("ID = '" + shipping_method_ids[shipping_method_index] + "'");
					if (result.Length != 0)
					{
						result[0]["Label"] = TextBox_ShippingMethodLabel.Text;
						// A combo position at or past the end of email_template_ids is stored as
						// -1.
						if (ComboBox_ShippingMethodEmailTemplate.SelectedIndex < email_template_ids.Length)
						{
							result[0]["EmailTemplateID"] = email_template_ids[ComboBox_ShippingMethodEmailTemplate.SelectedIndex];
						}
						else
						{
							result[0]["EmailTemplateID"] = -1;
						}
						result[0]["TrackingURL"] = TextBox_ShippingMethodTrackingURL.Text;
						result[0]["TrackingPrefix"] = TextBox_ShippingMethodTrackingPrefix.Text;
						result[0]["WebshopSearchText"] = TextBox_ShippingMethodWebshopSearchText.Text;
						result[0]["MYOBShipViaField"] = TextBox_ShippingMethodMYOBField.Text;
						result[0]["DeliveredSearchTerm"] = TextBox_ShippingMethodDeliveredTerm.Text;
						// A checked radio button makes this method the default. An unchecked one
						// clears the default only if this method was the default, so other methods
						// are left alone.
						if (RadioButton_ShippingMethodDefault.Checked)
						{
							sales_default_shipping_method = shipping_method_ids[shipping_method_index];
						}
						else if (sales_default_shipping_method == shipping_method_ids[shipping_method_index])
						{
							sales_default_shipping_method = -1;
						}
					}
				}
				// With no selection, every field is disabled and blanked, the combo goes back to
				// position 0, and the default method is reset to -1.
				shipping_method_index = ListBox_ShippingMethods.SelectedIndex;
				if (shipping_method_index < 0)
				{
					ComboBox_ShippingMethodEmailTemplate.Enabled = false;
					TextBox_ShippingMethodLabel.Enabled = false;
					ComboBox_ShippingMethodEmailTemplate.Enabled = false;
					TextBox_ShippingMethodTrackingURL.Enabled = false;
					TextBox_ShippingMethodTrackingPrefix.Enabled = false;
					TextBox_ShippingMethodDeliveredTerm.Enabled = false;
					TextBox_ShippingMethodWebshopSearchText.Enabled = false;
					TextBox_ShippingMethodMYOBField.Enabled = false;
					RadioButton_ShippingMethodDefault.Enabled = false;
					editing = true;
					TextBox_ShippingMethodLabel.Text = "";
					ComboBox_ShippingMethodEmailTemplate.SelectedIndex = 0;
					TextBox_ShippingMethodTrackingURL.Text = "";
					TextBox_ShippingMethodDeliveredTerm.Text = "";
					TextBox_ShippingMethodWebshopSearchText.Text = "";
					TextBox_ShippingMethodMYOBField.Text = "";
					RadioButton_ShippingMethodDefault.Checked = false;
					sales_default_shipping_method = -1;
				}
				else
				{
					editing = true;
					selected_rows = data.databaseDataSet.ShippingMethods.Select("ID = '" + shipping_method_ids[shipping_method_index] + "'");
					if (selected_rows.Length != 0)
					{
						ComboBox_ShippingMethodEmailTemplate.Enabled = true;
						TextBox_ShippingMethodLabel.Enabled = true;
						ComboBox_ShippingMethodEmailTemplate.Enabled = true;
						TextBox_ShippingMethodTrackingPrefix.Enabled = true;
						TextBox_ShippingMethodTrackingURL.Enabled = true;
						TextBox_ShippingMethodDeliveredTerm.Enabled = true;
						// The webshop search text can only be edited while the web shop is
						// enabled.
						if (CheckBox_WebShopEnable.Checked)
						{
							TextBox_ShippingMethodWebshopSearchText.Enabled = true;
						}
						TextBox_ShippingMethodMYOBField.Enabled = true;
						RadioButton_ShippingMethodDefault.Enabled = true;
						TextBox_ShippingMethodLabel.Text = (string)Ddb.GetValue(selected_rows[0], "Label", data.databaseDataSet.ShippingMethods);
						// Array.IndexOf returns -1 when the stored template ID is not in
						// email_template_ids, and that leaves the combo with no selection.
						ComboBox_ShippingMethodEmailTemplate.SelectedIndex = Array.IndexOf<int>(email_template_ids, (int)selected_rows[0]["EmailTemplateID"]);
						TextBox_ShippingMethodTrackingURL.Text = (string)Ddb.GetValue(selected_rows[0], "TrackingURL", data.databaseDataSet.ShippingMethods);
						TextBox_ShippingMethodDeliveredTerm.Text = (string)Ddb.GetValue(selected_rows[0], "DeliveredSearchTerm", data.databaseDataSet.ShippingMethods);
						TextBox_ShippingMethodTrackingPrefix.Text = (string)Ddb.GetValue(selected_rows[0], "TrackingPrefix", data.databaseDataSet.ShippingMethods);
						TextBox_ShippingMethodWebshopSearchText.Text = (string)Ddb.GetValue(selected_rows[0], "WebshopSearchText", data.databaseDataSet.ShippingMethods);
						TextBox_ShippingMethodMYOBField.Text = (string)Ddb.GetValue(selected_rows[0], "MYOBShipViaField", data.databaseDataSet.ShippingMethods);
						RadioButton_ShippingMethodDefault.Checked = (sales_default_shipping_method == shipping_method_ids[shipping_method_index]);
					}
					editing = false;
				}
			}
		}

		private void LinkLabel_EditDeliveredSearchTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Moves the options tree to the shipping methods page, where the delivered search
			// terms are edited.
			select_tree_node(Node.ShippingMethodsNode);
		}

		private void ComboBox_AutoPlaceFeedback_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			changed = true;
		}

		private void CheckBox_TMListingsUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			TextBox_TMListingsInterval.Enabled = CheckBox_TMListingsUpdate.Checked;
			changed = true;
		}

		private void CheckBox_TMCategoriesUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			TextBox_TMCategoriesInterval.Enabled = CheckBox_TMCategoriesUpdate.Checked;
			changed = true;
		}

		private void TextBox_TrademeWarnBalance_Leave(object sender, System.EventArgs e)
		{
			// Parses the typed amount into a decimal and formats it back, so the box always holds
			// the form produced by Decimal2DollarString.
			TextBox_TrademeWarnBalance.Text = Utilities.Strings.Decimal2DollarString(Utilities.Strings.DollarString2Decimal(TextBox_TrademeWarnBalance.Text));
		}

		/// <summary>
		/// Each colour setting has three handlers. The check box enables its pick and default
		/// buttons. The pick button edits the text box's BackColor, which holds the chosen colour.
		/// The default button copies the matching field of a new TrademeOptions instance.
		/// </summary>
		private void CheckBox_TrademeColourCurrentClosing_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBox_TrademeColourCurrentClosing.Checked)
			{
				Button_TrademeColourCurrentClosing.Enabled = true;
				Button_TrademeColourCurrentClosingDefault.Enabled = true;
			}
			else
			{
				Button_TrademeColourCurrentClosing.Enabled = false;
				Button_TrademeColourCurrentClosingDefault.Enabled = false;
			}
			changed = true;
		}

		private void Button_TrademeColourCurrentClosing_Click(object sender, System.EventArgs e)
		{
			var text_box = TextBox_TrademeColourCurrentClosing;
			// The dialog opens with the current colour, so a cancel leaves the colour unchanged,
			// although changed is still set.
			this.colorDialog.Color = text_box.BackColor;
			if (this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				text_box.BackColor = this.colorDialog.Color;
			}
			changed = true;
		}

		private void Button_TrademeColourCurrentClosingDefault_Click(object sender, System.EventArgs e)
		{
			TrademeOptions defaults;
			defaults = new TrademeOptions();
			// A new TrademeOptions instance supplies the default colour, so the field's initial
			// value decides what default means here.
			TextBox_TrademeColourCurrentClosing.BackColor = defaults.colour_currentclosing;
			changed = true;
		}

		/// <summary>
		/// The current-bids colour follows the same three-handler pattern as the current-closing
		/// colour.
		/// </summary>
		private void CheckBox_TrademeColourCurrentBids_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBox_TrademeColourCurrentBids.Checked)
			{
				Button_TrademeColourCurrentBids.Enabled = true;
				Button_TrademeColourCurrentBidsDefault.Enabled = true;
			}
			else
			{
				Button_TrademeColourCurrentBids.Enabled = false;
				Button_TrademeColourCurrentBidsDefault.Enabled = false;
			}
			changed = true;
		}

		private void Button_TrademeColourCurrentBids_Click(object sender, System.EventArgs e)
		{
			var text_box = TextBox_TrademeColourCurrentBids;
			this.colorDialog.Color = text_box.BackColor;
			if (this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				text_box.BackColor = this.colorDialog.Color;
			}
			changed = true;
		}

		private void Button_TrademeColourCurrentBidsDefault_Click(object sender, System.EventArgs e)
		{
			TrademeOptions defaults;
			defaults = new TrademeOptions();
			TextBox_TrademeColourCurrentBids.BackColor = defaults.colour_currentbid;
			changed = true;
		}

		/// <summary>
		/// The current-questions colour follows the same pattern, and its check box enables both of
		/// its buttons.
		/// </summary>
		private void CheckBox_TrademeColourCurrentQuestions_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBox_TrademeColourCurrentQuestions.Checked)
			{
				Button_TrademeColourCurrentQuestions.Enabled = true;
				Button_TrademeColourCurrentQuestionsDefault.Enabled = true;
			}
			else
			{
				Button_TrademeColourCurrentQuestions.Enabled = false;
				Button_TrademeColourCurrentQuestionsDefault.Enabled = false;
			}
			changed = true;
		}

		private void Button_TrademeColourCurrentQuestions_Click(object sender, System.EventArgs e)
		{
			var text_box = TextBox_TrademeColourCurrentQuestions;
			this.colorDialog.Color = text_box.BackColor;
			if (this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				text_box.BackColor = this.colorDialog.Color;
			}
			changed = true;
		}

		private void Button_TrademeColourCurrentQuestionsDefault_Click(object sender, System.EventArgs e)
		{
			TrademeOptions defaults;
			defaults = new TrademeOptions();
			TextBox_TrademeColourCurrentQuestions.BackColor = defaults.colour_currentquestions;
			changed = true;
		}

		/// <summary>
		/// The sold-address colour follows the same pattern. Its picker seeds from
		/// TextBox_TrademeColourSoldAddress.
		/// </summary>
		private void CheckBox_TrademeColourSoldAddress_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBox_TrademeColourSoldAddress.Checked)
			{
				Button_TrademeColourSoldAddress.Enabled = true;
				Button_TrademeColourSoldAddressDefault.Enabled = true;
			}
			else
			{
				Button_TrademeColourSoldAddress.Enabled = false;
				Button_TrademeColourSoldAddressDefault.Enabled = false;
			}
			changed = true;
		}

		private void Button_TrademeColourSoldAddress_Click(object sender, System.EventArgs e)
		{
			var text_box = TextBox_TrademeColourSoldAddress;
			this.colorDialog.Color = text_box.BackColor;
			if (this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				text_box.BackColor = this.colorDialog.Color;
			}
			changed = true;
		}

		private void Button_TrademeColourSoldAddressDefault_Click(object sender, System.EventArgs e)
		{
			TrademeOptions defaults;
			defaults = new TrademeOptions();
			TextBox_TrademeColourSoldAddress.BackColor = defaults.colour_soldaddress;
			changed = true;
		}

		/// <summary>
		/// The sold-feedback colour follows the same pattern. Its default comes from
		/// colour_soldfeedback.
		/// </summary>
		private void CheckBox_TrademeColourSoldFeedback_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBox_TrademeColourSoldFeedback.Checked)
			{
				Button_TrademeColourSoldFeedback.Enabled = true;
				Button_TrademeColourSoldFeedbackDefault.Enabled = true;
			}
			else
			{
				Button_TrademeColourSoldFeedback.Enabled = false;
				Button_TrademeColourSoldFeedbackDefault.Enabled = false;
			}
			changed = true;
		}

		private void Button_TrademeColourSoldFeedback_Click(object sender, System.EventArgs e)
		{
			var text_box = TextBox_TrademeColourSoldFeedback;
			this.colorDialog.Color = text_box.BackColor;
			if (this.colorDialog.ShowDialog() == DialogResult.OK)
			{
				text_box.BackColor = this.colorDialog.Color;
			}
			changed = true;
		}

		private void Button_TrademeColourSoldFeedbackDefault_Click(object sender, System.EventArgs e)
		{
			TrademeOptions defaults;
			defaults = new TrademeOptions();
			TextBox_TrademeColourSoldFeedback.BackColor = defaults.colour_soldfeedback;
			changed = true;
		}

		/// <summary>
		/// Enables or disables the unsold-expired colour's pick and default buttons, and marks the
		/// options as changed in both cases.
		/// </summary>
		private void CheckBox_TrademeColourUnsoldExpired_CheckedChanged(object sender, System.EventArgs e)
		{
			if (CheckBox_TrademeColourUnsoldExpired.Checked)
			{
				Button_TrademeColourUnsoldExpired.Enabled = true;
				Button_TrademeColourUnsoldExpiredDefault.Enabled = true;
			}
			else
			{
				Button_TrademeColourUnsoldExpired.Enabled = false;
				Button_TrademeColourUnsoldExpiredDefault.Enabled = false;
			}
			changed = true;
		}
	}
}
