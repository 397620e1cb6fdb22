using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AuctionManager.Tests {
  /// <summary>Listing templates made and opened again from the Listing Templates page, as a user does.</summary>
  public class TemplatesTests {
    static Exception failure;

    /// <summary>Once a T shows, runs act on the latest one (a modal dialog act opens is answered by a further When).</summary>
    static void When<T>(Action<T> act) where T : Form {
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += (s, e) => {
        T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
        if (f == null) return;
        timer.Dispose();
        Application.DoEvents();
        try { act(f); } catch (Exception ex) { failure = failure ?? ex; f.Close(); }
      };
      timer.Start();
    }

    static Control Find(Form f, string name) => f.Controls.Find(name, true)[0];

    /// <summary>Clicks a button as the user does, bringing its tab to the front first.</summary>
    static void Click(Form f, string name) {
      Control button = Find(f, name);
      for (Control c = button.Parent; c != null; c = c.Parent)
        if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
      ((Button)button).PerformClick();
    }

    [Fact]
    public void TemplateWithTwoNewSchedulesAndAPartWithoutWebshopPriceOpensAgain() {
      failure = null;
      Form1 form = TestProgram.Start();
      string title = "T" + Guid.NewGuid().ToString("N").Substring(0, 8) + " lamp";
      DataRow part = form.data.databaseDataSet.Stock.NewRow();
      part["PartNumber"] = title.Substring(0, 9) + "-NOPRICE";
      part["Description"] = "Lamp";
      part["SellQuantity"] = 1;
      part["IsBuilt"] = false;
      part["Inactive"] = false;
      Assert.True(form.data.AddRow(form.data.databaseDataSet.Stock, part, form.options.general.current_user_id, true));
      AuctionsPage page = form.TabControl_Main.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<AuctionsPage>()).Single();
      form.TabControl_Main.SelectedTab = (TabPage)page.Parent;
      DateTime[] times = { DateTime.Today.AddDays(1).AddHours(12), DateTime.Today.AddDays(2).AddHours(12) };
      bool paused = true;
      When<EditAuctionDialog>(d => {
        paused = ((CheckBox)Find(d, "CheckBox_PauseScheduledTimes")).Checked;
        Find(d, "TextBox_Title").Text = title;
        Find(d, "TextBox_StartPrice").Text = "3";
        Find(d, "TextBox_ReservePrice").Text = "3";
        ((CheckBox)Find(d, "CheckBox_Payment1")).Checked = true;
        foreach (DateTime time in times) {
          When<EditScheduleDialog>(s => { ((DateTimePicker)Find(s, "DateTimePicker_Time")).Value = time; Click(s, "Button_OK"); });
          Click(d, "Button_AddSchedule");
        }
        When<SelectPartDialog>(p => {
          DataGridView grid = (DataGridView)Find(p, "PartsTable");
          Utilities.DGV.SelectRow(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ColumnID"].Value.Equals(part["ID"])).Index);
          Click(p, "Button_OK");
        });
        Click(d, "Button_AddPart");
        Click(d, "Button_OK");
      });
      page.Button_NewAuction.PerformClick();
      Assert.Null(failure);
      Assert.False(paused);
      var saved = new SqlDatabase.Database(form.options, form.log).databaseDataSet;
      object id = saved.Auctions.Select("Title = '" + title + "'").Single()["ID"];
      Assert.Equal(times, saved.AuctionScheduledTimes.Select("AuctionID = " + id, "Time ASC").Select(r => (DateTime)r["Time"]));

      Utilities.DGV.SelectRow(page.AuctionsTable, page.AuctionsTable.Rows.Cast<DataGridViewRow>().Single(r => ((DataRowView)r.DataBoundItem)["ID"].Equals(id)).Index);
      int schedules = 0;
      object price = null;
      When<EditAuctionDialog>(d => {
        schedules = ((CheckedListBox)Find(d, "CheckedListBox_ScheduledTimes")).Items.Count;
        price = ((DataGridView)Find(d, "PartsTable")).Rows[0].Cells["Price"].Value;
        Click(d, "Button_Cancel");
      });
      page.Button_EditAuction.PerformClick();
      Assert.Null(failure);
      Assert.Equal(2, schedules);
      Assert.Equal(0m, price);
      form.Close();
      form.Dispose();
    }
  }
}
