/*
 * Drives each main-window page through its own buttons, boxes and grids, then checks what the
 * grids show and what ends up stored. Each test seeds rows marked with its own tag and starts the
 * program. It clears failure, brings a page forward with Show, and ends with Close, which asserts
 * that failure is still null. Dialogs are answered by handlers set up with When or Answer before
 * the click that opens them. Select makes the picks that a following edit, delete or double-click
 * acts on. Shown keeps only tagged values, so rows left by other tests never change a count or an
 * order.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SqlDatabase;
using Xunit;
using static AuctionManager.Tests.Ui;

namespace AuctionManager.Tests {
  /// <summary>The main window's pages, driven through their own buttons, boxes and grids.</summary>
  public class PagesTests {
    /// <summary>
    /// A fresh tag for each test, since xUnit builds a new instance per test: "P" plus the first 8
    /// hex digits of a new GUID. Every seeded part number, title or name starts with it, and Shown
    /// and the LIKE queries filter on it.
    /// </summary>
    readonly string tag = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);

    /// <summary>Answers the next message box with its button of that text.</summary>
    static void Answer(string button) => When<Form>(f => f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick(), f => f.GetType().Name == "MessageBoxForm");

    /// <summary>Adds a row with these values, and the others empty (as the program's dialogs leave none null).</summary>
    static DataRow Add(Database db, DataTable table, params object[] values) =>
      Ui.Add(db, table, table.Columns.Cast<DataColumn>().Where(c => c != table.PrimaryKey[0]).SelectMany(c => new object[] { c.ColumnName,
        c.DataType == typeof(string) ? "" : c.DataType == typeof(DateTime) ? DateTime.Today : Activator.CreateInstance(c.DataType) }).Concat(values).ToArray());

    /// <summary>Brings the page's tab to the front.</summary>
    static T Show<T>(Form1 form) where T : Control {
      // Single throws unless exactly one tab page holds a control of type T. The cast on the next
      // line assumes the page sits directly on its tab.
      T page = form.TabControl_Main.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<T>()).Single();
      form.TabControl_Main.SelectedTab = (TabPage)page.Parent;
      // Runs the queued messages from the tab change before the test reads the page.
      Application.DoEvents();
      return page;
    }

    /// <summary>The column's values in the grid's rows, of this test's rows only.</summary>
    string[] Shown(DataGridView grid, string column) =>
      grid.Rows.Cast<DataGridViewRow>().Select(r => "" + ((DataRowView)r.DataBoundItem)[column]).Where(v => v.StartsWith(tag)).ToArray();

    /// <summary>Selects the rows whose column holds these values, as the user clicks them.</summary>
    static void Select(DataGridView grid, string column, params string[] values) {
      // Prefixing "" turns DBNull into an empty string, so the comparison never throws. Rows come
      // in grid order, and if nothing matches, rows[0] on the next line throws.
      DataGridViewRow[] rows = grid.Rows.Cast<DataGridViewRow>().Where(r => values.Contains("" + ((DataRowView)r.DataBoundItem)[column])).ToArray();
      // The first match goes through Utilities.DGV.SelectRow, and only afterwards is every match
      // marked selected. The pick therefore ends with all matching rows selected, whatever
      // SelectRow does to the selection.
      Utilities.DGV.SelectRow(grid, rows[0].Index);
      foreach (DataGridViewRow row in rows) row.Selected = true;
    }

    /// <summary>
    /// Selects the row, then raises CellDoubleClick by calling the grid's protected
    /// OnCellDoubleClick through reflection for column 0 of the current row. It relies on the
    /// selection having made that row's cell current.
    /// </summary>
    static void DoubleClick(DataGridView grid, string column, string value) {
      Select(grid, column, value);
      typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.CurrentCell.RowIndex) });
    }

    /// <summary>
    /// If failure is not null, the assertion throws and the window close below is not reached.
    /// </summary>
    static void Close(Form1 form) {
      Assert.Null(failure);
      Ui.Close(form);
    }

    [Fact]
    public void StockPageShowsFiltersAddsEditsAndDeletesParts() {
      // Seeds part -A (a lamp in the tagged group, count 1, min 5) and -B (count 9, min 2). Both
      // the "lamp" text filter and the group filter should leave only -A. Then -C is added, -A and
      // -B are edited together, and -C is deleted.
      Database db = Db();
      DataRow group = Add(db, db.databaseDataSet.ProductGroups, "Label", tag, "Order", 1);
      Add(db, db.databaseDataSet.Stock, "PartNumber", tag + "-A", "Description", "Desk lamp", "GroupID", group["ID"], "Count", 1, "Min", 5);
      Add(db, db.databaseDataSet.Stock, "PartNumber", tag + "-B", "Description", "USB cable", "Count", 9, "Min", 2);
      Form1 form = TestProgram.Start();
      // Cleared after the start, so only failures during the test itself reach the check in Close.
      failure = null;
      StockPage page = Show<StockPage>(form);
      Assert.Equal(new[] { tag + "-A", tag + "-B" }, Shown(page.StockTable, "PartNumber"));
      page.TextBox_StockFilter.Text = "lamp";
      Assert.Equal(new[] { tag + "-A" }, Shown(page.StockTable, "PartNumber"));
      // The text filter is cleared first so that the group filter is checked on its own.
      page.Button_ClearStockFilter.PerformClick();
      page.ComboBox_ProductGroup.SelectedItem = tag;
      Assert.Equal(new[] { tag + "-A" }, Shown(page.StockTable, "PartNumber"));
      page.ComboBox_ProductGroup.SelectedIndex = 0;

      When<EditStockItemDialog>(d => { Find(d, "TextBox_PartNumber").Text = tag + "-C"; Find(d, "TextBox_Description").Text = "Lamp shade"; Click(d, "Button_OK"); });
      page.Button_NewStock.PerformClick();
      // Queried by exact part number, so Single fails if the dialog saved no row or more than one.
      Assert.Single(Db().databaseDataSet.Stock.Select("PartNumber = '" + tag + "-C'"));
      Select(page.StockTable, "PartNumber", tag + "-A", tag + "-B");
      // One edit of both selected rows sets minimum stock 7 on each. Only that box is typed, so
      // the stored counts must stay 1 and 9.
      When<EditStockItemDialog>(d => { Find(d, "TextBox_MinimumStock").Text = "7"; Click(d, "Button_OK"); });
      page.Button_EditStock.PerformClick();
      Select(page.StockTable, "PartNumber", tag + "-C");
      Answer("Yes");
      page.Button_DeleteStock.PerformClick();

      DataRow[] saved = Db().databaseDataSet.Stock.Select("PartNumber LIKE '" + tag + "*'", "PartNumber");
      Assert.Equal(new[] { tag + "-A", tag + "-B" }, saved.Select(r => (string)r["PartNumber"]));
      Assert.Equal(new[] { 7, 7 }, saved.Select(r => (int)r["Min"]));
      Assert.Equal(new[] { 1, 9 }, saved.Select(r => (int)r["Count"]));
      Close(form);
    }

    [Fact]
    public void DashboardListsLowStockAndDoubleClickEditsIt() {
      // Only -LOW is under its minimum (1 against 5; -OK has 9 against 2), so it alone is listed.
      // Raising its count to 8, which is not under 5, must drop it from the grid with no refresh
      // by the test.
      Database db = Db();
      Add(db, db.databaseDataSet.Stock, "PartNumber", tag + "-LOW", "Description", "Lamp", "Count", 1, "Min", 5);
      Add(db, db.databaseDataSet.Stock, "PartNumber", tag + "-OK", "Description", "Cable", "Count", 9, "Min", 2);
      Form1 form = TestProgram.Start();
      failure = null;
      DashboardPage page = Show<DashboardPage>(form);
      Assert.Equal(new[] { tag + "-LOW" }, Shown(page.StockAlertTable, "PartNumber"));
      When<EditStockItemDialog>(d => { Find(d, "TextBox_CurrentStock").Text = "8"; Click(d, "Button_OK"); });
      DoubleClick(page.StockAlertTable, "PartNumber", tag + "-LOW");
      Assert.Equal(8, (int)Db().databaseDataSet.Stock.Select("PartNumber = '" + tag + "-LOW'").Single()["Count"]);
      Assert.Empty(Shown(page.StockAlertTable, "PartNumber"));
      Close(form);
    }

    [Fact]
    public void GroupAddedFromTheStockItemDialogIsOfferedByTheStockFilter() {
      Form1 form = TestProgram.Start();
      failure = null;
      StockPage page = Show<StockPage>(form);
      // The groups dialog opens only from inside the stock item dialog, so its handler is set
      // inside the outer one. The stock dialog is then cancelled, yet the new group must still
      // reach the stock page's group filter.
      When<EditStockItemDialog>(d => {
        When<EditProductGroups>(g => { Find(g, "TextBox_Label").Text = tag; Click(g, "Button_Add"); Click(g, "Button_OK"); });
        Click(d, "Button_EditGroups");
        Click(d, "Button_Cancel");
      });
      page.Button_NewStock.PerformClick();
      Assert.Contains(tag, page.ComboBox_ProductGroup.Items.Cast<string>());
      Close(form);
    }

    [Fact]
    public void ProductAnalysisShowsTheDetailsRows() {
      Database db = Db();
      Add(db, db.databaseDataSet.Stock, "PartNumber", tag + "-A", "Description", "Desk lamp");
      Form1 form = TestProgram.Start();
      failure = null;
      StockPage page = Show<StockPage>(form);
      Select(page.StockTable, "PartNumber", tag + "-A");
      string[] labels = null;
      // The labels are read and the dialog closed inside the handler, because the button click
      // returns only after the dialog is gone.
      When<ProductAnalysisDialog>(d => { labels = ((DataGridView)Find(d, "dataGridView_PartDetails")).Rows.Cast<DataGridViewRow>().Select(r => "" + r.Cells["Label"].Value).ToArray(); d.Close(); });
      page.Button_Analyse.PerformClick();
      Assert.Contains("Average Purchase Price", labels);
      Close(form);
    }

    [Fact]
    public void ReceivedPurchaseOrderSetsThePartsAveragePurchasePrice() {
      Database db = Db();
      // The seeded completed order has already received 4 of the part at $10. The new order adds
      // the part (MOQ 6, supplier price $15) and is set to complete in the dialog.
      DataRow supplier = Add(db, db.databaseDataSet.Suppliers, "Name", tag, "CurrencyID", -1);
      DataRow part = Add(db, db.databaseDataSet.Stock, "PartNumber", tag + "-A", "Description", "Desk lamp", "MOQ", 6, "SupplierPrice", 15m);
      DataRow order = Add(db, db.databaseDataSet.PurchaseOrders, "SupplierID", supplier["ID"], "Status", PurchaseOrder.Status.Complete, "Subtotal", 40m, "ExchangeRate", 1m);
      Add(db, db.databaseDataSet.PurchaseOrderParts, "PurchaseOrderID", order["ID"], "PartID", part["ID"], "Quantity", 4, "ReceivedQuantity", 4, "Price", 10m);
      Form1 form = TestProgram.Start();
      failure = null;
      SuppliersPage page = Show<SuppliersPage>(form);
      // The new order goes to the supplier selected here, found by its SupplierID cell.
      Utilities.DGV.SelectRow(page.SuppliersTable, page.SuppliersTable.Rows.Cast<DataGridViewRow>().Single(r => supplier["ID"].Equals(r.Cells["SupplierID"].Value)).Index);
      When<EditPurchaseOrderDialog>(d => {
        d.add_part(part);
        ((ComboBox)Find(d, "ComboBox_Status")).SelectedIndex = PurchaseOrder.Status.Complete;
        Click(d, "Button_OK");
      });
      // (4 × 10 + 6 × 15) / (4 + 6) = 130 / 10 = 13, the average asserted next.
      page.Button_NewPurchaseOrder.PerformClick();
      // 4 at $10 and 6 at $15
      Assert.Equal(13m, Db().databaseDataSet.Stock.Rows.Find(part["ID"])["AveragePurchasePrice"]);
      Close(form);
    }

    [Fact]
    public void StockProfitIsTheAnalysisProfitAndLeavesOutNewPartsInTheSoldPartsProfit() {
      Database db = Db();
      // Part -A was bought once at $2.40 on this day four years back, and the report dates are set
      // three days either side of it. Part -N, added through the dialog and never bought, keeps a
      // null average purchase price. One sale that day has each part at $9.95.
      DateTime day = new DateTime(DateTime.Today.Year - 4, DateTime.Today.Month, 10);
      DataRow bought = Add(db, db.databaseDataSet.Stock, "PartNumber", tag + "-A", "Description", "Desk lamp", "AveragePurchasePrice", 2.40m);
      DataRow order = Add(db, db.databaseDataSet.PurchaseOrders, "Date", day, "Status", PurchaseOrder.Status.Complete, "Subtotal", 2.40m, "ExchangeRate", 1m);
      Add(db, db.databaseDataSet.PurchaseOrderParts, "PurchaseOrderID", order["ID"], "PartID", bought["ID"], "Quantity", 1, "ReceivedQuantity", 1, "Price", 2.40m);
      Form1 form = TestProgram.Start("[reports]\nfilter_date_from=" + day.AddDays(-3).ToString("yyyy-MM-dd") + "\nfilter_date_to=" + day.AddDays(3).ToString("yyyy-MM-dd"));
      failure = null;
      StockPage page = Show<StockPage>(form);
      When<EditStockItemDialog>(d => { Find(d, "TextBox_PartNumber").Text = tag + "-N"; Find(d, "TextBox_Description").Text = "Lamp shade"; Click(d, "Button_OK"); });
      page.Button_NewStock.PerformClick();
      DataRow made = form.data.databaseDataSet.Stock.Select("PartNumber = '" + tag + "-N'").Single();
      Assert.Equal(DBNull.Value, Db().databaseDataSet.Stock.Rows.Find(made["ID"])["AveragePurchasePrice"]);
      // The sale rows go into form.data, the running window's own data.
      DataRow sale = Add(form.data, form.data.databaseDataSet.Sales, "Date", day, "Status", Sale.Status.Complete);
      foreach (DataRow part in new[] { bought, made }) Add(form.data, form.data.databaseDataSet.SaleParts, "SaleID", sale["ID"], "PartID", part["ID"], "Quantity", 1, "Price", 9.95m);

      Select(page.StockTable, "PartNumber", tag + "-A");
      DataGridViewRow row = page.StockTable.CurrentRow;
      string[] analysis = null;
      When<ProductAnalysisDialog>(d => {
        var rows = ((DataGridView)Find(d, "dataGridView_PartDetails")).Rows.Cast<DataGridViewRow>();
        analysis = new[] { "Average Profit", "Average Margin" }.Select(l => "" + rows.Single(r => "" + r.Cells["Label"].Value == l).Cells["Total"].Value).ToArray();
        d.Close();
      });
      page.Button_Analyse.PerformClick();
      // 9.95 / 1.15 = 8.652 without 15% GST; less the 2.40 cost gives 6.252, shown as $6.25. 6.252
      // / 8.652 gives the 72.3% margin. Spaces are stripped so that padding in the totals column
      // does not matter.
      Assert.Equal(new[] { "$6.25", "72.3%" }, analysis.Select(a => a.Replace(" ", "")));
      // The grid's profit cell has no "$", hence the one added here. Its margin cell has no
      // spaces.
      Assert.Equal(analysis[0], "$" + row.Cells["StockAvg Profit"].FormattedValue);
      Assert.Equal(analysis[1].Replace(" ", ""), row.Cells["StockAvg Margin"].FormattedValue);
      // The part never bought, as its analysis shows it: $0.00 and no margin.
      Select(page.StockTable, "PartNumber", tag + "-N");
      Assert.Equal(new object[] { "0.00", "" }, new[] { "StockAvg Profit", "StockAvg Margin" }.Select(c => page.StockTable.CurrentRow.Cells[c].FormattedValue));

      ReportsPage reports = Show<ReportsPage>(form);
      // Limits the sold-parts report to the two tagged parts, keeping other tests' sales out of
      // the sum.
      reports.reports_pns = new[] { tag + "-A", tag + "-N" };
      reports.tabControlReportOptions.SelectedTab = reports.tabPageReportSoldParts;
      reports.RadioButton_Reports59.Checked = true;
      reports.update_graph(false);
      // Summing the points that are not InvalidValue must give -A's profit alone, 8.652 − 2.40 =
      // 6.252, to four decimal places. The never-bought -N adds nothing.
      Assert.Equal(9.95 / 1.15 - 2.40, reports.graph_data.Where(v => v.Value != CustomControls.SmartGraph.GraphValue.InvalidValue).Sum(v => v.Value), 4);
      Close(form);
    }

    [Fact]
    public void ListingTemplatesPageAddsATemplateWithItsScheduleEditsAndDeletes() {
      Database db = Db();
      // Two tagged listings are seeded, the cable one with a schedule row, so the delete below can
      // be checked to remove its schedule as well.
      Add(db, db.databaseDataSet.Auctions, "Title", tag + " desk lamp", "StartPrice", 5m, "ReservePrice", 5m, "PaymentOptions", 1);
      DataRow cable = Add(db, db.databaseDataSet.Auctions, "Title", tag + " USB cable", "StartPrice", 2m, "ReservePrice", 2m, "PaymentOptions", 1);
      Add(db, db.databaseDataSet.AuctionScheduledTimes, "AuctionID", cable["ID"], "Time", DateTime.Today, "Enabled", true, "Frequency", -1);
      Form1 form = TestProgram.Start();
      failure = null;
      AuctionsPage page = Show<AuctionsPage>(form);
      Assert.Equal(2, Shown(page.AuctionsTable, "Title").Length);
      page.TextBox_AuctionFilter.Text = "lamp";
      Assert.Equal(new[] { tag + " desk lamp" }, Shown(page.AuctionsTable, "Title"));
      page.Button_ClearAuctionsFilter.PerformClick();

      // Tomorrow at 12:00. The schedule dialog opens from Button_AddSchedule inside the listing
      // dialog, so its handler is set there.
      DateTime noon = DateTime.Today.AddDays(1).AddHours(12);
      When<EditAuctionDialog>(d => {
        When<EditScheduleDialog>(s => { ((DateTimePicker)Find(s, "DateTimePicker_Time")).Value = noon; Click(s, "Button_OK"); });
        Find(d, "TextBox_Title").Text = tag + " lamp shade";
        Find(d, "TextBox_StartPrice").Text = "3";
        Find(d, "TextBox_ReservePrice").Text = "3";
        ((CheckBox)Find(d, "CheckBox_Payment1")).Checked = true;
        Click(d, "Button_AddSchedule");
        Click(d, "Button_OK");
      });
      page.Button_NewAuction.PerformClick();
      databaseDataSet saved = Db().databaseDataSet;
      DataRow shade = saved.Auctions.Select("Title = '" + tag + " lamp shade'").Single();
      // The stored time must match exactly, both date and hour.
      Assert.Equal(noon, (DateTime)saved.AuctionScheduledTimes.Select("AuctionID = " + shade["ID"]).Single()["Time"]);

      Select(page.AuctionsTable, "Title", tag + " desk lamp");
      When<EditAuctionDialog>(d => { Find(d, "TextBox_StartPrice").Text = "4"; Click(d, "Button_OK"); });
      page.Button_EditAuction.PerformClick();
      Select(page.AuctionsTable, "Title", tag + " USB cable");
      Answer("Yes");
      page.Button_DeleteAuction.PerformClick();
      saved = Db().databaseDataSet;
      Assert.Equal(4m, (decimal)saved.Auctions.Select("Title = '" + tag + " desk lamp'").Single()["StartPrice"]);
      Assert.Empty(saved.Auctions.Select("Title = '" + tag + " USB cable'"));
      // Looked up by the deleted listing's ID, so the seeded schedule row must be gone too.
      Assert.Empty(saved.AuctionScheduledTimes.Select("AuctionID = " + cable["ID"]));
      Close(form);
    }

    [Fact]
    public void CardsPageShowsFiltersAddsEditsAndDeletesCards() {
      Database db = Db();
      // Ann Smith of Nelson and Bob Jones of Napier. The grid lists them by last name, Jones
      // first, and the filter "Nelson" matches Smith by city.
      Add(db, db.databaseDataSet.Cards, "FirstName", "Ann", "LastName", tag + " Smith", "City", "Nelson");
      Add(db, db.databaseDataSet.Cards, "FirstName", "Bob", "LastName", tag + " Jones", "City", "Napier", "Rural", true);
      Form1 form = TestProgram.Start();
      failure = null;
      CardsPage page = Show<CardsPage>(form);
      Assert.Equal(new[] { tag + " Jones", tag + " Smith" }, Shown(page.CardsTable, "LastName"));
      page.TextBox_CardFilter.Text = "Nelson";
      Assert.Equal(new[] { tag + " Smith" }, Shown(page.CardsTable, "LastName"));
      page.Button_ClearCardsFilter.PerformClick();

      When<CardDialog>(d => { Find(d, "TextBox_FirstName").Text = "Cy"; Find(d, "TextBox_LastName").Text = tag + " Brown"; Click(d, "Button_OK"); });
      page.Button_CardAdd.PerformClick();
      Select(page.CardsTable, "LastName", tag + " Smith");
      When<CardDialog>(d => { Find(d, "TextBox_City").Text = "Picton"; Click(d, "Button_OK"); });
      page.Button_CardEdit.PerformClick();
      Select(page.CardsTable, "LastName", tag + " Jones");
      Answer("Yes");
      page.Button_CardDelete.PerformClick();
      DataRow[] saved = Db().databaseDataSet.Cards.Select("LastName LIKE '" + tag + "*'", "LastName");
      Assert.Equal(new[] { tag + " Brown", tag + " Smith" }, saved.Select(r => (string)r["LastName"]));
      // Sorted by LastName, Brown comes before Smith, so index 1 is the card whose city was
      // edited.
      Assert.Equal("Picton", saved[1]["City"]);
      Close(form);
    }

    [Fact]
    public void EmailsPageShowsFiltersRepliesAndDeletes() {
      Database db = Db();
      Add(db, db.databaseDataSet.EmailsSent, "ToName", "Ann", "ToEmail", "ann@example.com", "Subject", tag + " invoice", "Body", "Your invoice");
      Add(db, db.databaseDataSet.EmailsSent, "ToName", "Bob", "ToEmail", "bob@example.com", "Subject", tag + " quote", "Body", "Your quote");
      Form1 form = TestProgram.Start("[email]\nhost=127.0.0.1\nport=2525\naddress=shop@example.com\nname=Shop");
      failure = null;
      EmailsPage page = Show<EmailsPage>(form);
      Assert.Equal(2, Shown(page.EmailsTable, "Subject").Length);
      page.TextBox_Filter.Text = "invoice";
      Assert.Equal(new[] { tag + " invoice" }, Shown(page.EmailsTable, "Subject"));
      page.Button_ClearFilter.PerformClick();

      Select(page.EmailsTable, "Subject", tag + " quote");
      When<SendMailDialog>(d => { Find(d, "TextBox_MailBody").Text = "Thanks"; Click(d, "Button_OK"); });
      page.Button_ReplyEmail.PerformClick();
      // The reply's row is polled with Wait rather than checked once. Its subject is the original
      // with "Re: " in front.
      Assert.True(Wait(() => form.data.databaseDataSet.EmailsSent.Select("Subject = 'Re: " + tag + " quote'").Length == 1));
      Select(page.EmailsTable, "Subject", tag + " invoice");
      Answer("Yes");
      page.Button_DeleteEmail.PerformClick();
      // The LIKE pattern has "*" on both sides so the "Re: " subject matches. After the invoice is
      // deleted, the stored tagged mails in ID order are the quote and its reply.
      Assert.Equal(new[] { tag + " quote", "Re: " + tag + " quote" }, Db().databaseDataSet.EmailsSent.Select("Subject LIKE '*" + tag + "*'", "ID").Select(r => (string)r["Subject"]));
      Close(form);
    }

    [Fact]
    public void EmailsPageListsSentMailsNewestFirstWithTimeAttachmentsAndSenderWithinTheDates() {
      Database db = Db();
      // A user whose username is the tag is seeded and named in last_username, so the sender
      // column should show "Cleo" plus the tag.
      Add(db, db.databaseDataSet.Users, "Username", tag, "FirstName", "Cleo", "LastName", tag);
      string file = System.IO.Path.Combine(TestProgram.home, tag + ".txt");
      System.IO.File.WriteAllText(file, "Price list");
      // Taken before the start, so the second mail's time must fall between this and the moment of
      // the check.
      DateTime start = DateTime.Now;
      Form1 form = TestProgram.Start("last_username=" + tag + "\n[email]\nhost=127.0.0.1\nport=2525\naddress=shop@example.com\nname=Shop");
      failure = null;
      EmailsPage page = Show<EmailsPage>(form);
      // Each mail is sent through the dialog, and the loop waits for its subject to show before
      // sending the next.
      foreach (string subject in new[] { tag + " first", tag + " second" }) {
        When<SendMailDialog>(d => {
          Find(d, "TextBox_MailToName").Text = "Ann";
          Find(d, "TextBox_MailTo").Text = "ann@example.com";
          Find(d, "TextBox_MailSubject").Text = subject;
          // The file dropped on the dialog, as from a file manager.
          typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
          Click(d, "Button_OK");
        });
        page.Button_NewEmail.PerformClick();
        Assert.True(Wait(() => Shown(page.EmailsTable, "Subject").Contains(subject)));
      }
      // As if the first had gone three days ago.
      form.data.databaseDataSet.EmailsSent.Select("Subject = '" + tag + " first'").Single()["Time"] = DateTime.Now.AddDays(-3);
      // Newest first: the backdated first mail now sorts after the second.
      Assert.Equal(new[] { tag + " second", tag + " first" }, Shown(page.EmailsTable, "Subject"));
      EmailTableColumns columns = new EmailTableColumns();
      // Cells are looked up by the labels that EmailTableColumns gives for its column indexes.
      DataGridViewRow second = page.EmailsTable.Rows.Cast<DataGridViewRow>().Single(r => "" + r.Cells[columns.label(EmailTableColumns.i_subject)].Value == tag + " second");
      Assert.InRange((DateTime)second.Cells[columns.label(EmailTableColumns.i_time)].Value, start, DateTime.Now);
      // The grid shows only the file name, while the preview below gives the full path.
      Assert.Equal(tag + ".txt", second.Cells[columns.label(EmailTableColumns.i_attachments)].Value);
      Assert.Equal("Cleo " + tag, second.Cells[columns.label(EmailTableColumns.i_sent_by)].Value);

      // Yesterday to today leaves out the mail backdated three days.
      When<ChooseDateRange>(d => { ((DateTimePicker)Find(d, "dateTimePicker_From")).Value = DateTime.Today.AddDays(-1); ((DateTimePicker)Find(d, "dateTimePicker_To")).Value = DateTime.Today; Click(d, "Button_OK"); });
      page.Button_MoreFilterOptions.PerformClick();
      Assert.Equal(new[] { tag + " second" }, Shown(page.EmailsTable, "Subject"));
      string attached = null;
      When<PreviewDialog>(d => { attached = "" + ((DataGridView)Find(d, "AttachmentsTable")).Rows[0].Cells["Filename"].Value; Click(d, "Button_OK"); });
      DoubleClick(page.EmailsTable, "Subject", tag + " second");
      Assert.Equal(file, attached);
      Close(form);
    }

    [Fact]
    public void TrademePageShowsFiltersAndSavesTheSoldListingsDetails() {
      Database db = Db();
      // Current listings end three days ahead. The sold listing's title is "Desk lamp", so the
      // "cable" filter also leaves no tagged row on the sold grid.
      Add(db, db.databaseDataSet.TMCurrentListings, "Number", tag + "1", "Title", "Desk lamp", "Date", DateTime.Today.AddDays(3));
      Add(db, db.databaseDataSet.TMCurrentListings, "Number", tag + "2", "Title", "USB cable", "Date", DateTime.Today.AddDays(3));
      Add(db, db.databaseDataSet.TMSoldListings, "Number", tag + "3", "Title", "Desk lamp", "BuyerName", "ann");
      Form1 form = TestProgram.Start();
      failure = null;
      TrademePage page = Show<TrademePage>(form);
      Assert.Equal(new[] { tag + "1", tag + "2" }, Shown(page.CurrentTMAuctionsTable, "Number").OrderBy(n => n));
      page.TextBox_TmAuctionsFilter.Text = "cable";
      Assert.Equal(new[] { tag + "2" }, Shown(page.CurrentTMAuctionsTable, "Number"));
      Assert.Empty(Shown(page.SoldTMAuctionsTable, "Number"));
      page.Button_ClearTMFilter.PerformClick();

      // The sold tab is brought forward before the double-click opens that listing's details.
      page.TabControl_TMAuctions.SelectedTab = page.tabPageSold;
      When<AuctionDetailsDialog>(d => { Find(d, "TextBox_BuyerID").Text = "ann77"; Click(d, "Button_OK"); });
      DoubleClick(page.SoldTMAuctionsTable, "Number", tag + "3");
      Assert.Equal("ann77", Db().databaseDataSet.TMSoldListings.Select("Number = '" + tag + "3'").Single()["BuyerID"]);
      Close(form);
    }

    [Fact]
    public void WebshopPageShowsFiltersAndSavesAProductsPrices() {
      Database db = Db();
      // Product -B has Price2 and Break2 null. The order two years back stays outside the orders
      // grid until its From date is moved three years back.
      Add(db, db.databaseDataSet.WebshopProducts, "PartNumber", tag + "-A", "Name", "Desk lamp", "Price", 10m, "Active", true);
      Add(db, db.databaseDataSet.WebshopProducts, "PartNumber", tag + "-B", "Name", "USB cable", "Price", 2m, "Active", true, "Price2", DBNull.Value, "Break2", DBNull.Value);
      Add(db, db.databaseDataSet.WebshopOrders, "Date", DateTime.Today.AddYears(-2), "Comment", tag);
      Form1 form = TestProgram.Start();
      failure = null;
      WebshopPage page = Show<WebshopPage>(form);
      Assert.Equal(new[] { tag + "-A", tag + "-B" }, Shown(page.WebShopProductsTable, "PartNumber"));
      page.TextBox_WebshopFilter.Text = "lamp";
      Assert.Equal(new[] { tag + "-A" }, Shown(page.WebShopProductsTable, "PartNumber"));
      page.Button_ClearWebshopFilter.PerformClick();
      Assert.Empty(Shown(page.WebShopOrdersTable, "Comment"));
      When<ChooseDateRange>(d => { ((DateTimePicker)Find(d, "dateTimePicker_From")).Value = DateTime.Today.AddYears(-3); Click(d, "Button_OK"); });
      page.Button_WebshopMoreFilterOptions.PerformClick();
      Assert.Equal(new[] { tag }, Shown(page.WebShopOrdersTable, "Comment"));

      When<EditWebshopProductPricesDialog>(d => {
        Find(d, "TextBox_Price").Text = "12.50";
        // 1234567.89 without GST is stored with 15% added: 1234567.89 × 1.15 = 1419753.0735, saved
        // as 1419753.07 with its cents kept.
        Find(d, "TextBox_WholesaleExcl").Text = "1234567.89";
        // Boxes of null columns, showing "***", are left without typing.
        foreach (string box in new[] { "TextBox_Price2", "TextBox_Break2", "TextBox_WholesaleExcl" })
          typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find(d, box), new object[] { EventArgs.Empty });
        Click(d, "Button_OK");
      });
      DoubleClick(page.WebShopProductsTable, "PartNumber", tag + "-B");
      DataRow saved = Db().databaseDataSet.WebshopProducts.Select("PartNumber = '" + tag + "-B'").Single();
      Assert.Equal(12.5m, (decimal)saved["Price"]);
      // Price2 and Break2 must still be null after their boxes were left.
      Assert.Equal(new[] { DBNull.Value, DBNull.Value }, new[] { saved["Price2"], saved["Break2"] });
      Assert.Equal(1419753.07m, (decimal)saved["WholesalePrice"]);
      Assert.True((bool)saved["Changed"]);
      Close(form);
    }

    /// <summary>
    /// Sales two years back: one, two and three in three months running, from the first sale source.
    /// </summary>
    static DateTime AddSales(Database db) {
      DateTime first = new DateTime(DateTime.Today.Year - 2, DateTime.Today.Month, 1);
      for (int month = 0; month < 3; month++) {
        // Each sale is dated the 11th of its month, so a range from first to the end of the third
        // month holds all six sales.
        for (int n = 0; n <= month; n++) Add(db, db.databaseDataSet.Sales, "Date", first.AddMonths(month).AddDays(10), "Status", Sale.Status.Complete, "Source", 0);
      }
      return first;
    }

    static ReportsPage ShowMonthlySales(Form1 form) {
      ReportsPage page = Show<ReportsPage>(form);
      page.tabControlReportOptions.SelectedTab = page.tabPageReportSales;
      page.RadioButton_Reports33.Checked = true;
      return page;
    }

    [Fact]
    public void ReportsSelectDatesRedrawsTheGraphForThoseDates() {
      DateTime first = AddSales(Db());
      Form1 form = TestProgram.Start();
      failure = null;
      // The graph is drawn as the page first shows, before any choice on it.
      Assert.NotEmpty(Show<ReportsPage>(form).graph_data);
      ReportsPage page = ShowMonthlySales(form);
      When<ChooseDateRange>(d => {
        ((DateTimePicker)Find(d, "dateTimePicker_From")).Value = first;
        ((DateTimePicker)Find(d, "dateTimePicker_To")).Value = first.AddMonths(3).AddDays(-1);
        Click(d, "Button_OK");
      });
      // The dialog's From and To become the report range; From is read back from the options.
      page.Button_ReportsSelectDateRange.PerformClick();
      Assert.Equal(first, form.options.reports.filter_date_from.Date);
      // Other tests' sales of those months count too, in the same proportion.
      Assert.Equal(new[] { 1.0, 2.0, 3.0 }, page.graph_data.Select(v => v.Value / page.graph_data[0].Value));
      Close(form);
    }

    [Fact]
    public void ReportsGraphDrawsABarInProportionToEachValue() {
      DateTime first = AddSales(Db());
      Form1 form = TestProgram.Start("[reports]\nfilter_date_from=" + first.ToString("yyyy-MM-dd") + "\nfilter_date_to=" + first.AddMonths(3).AddDays(-1).ToString("yyyy-MM-dd"));
      failure = null;
      ReportsPage page = ShowMonthlySales(form);
      page.update_graph(false);
      // The graph is drawn into an off-screen bitmap of its own size, and SteelBlue pixels count
      // as bar pixels.
      Bitmap bitmap = new Bitmap(page.graph.Width, page.graph.Height);
      page.graph.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
      Func<int, int, bool> blue = (x, y) => bitmap.GetPixel(x, y).ToArgb() == Color.SteelBlue.ToArgb();
      // The bars' columns, then the height of each bar at its middle.
      int[] columns = Enumerable.Range(0, bitmap.Width).Where(x => Enumerable.Range(0, bitmap.Height).Any(y => blue(x, y))).ToArray();
      // Runs of adjacent x values become [start, end] bars. For example, columns 10, 11, 12, 20
      // and 21 give [10, 12] and [20, 21].
      int[][] bars = columns.Aggregate(new System.Collections.Generic.List<int[]>(), (l, x) => { if (l.Count == 0 || l[l.Count - 1][1] != x - 1) l.Add(new[] { x, x }); else l[l.Count - 1][1] = x; return l; }).ToArray();
      Assert.Equal(3, bars.Length);
      // Each bar's height is its count of blue pixels down its middle column, for example x = 11
      // for [10, 12].
      int[] heights = bars.Select(b => Enumerable.Range(0, bitmap.Height).Count(y => blue((b[0] + b[1]) / 2, y))).ToArray();
      // Ratios near 2 and 3 follow the one, two and three sales per month; the ranges allow for
      // pixel rounding.
      Assert.InRange(heights[1] / (double)heights[0], 1.8, 2.2);
      Assert.InRange(heights[2] / (double)heights[0], 2.7, 3.3);
      Close(form);
    }
  }
}
