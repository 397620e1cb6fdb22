/*
 * Tests the main window from start to finish: the profile surviving exit and restart, recovery
 * from an unreachable server through the database settings, login as the profile's user, sales
 * export and crash reporting. Answering runs a step that opens modal dialogs, and a timer passes
 * each newly visible dialog to a callback that fills it in and closes it, since the step itself
 * blocks until they close. Most tests start the window through TestProgram.Start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AuctionManager.Tests.Ui;

namespace AuctionManager.Tests {
  public class MainWindowTests {
    /// <summary>Runs action while a timer hands each dialog opened over the main window to answer, once.</summary>
    static void Answering(Action action, Action<Form> answer) {
      // HashSet.Add returns false for a form already answered, so each dialog is handed over once,
      // even while it is still closing.
      var answered = new HashSet<Form>();
      // A Windows Forms timer ticks on the UI thread, which keeps pumping messages while a modal
      // dialog opened by action is up, so answers run while action is blocked.
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) => {
        // ToList takes a snapshot, since answering a form can close it and change OpenForms.
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1 || f is SplashScreen) && f.Visible && answered.Add(f)).ToList()) answer(f);
      };
      timer.Start();
      action();
      timer.Dispose();
    }

    [Fact]
    public void ExitSavesTheProfileAndTheNextStartLoadsIt() {
      Form1 form = TestProgram.Start();
      DateTime date = new DateTime(2023, 4, 5, 6, 7, 8);
      form.options.general.profile_name = "Round trip";
      form.options.general.inactivity_timeout = 42;
      form.options.general.test_mode = true;
      form.options.general.tax_rate = 12.5F;
      form.options.import_export.sale_date_from = date;
      form.options.sales.colour_pending = Color.FromArgb(18, 52, 86);
      // Exiting saves the profile; a new form built without arguments then has to load it.
      Menu(form, "exitToolStripMenuItem");
      form.Dispose();

      form = new Form1(new string[0]);
      form.Show();
      // Processes the messages waiting for the shown form before its options are read.
      Application.DoEvents();
      Assert.Equal("Round trip", form.options.general.profile_name);
      Assert.Equal(42, form.options.general.inactivity_timeout);
      Assert.True(form.options.general.test_mode);
      Assert.Equal(12.5F, form.options.general.tax_rate);
      Assert.Equal(date, form.options.import_export.sale_date_from);
      // Compared by ARGB value, because Color equality also looks at whether a colour is named.
      Assert.Equal(Color.FromArgb(18, 52, 86).ToArgb(), form.options.sales.colour_pending.ToArgb());
      form.Close();
      form.Dispose();
    }

    [Fact]
    public void UnreachableServerOpensTheDatabaseSettingsAndConnectsWithTheNewOnes() {
      Form1 form = null;
      var seen = new List<string>();
      // Port 1 makes the first connection fail.
      Answering(() => form = TestProgram.Start("sql_server_port=1"), f => {
        seen.Add(f.Text);
        if (f is OptionsDialog dlg) {
          seen.Add("database settings editable: " + Get<GroupBox>(dlg, "GroupBox_SqlDatabase").Enabled);
          // The test expects OK with this port to connect.
          Get<TextBox>(dlg, "TextBox_SqlServerPort").Text = "49172";
          Get<Button>(dlg, "Button_OK").PerformClick();
        } else f.DialogResult = DialogResult.OK;
      });
      // The error box has to come before the settings dialog.
      Assert.Equal("Database Error", seen[0]);
      Assert.Contains("database settings editable: True", seen);
      Assert.True(form.options.general.database_loaded);
      Assert.Single(form.data.databaseDataSet.Users.Select("ID = " + form.options.general.current_user_id + " AND Username = 'Admin'"));
      form.Close();
      form.Dispose();
    }

    static Form1 StartAs(string username, int id, string password) {
      Form1 form = null;
      // The profile still names the user of the last run, whatever this login gives.
      Answering(() => form = TestProgram.Start("last_username=" + username + "\ncurrent_user_id=" + id), f => {
        // The password prompt gets the given text, and every dialog, the prompt included, is
        // closed with OK.
        if (f is TextInputDialog input) input.TextBox.Text = password;
        f.DialogResult = DialogResult.OK;
      });
      return form;
    }

    [Fact]
    public void ProfileUserBecomesCurrentOnlyWithItsPassword() {
      SqlDatabase.Database db = Db();
      DataRow user = db.databaseDataSet.Users.NewRow();
      user["Username"] = "Clerk " + Guid.NewGuid().ToString("N");
      user["Password"] = "secret1";
      user["Administrator"] = false;
      Assert.True(db.AddRow(db.databaseDataSet.Users, user, -1, true));
      int id = (int)user["ID"];

      Form1 form = StartAs("" + user["Username"], id, "wrong");
      // A wrong password leaves no current user (-1), even though the profile named this one.
      Assert.Equal(-1, form.options.general.current_user_id);
      form.Close();
      form.Dispose();

      // A LastLogin written during the next login falls at or after this point, even if it is
      // stored to whole seconds.
      DateTime before = DateTime.Now.AddSeconds(-1);
      form = StartAs("" + user["Username"], id, "secret1");
      Assert.Equal(id, form.options.general.current_user_id);
      Assert.True((DateTime)Db().databaseDataSet.Users.FindByID(id)["LastLogin"] >= before);
      form.Close();
      form.Dispose();
    }

    [Fact]
    public void SalesExportWritesTheSelectedFieldsOfTheChosenSales() {
      SqlDatabase.Database db = Db();
      // EXP-A is in March with status 0, EXP-B is in March with status 2, and EXP-C is in May with
      // status 0.
      foreach (var (number, date, status) in new[] { ("EXP-A", "2001-03-05", 0), ("EXP-B", "2001-03-20", 2), ("EXP-C", "2001-05-01", 0) }) {
        var sale = db.databaseDataSet.Sales.NewSalesRow();
        sale.Number = number;
        sale.Date = DateTime.Parse(date);
        sale.Status = status;
        sale.Source = 0;
        sale.Total = 10m;
        Assert.True(db.AddRow(db.databaseDataSet.Sales, sale, -1, true));
      }
      Form1 form = TestProgram.Start();
      Answering(() => Menu(form, "exportSalesToolStripMenuItem"), f => {
        foreach (CheckBox box in Get<GroupBox>(f, "GroupBox_Data").Controls.OfType<CheckBox>()) box.Checked = box.Text == "Number" || box.Text == "Total";
        Get<DateTimePicker>(f, "dateTimePicker_From").Value = new DateTime(2001, 3, 1);
        Get<DateTimePicker>(f, "dateTimePicker_To").Value = new DateTime(2001, 3, 31);
        Get<ComboBox>(f, "ComboBox_Filter").SelectedIndex = 0;
        Get<ComboBox>(f, "ComboBox_FilterStatus").SelectedIndex = 1; // Pending
        Get<ComboBox>(f, "ComboBox_FilterSource").SelectedIndex = 0; // Any Source
        f.DialogResult = DialogResult.OK;
      });
      string[] lines = File.ReadAllLines(form.options.files.export_directory + "\\" + form.options.files.export_sales_filename);
      // A header and one row: EXP-C is outside 1 to 31 March and EXP-B's status 2 is not the
      // chosen Pending, so only EXP-A is left.
      Assert.Equal(2, lines.Length);
      Assert.Equal("Number\tTotal", lines[0]);
      Assert.Equal("EXP-A", lines[1].Split('\t')[0]);
      Assert.Equal(10m, decimal.Parse(lines[1].Split('\t')[1]));
      form.Close();
      form.Dispose();
    }

    [Fact]
    public void UnhandledExceptionShowsInTheRecentCrashes() {
      // Mono keeps the HOME it started with, so the user folder that holds the log is made this test's own.
      TestProgram.WriteProfile("");
      Form1 form = new Form1(new string[0]);
      // Reflection points the private _user_path of the form's file settings at a crashes folder
      // under the test home.
      typeof(AppFiles).GetField("_user_path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form.options.files, Path.Combine(TestProgram.home, "crashes"));
      form.Show();
      string marker = "Crash " + Guid.NewGuid().ToString("N");
      // A fault in a handler of the window's messages, here its painting.
      PaintEventHandler fault = null;
      // The handler removes itself before throwing, so only the first paint fails and later
      // repaints work.
      fault = (s, e) => { form.Paint -= fault; throw new InvalidOperationException(marker); };
      form.Paint += fault;
      // Refresh paints at once, and DoEvents lets the fault be handled before the crashes menu is
      // used.
      form.Refresh();
      Application.DoEvents();
      string details = "";
      Answering(() => Menu(form, "recentCrashesToolStripMenuItem"), f => {
        details = Get<TextBox>(f, "TextBox_Details").Text;
        f.DialogResult = DialogResult.OK;
      });
      // The details shown have to contain the exception's message.
      Assert.Contains(marker, details);
      form.Close();
      form.Dispose();
    }
  }
}
