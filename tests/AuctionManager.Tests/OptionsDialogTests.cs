/*
 * Tests the options dialog as opened from the Tools menu: OK has to store profile, shared
 * configuration and database rows, Cancel has to store none of them, and the Admin user has to
 * survive a removal. Options runs the edit from a timer, since the menu call blocks while the
 * dialog is modal, and a second timer answers every other window that appears. Results are checked
 * by loading the profile file into a new form and by reading the database anew.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static AuctionManager.Tests.Ui;

namespace AuctionManager.Tests {
  public class OptionsDialogTests {
    /// <summary>
    /// Opens Tools › Options as a user does; once the dialog is up, edit runs on it and OK or Cancel
    /// closes it. Every message box shown (or wizard, its default ticked) is answered OK, its caption kept in
    /// messages.
    /// </summary>
    static void Options(Form1 form, Action<OptionsDialog> edit, string button, List<string> messages = null) {
      // Two timers: a timer doesn't tick again while its own handler waits on a message box.
      Timer answer = new Timer { Interval = 100 }, drive = new Timer { Interval = 100 };
      // On each tick, every visible form other than the main window and the options dialog is
      // closed with OK.
      answer.Tick += (s, e) => {
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is Form1 || f is OptionsDialog)).ToList()) {
          messages?.Add(f.Text);
          // Searches child controls at any depth, so a default box inside a wizard is ticked
          // wherever it sits.
          foreach (CheckBox box in f.Controls.Find("CheckBox_UseAsDefault", true)) box.Checked = true;
          f.DialogResult = DialogResult.OK;
        }
      };
      drive.Tick += (s, e) => {
        OptionsDialog dlg = Application.OpenForms.OfType<OptionsDialog>().FirstOrDefault();
        if (dlg == null) return;
        // Stopped before edit runs, so the edit and the click happen once even if they outlast a
        // tick.
        drive.Stop();
        edit(dlg);
        Get<Button>(dlg, button).PerformClick();
      };
      answer.Start();
      drive.Start();
      // Blocks until the options dialog closes, and only then are the timers disposed.
      Menu(form, "optionsToolStripMenuItem");
      answer.Dispose();
      drive.Dispose();
    }

    static void Page(OptionsDialog dlg, string text) {
      TreeView tree = Get<TreeView>(dlg, "TreeView_Menu");
      // Searches the top-level nodes and their direct children, each parent before its children,
      // and takes the first node with that text.
      tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>().Prepend(n)).First(n => n.Text == text);
    }

    /// <summary>One change of each kind: profile, shared configuration, a new user, a new sale source.</summary>
    static void EditAll(OptionsDialog dlg, string value, DateTime mail_time) {
      Get<TextBox>(dlg, "TextBox_ProfileName").Text = value;
      Get<DateTimePicker>(dlg, "DateTimePicker_AutoSaleEmailsTime").Value = mail_time;
      Get<TextBox>(dlg, "TextBox_CompanyPhone").Text = value;
      // Add makes a new user entry, and the username typed next names it.
      Get<Button>(dlg, "Button_UsersAdd").PerformClick();
      Get<TextBox>(dlg, "TextBox_UsersUsername").Text = value;
      // The sale source controls are on the Sales page, so that page is selected first.
      Page(dlg, "Sales");
      Get<Button>(dlg, "Button_SaleSourceAdd").PerformClick();
      Get<TextBox>(dlg, "TextBox_SaleSourceLabel").Text = value;
    }

    static Options LoadProfile(string file) {
      // The profile is loaded by a form that is never shown, and its options are read after the
      // form is disposed.
      using (Form1 fresh = new Form1(new string[0])) {
        Assert.True(fresh.load_profile(file));
        return fresh.options;
      }
    }

    [Fact]
    public void OkSavesEachKindOfSetting() {
      Form1 form = TestProgram.Start();
      DateTime mail_time = DateTime.Today.AddHours(17).AddMinutes(45);
      Options(form, dlg => {
        EditAll(dlg, "Saved by OK", mail_time);
        Page(dlg, "Shipping Methods");
        Get<Button>(dlg, "Button_AddShippingMethod").PerformClick();
        Page(dlg, "Visible Columns");
        CheckedListBox sales_columns = Get<CheckedListBox>(dlg, "CheckedListBox_SalesTable");
        // Only Date and Service Order stay ticked, so the saved mask has just their two bits.
        for (int i = 0; i < sales_columns.Items.Count; i++) sales_columns.SetItemChecked(i, (string)sales_columns.Items[i] == "Date" || (string)sales_columns.Items[i] == "Service Order");
      }, "Button_OK");

      Options profile = LoadProfile(form.options.general.profile_file);
      Assert.Equal("Saved by OK", profile.general.profile_name);
      Assert.Equal(mail_time.TimeOfDay, profile.automation.auto_sale_email_time.TimeOfDay);
      Assert.Equal(1 << SaleTableColumns.i_date | 1 << SaleTableColumns.i_service_order, profile.enabled_columns.sales);
      // A new Database reads the configuration, users, sale sources and shipping methods back from
      // the server.
      var data = new SqlDatabase.Database(form.options, form.log);
      Assert.Equal("Saved by OK", data.Configuration.CompanyPhone);
      Assert.Single(data.databaseDataSet.Users.Select("Username = 'Saved by OK'"));
      Assert.Single(data.databaseDataSet.SaleSource.Select("Label = 'Saved by OK'"));
      // A shipping method added as the default stays the default once it has its server ID.
      Assert.Single(data.databaseDataSet.ShippingMethods.Select("ID = " + data.Configuration.SaleDefaultShippingMethodID));
      form.Close();
      form.Dispose();
    }

    [Fact]
    public void CancelSavesNothing() {
      Form1 form = TestProgram.Start();
      string name = form.options.general.profile_name;
      var messages = new List<string>();
      Options(form, dlg => EditAll(dlg, "Cancelled", DateTime.Today.AddHours(3)), "Button_Cancel", messages);

      // Cancelling after changes asks once, in a box captioned Cancel Changes, and no other window
      // appears.
      Assert.Equal(new[] { "Cancel Changes" }, messages);
      // No pending changes are left in the users table after cancelling.
      Assert.Null(form.data.databaseDataSet.Users.GetChanges());
      string file = form.options.general.profile_file;
      form.Close();
      form.Dispose();
      // The profile file still holds the name it had before.
      Assert.Equal(name, LoadProfile(file).general.profile_name);
      // The disposed form's options and log are only used here to connect and read.
      var data = new SqlDatabase.Database(form.options, form.log);
      Assert.NotEqual("Cancelled", data.Configuration.CompanyPhone);
      Assert.Empty(data.databaseDataSet.Users.Select("Username = 'Cancelled'"));
      Assert.Empty(data.databaseDataSet.SaleSource.Select("Label = 'Cancelled'"));
    }

    [Fact]
    public void AdminUserCannotBeDeleted() {
      Form1 form = TestProgram.Start();
      var messages = new List<string>();
      bool enabled = true, listed = false;
      Options(form, dlg => {
        ListBox users = Get<ListBox>(dlg, "ListBox_Users");
        users.SelectedItem = "Admin";
        Button remove = Get<Button>(dlg, "Button_UsersRemove");
        enabled = remove.Enabled;
        // Enabled is forced on so the click reaches the handler's own check; the test expects a
        // Data Error box and the Admin user kept.
        remove.Enabled = true;
        remove.PerformClick();
        listed = users.Items.Contains("Admin");
      }, "Button_OK", messages);

      Assert.False(enabled);
      Assert.True(listed);
      Assert.Equal(new[] { "Data Error" }, messages);
      Assert.Single(new SqlDatabase.Database(form.options, form.log).databaseDataSet.Users.Select("Username = 'Admin'"));
      form.Close();
      form.Dispose();
    }
  }
}
