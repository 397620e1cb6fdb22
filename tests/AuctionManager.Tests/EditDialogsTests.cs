using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AuctionManager.Tests {
  public class EditDialogsTests {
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

    static SqlDatabase.databaseDataSet Reread(Form1 form) => new SqlDatabase.Database(form.options, form.log).databaseDataSet;

    [Fact]
    public void ScheduleAddedToTemplateIsSaved() {
      failure = null;
      Form1 form = TestProgram.Start();
      var auctions = form.data.databaseDataSet.Auctions;
      var template = auctions.NewAuctionsRow();
      template.Title = "Desk lamp";
      template.Description = "A desk lamp";
      template.Subtitle = "";
      template.StartPrice = 5;
      template.ReservePrice = 5;
      template.FixedPriceEnabled = false;
      template.PauseOnMinimum = false;
      form.data.AddRow(auctions, template, form.options.general.current_user_id, true);
      DateTime noon = DateTime.Today.AddDays(1).AddHours(12);
      var dialog = new EditAuctionDialog { auction = template, data = form.data, options = form.options, log = form.log };
      When<EditAuctionDialog>(d => {
        When<EditScheduleDialog>(s => {
          ((DateTimePicker)Find(s, "DateTimePicker_Time")).Value = noon;
          ((CheckBox)Find(s, "CheckBox_Repeat")).Checked = true;
          Click(s, "Button_OK");
        });
        Click(d, "Button_AddSchedule");
        Click(d, "Button_OK");
      });
      Assert.Equal(DialogResult.OK, dialog.ShowDialog());
      Assert.Null(failure);
      // The template's opener saves what the dialog changed.
      Assert.True(form.data.UpdateTable(auctions, form.options.general.current_user_id, true));
      Assert.True(form.data.UpdateTable(form.data.databaseDataSet.AuctionScheduledTimes, form.options.general.current_user_id, true));
      var time = Reread(form).AuctionScheduledTimes.Select("AuctionID = " + template.ID).Single();
      Assert.Equal(noon, (DateTime)time["Time"]);
      Assert.Equal(7 * 24 * 60, (int)time["Frequency"]);
      Assert.True((bool)time["Enabled"]);
      dialog.Dispose();
      form.Close();
      form.Dispose();
    }

    [Fact]
    public void ProductGroupAddedAndRenamedIsSaved() {
      failure = null;
      Form1 form = TestProgram.Start();
      var stock = form.data.databaseDataSet.Stock;
      var part = stock.NewStockRow();
      part.PartNumber = "LAMP-1";
      part.Description = "Desk lamp";
      form.data.AddRow(stock, part, form.options.general.current_user_id, true);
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
        shown = ((ComboBox)Find(d, "ComboBox_ProductGroup")).Items.Cast<string>().ToArray();
        When<Form>(box => ((Button)box.AcceptButton).PerformClick());  // "You will lose your changes": OK
        Click(d, "Button_Cancel");
      });
      dialog.ShowDialog();
      Assert.Null(failure);
      Assert.Contains("Lights", shown);
      Assert.DoesNotContain("Lamps", shown);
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
      Assert.Equal(ids.OrderBy(i => i), ((string)list["Cards"]).Split(',').Select(int.Parse).OrderBy(i => i));
      dialog.Dispose();
      form.Close();
      form.Dispose();
    }
  }
}
