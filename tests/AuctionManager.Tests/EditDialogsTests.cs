/*
 * Drives the editing dialogs as a user would and checks what reaches the database. Each test
 * starts the main form and registers a handler for each dialog it expects, nested in the order the
 * dialogs open. The handlers are set up before the click or ShowDialog that opens the dialog,
 * because that call blocks until the dialog closes. After the outermost dialog closes, the test
 * asserts that failure is still null and compares what was shown with tables read again through
 * Reread.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static AuctionManager.Tests.Ui;

namespace AuctionManager.Tests {
  public class EditDialogsTests {
    [Fact]
    public void ProductGroupAddedAndRenamedIsSaved() {
      // failure is static and shared between tests, so it is cleared before anything can set it.
      failure = null;
      Form1 form = TestProgram.Start();
      var stock = form.data.databaseDataSet.Stock;
      var part = stock.NewStockRow();
      part.PartNumber = "LAMP-1";
      part.Description = "Desk lamp";
      part.IsBuilt = part.Inactive = false;
      // The part goes to the server first, so the dialog edits a row that already has its server
      // ID.
      form.data.AddRow(stock, part, form.options.general.current_user_id, true);
      // The dialog gets its part, data, options and log through fields, all set before it is
      // shown.
      var dialog = new EditStockItemDialog { part = part, data = form.data, options = form.options, log = form.log };
      string[] shown = null;
      When<EditStockItemDialog>(d => {
        When<EditProductGroups>(g => {
          Find(g, "TextBox_Label").Text = "Lamps";
          Click(g, "Button_Add");
          Find(g, "TextBox_Label").Text = "Lights";
          Click(g, "Button_Rename");
          Click(g, "Button_OK");
        });
        Click(d, "Button_EditGroups");
        // Read while the stock dialog is still open, so it lists what the dialog offers right
        // after the groups were edited.
        shown = ((ComboBox)Find(d, "ComboBox_ProductGroup")).Items.Cast<string>().ToArray();
        // "You will lose your changes", if the dialog counts the groups as a change: OK.
        using (When<Form>(box => ((Button)box.AcceptButton).PerformClick(), box => box.Modal && box != d))
          Click(d, "Button_Cancel");
      });
      dialog.ShowDialog();
      Assert.Null(failure);
      Assert.Contains("Lights", shown);
      Assert.DoesNotContain("Lamps", shown);
      // The rename is expected to be stored even though the stock dialog was cancelled, so the
      // groups dialog keeps its own changes.
      var groups = Reread(form).ProductGroups;
      Assert.Single(groups.Select("Label = 'Lights'"));
      Assert.Empty(groups.Select("Label = 'Lamps'"));
      dialog.Dispose();
      form.Close();
      form.Dispose();
    }

    [Fact]
    public void MailingListMadeWithTwoCardsIsSaved() {
      failure = null;
      Form1 form = TestProgram.Start();
      var cards = form.data.databaseDataSet.Cards;
      var ids = new System.Collections.Generic.List<int>();
      foreach (string name in new[] { "Ann", "Bob" }) {
        var card = cards.NewCardsRow();
        card.FirstName = name;
        card.LastName = "Lee";
        card.Email = name.ToLower() + "@localhost";
        // AddRow gives each card its server ID before the ID is collected.
        form.data.AddRow(cards, card, form.options.general.current_user_id, true);
        ids.Add(card.ID);
      }
      var dialog = new MailingListsDialog { data = form.data, options = form.options };
      When<MailingListsDialog>(m => {
        When<EditMailingListDialog>(l => {
          Find(l, "TextBox_Label").Text = "Customers";
          foreach (int id in ids) {
            When<SelectCardDialog>(s => {
              var grid = (DataGridView)Find(s, "CardsTable");
              // Picks the grid row whose ID cell holds the wanted card, with one card for each
              // opening of the selection dialog.
              Utilities.DGV.SelectRow(grid, grid.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["ID"].Value == id).Index);
              Click(s, "Button_OK");
            });
            Click(l, "Button_Add");
          }
          Click(l, "Button_OK");
        });
        Click(m, "Button_Add");
        Click(m, "Button_OK");
      });
      dialog.ShowDialog();
      Assert.Null(failure);
      // The mailing lists' opener saves them.
      Assert.True(form.data.UpdateTable(form.data.databaseDataSet.MailingLists, form.options.general.current_user_id, true));
      var list = Reread(form).MailingLists.Select("Label = 'Customers'").Single();
      // Cards holds comma-separated IDs, and both sides are sorted so that order doesn't matter.
      Assert.Equal(ids.OrderBy(i => i), ((string)list["Cards"]).Split(',').Select(int.Parse).OrderBy(i => i));
      dialog.Dispose();
      form.Close();
      form.Dispose();
    }

    [Fact]
    public void FeedbackTextsAddedTwoAtATimeAreAllSavedAndOneIsEditedUnderTheBadFilter() {
      failure = null;
      Form1 form = TestProgram.Start();
      // Eight hex digits mark this run's texts, so the LIKE filter below finds only these in the
      // shared database.
      string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
      // Two rounds, each a separate opening of the feedback dialog from the menu, and each adding
      // two texts.
      foreach (string[] texts in new[] { new[] { "Fast payment", "Slow payment" }, new[] { "Good buyer", "Late buyer" } }) {
        When<FeedbackDialog>(d => {
          foreach (string text in texts) {
            // Add makes a new entry first, and the text typed next becomes that entry's text.
            Click(d, "Button_Add");
            Find(d, "TextBox_FeedbackText").Text = text + " " + tag;
          }
          // Only in the second round: both bad buttons are ticked, then the "Late buyer" entry is
          // found by its full text and renamed while that filter is set.
          if (texts[1] == "Late buyer") {
            ((RadioButton)Find(d, "RadioButton_FBBad")).Checked = true;
            ((RadioButton)Find(d, "radioButton_Bad")).Checked = true;
            ListBox list = (ListBox)Find(d, "ListBox_Feedback");
            list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(i => i == "Late buyer " + tag);
            Find(d, "TextBox_FeedbackText").Text = "Slack buyer " + tag;
          }
          Click(d, "Button_Ok");
        });
        Menu(form, "feedbackTextsToolStripMenuItem");
        Assert.Null(failure);
      }
      // Keeps the first word of each text: Slack in place of Late, plus the other three from both
      // rounds, compared in sorted order.
      var saved = Reread(form).TMFeedback.Select("Text LIKE '% " + tag + "'").Select(r => ((string)r["Text"]).Split(' ')[0]);
      Assert.Equal(new[] { "Fast", "Good", "Slack", "Slow" }, saved.OrderBy(t => t));
      Close(form);
    }

    [Fact]
    public void TemplateWithTwoNewSchedulesAndPartsWithoutWebshopPriceOpensAgain() {
      failure = null;
      Form1 form = TestProgram.Start();
      // The first nine characters of the title, T and eight hex digits, prefix all three part
      // numbers, so this run's rows can be told apart.
      string title = "T" + Guid.NewGuid().ToString("N").Substring(0, 8) + " lamp";
      DataRow[] parts = new[] { "-NOPRICE", "-BULB", "-SHADE" }.Select(number => Add(form.data, form.data.databaseDataSet.Stock,
        "PartNumber", title.Substring(0, 9) + number, "Description", "Lamp", "SellQuantity", 1, "IsBuilt", false, "Inactive", false)).ToArray();
      DataRow part = parts[0];
      // The auctions page is found in whichever tab holds it, and that tab is selected before its
      // buttons are used.
      AuctionsPage page = form.TabControl_Main.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<AuctionsPage>()).Single();
      form.TabControl_Main.SelectedTab = (TabPage)page.Parent;
      // Noon tomorrow and noon the day after.
      DateTime[] times = { DateTime.Today.AddDays(1).AddHours(12), DateTime.Today.AddDays(2).AddHours(12) };
      bool paused = true;
      When<EditAuctionDialog>(d => {
        // Records the box as the new dialog opened it; the test expects it to be unticked.
        paused = ((CheckBox)Find(d, "CheckBox_PauseScheduledTimes")).Checked;
        Find(d, "TextBox_Title").Text = title;
        Find(d, "TextBox_StartPrice").Text = "3";
        Find(d, "TextBox_ReservePrice").Text = "3";
        ((CheckBox)Find(d, "CheckBox_Payment1")).Checked = true;
        foreach (DateTime time in times) {
          // Each schedule dialog gets its time, and only the first is ticked to repeat.
          When<EditScheduleDialog>(s => {
            ((DateTimePicker)Find(s, "DateTimePicker_Time")).Value = time;
            ((CheckBox)Find(s, "CheckBox_Repeat")).Checked = time == times[0];
            Click(s, "Button_OK");
          });
          Click(d, "Button_AddSchedule");
        }
        // The part on its own, then the bulb and the shade chosen together: the shade is the bulb's
        // alternative in the row added for it.
        foreach (DataRow[] chosen in new[] { new[] { part }, new[] { parts[1], parts[2] } }) {
          When<SelectPartDialog>(p => {
            DataGridView grid = (DataGridView)Find(p, "PartsTable");
            DataGridViewRow[] rows = chosen.Select(c => grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ColumnID"].Value.Equals(c["ID"]))).ToArray();
            Utilities.DGV.SelectRow(grid, rows[0].Index);
            // SelectRow makes the first row current, then both rows are marked so they are chosen
            // together.
            foreach (DataGridViewRow row in rows) row.Selected = true;
            Click(p, "Button_OK");
          });
          Click(d, "Button_AddPart");
        }
        Click(d, "Button_OK");
      });
      page.Button_NewAuction.PerformClick();
      Assert.Null(failure);
      Assert.False(paused);
      var saved = Reread(form);
      object id = saved.Auctions.Select("Title = '" + title + "'").Single()["ID"];
      DataRow[] saved_times = saved.AuctionScheduledTimes.Select("AuctionID = " + id, "Time ASC");
      Assert.Equal(times, saved_times.Select(r => (DateTime)r["Time"]));
      // The first repeats weekly.
      Assert.Equal(7 * 24 * 60, (int)saved_times[0]["Frequency"]);
      Assert.True((bool)saved_times[0]["Enabled"]);
      // The lone part was added as group 0 and the bulb and shade together as group 1, which gives
      // 0, 1, 1 in the order of parts.
      Assert.Equal(new[] { 0, 1, 1 }, parts.Select(p => (int)saved.AuctionParts.Select("AuctionID = " + id + " AND PartID = " + p["ID"]).Single()["GroupIndex"]));

      // Selects the new auction by the ID behind its grid row, so Edit opens that auction.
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
      // The first part has no webshop price, so it shows a price of 0.
      Assert.Equal(0m, price);
      form.Close();
      form.Dispose();
    }
  }
}
