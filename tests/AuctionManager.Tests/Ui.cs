using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SqlDatabase;
using Xunit;

namespace AuctionManager.Tests {
  /// <summary>The tests' ways of driving the program's windows and reaching the run's database.</summary>
  public static class Ui {
    /// <summary>The first fault of an act that When ran (a test clears it before it answers dialogs).</summary>
    public static Exception failure;

    /// <summary>
    /// Once a T matching which shows, runs act on the latest one (a modal dialog act opens is answered by a
    /// further When); disposing the timer gives up waiting.
    /// </summary>
    public static Timer When<T>(Action<T> act, Func<T, bool> which = null) where T : Form {
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) => {
        T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && (which == null || which(x)));
        if (f == null) return;
        timer.Dispose();
        Application.DoEvents();
        try { act(f); } catch (Exception ex) { failure = failure ?? ex; f.Close(); }
      };
      timer.Start();
      return timer;
    }

    public static Control Find(Control f, string name) => f.Controls.Find(name, true)[0];
    public static T Get<T>(Control f, string name) where T : Control => (T)Find(f, name);

    /// <summary>Clicks a button as the user does, bringing its tab to the front first.</summary>
    public static void Click(Form f, string name) {
      Control button = Find(f, name);
      for (Control c = button.Parent; c != null; c = c.Parent)
        if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
      ((Button)button).PerformClick();
    }

    /// <summary>Clicks the main menu's item of that name, at any depth.</summary>
    public static void Menu(Form1 form, string name) => Item(form.MainMenuStrip.Items, name).PerformClick();

    static ToolStripItem Item(ToolStripItemCollection items, string name) =>
      items.Cast<ToolStripItem>().Select(i => i.Name == name ? i : i is ToolStripMenuItem m ? Item(m.DropDownItems, name) : null).FirstOrDefault(i => i != null);

    /// <summary>Pumps the window's messages until the condition holds (at most 20 seconds).</summary>
    public static bool Wait(Func<bool> condition) {
      for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; System.Threading.Thread.Sleep(50)) {
        Application.DoEvents();
        if (condition()) return true;
      }
      return false;
    }

    /// <summary>The run's database, for rows that must be there before the program starts.</summary>
    public static Database Db() {
      Options o = new Options();
      o.general.sql_database_name = TestProgram.database_name;
      return new Database(o, null);
    }

    /// <summary>Adds a row with these values (name, value, name, value…), the others left as the table gives them.</summary>
    public static DataRow Add(Database db, DataTable table, params object[] values) {
      DataRow row = table.NewRow();
      for (int i = 0; i < values.Length; i += 2) row[(string)values[i]] = values[i + 1];
      Assert.True(db.AddRow(table, row, -1, true));
      return row;
    }

    /// <summary>The window's database as saved, read again.</summary>
    public static databaseDataSet Reread(Form1 form) => new Database(form.options, form.log).databaseDataSet;

    public static void Close(Form1 form) {
      form.Close();
      form.Dispose();
    }
  }
}
