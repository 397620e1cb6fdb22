/*
 * Drives the sales and suppliers tabs of the main window through their buttons and dialogs, then
 * checks both the database as saved (read again through Reread) and the grids. Each test starts
 * the program on a fresh profile, adds its rows through Add, and opens its tab with View. Dialogs
 * that a click opens are answered by When timers, which must be set up before the click because
 * PerformClick blocks until a modal dialog closes. Faults in those answers land in the shared
 * failure field, which each test asserts is still null.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AuctionManager.Tests.Ui;

namespace AuctionManager.Tests {
  /// <summary>The sales and the suppliers/purchase orders tabs of the main window, driven as a user does.</summary>
  public class SalesViewTests : IDisposable {
    /// <summary>
    /// Set by each test when it starts the program, and closed by Dispose.
    /// </summary>
    Form1 form;

    /// <summary>
    /// xUnit builds a new instance for each test, so this clears a fault that an earlier test's
    /// dialog left in the static field.
    /// </summary>
    public SalesViewTests() => failure = null;

    /// <summary>A pending sale of today to Ned Flanders, sent by courier.</summary>
    DataRow AddSale() {
      var set = form.data.databaseDataSet;
      // Business false with this first and last name is what makes the document file name end in "
      // - Ned Flanders.pdf", as Written expects.
      DataRow card = Add(form.data, set.Cards, "FirstName", "Ned", "LastName", "Flanders", "Business", false);
      DataRow courier = Add(form.data, set.ShippingMethods, "Label", "Courier");
      // Subtotal and Total are both 10 with no shipping cost, and each Add asserts that the row
      // was stored.
      return Add(form.data, set.Sales, "CardID", card["ID"], "Date", DateTime.Now, "Status", Sale.Status.Pending, "Source", 0,
        "ShippingMethodID", courier["ID"], "Subtotal", 10m, "ShippingCost", 0m, "Total", 10m, "FundsApplied", 0m, "IsServiceOrder", false);
    }

    /// <summary>Opens the tab of the view T, from another tab as a user does, so that it shows what is in the database.</summary>
    T View<T>() where T : Control {
      // Single throws unless exactly one tab's first control is a T.
      TabPage tab = form.TabControl_Main.TabPages.Cast<TabPage>().Single(t => t.Controls[0] is T);
      // Moving to another tab first makes the selection that follows a real change of tab.
      form.TabControl_Main.SelectedTab = form.TabControl_Main.TabPages.Cast<TabPage>().First(t => t != tab);
      form.TabControl_Main.SelectedTab = tab;
      // Lets the tab's handlers run before the view is handed back.
      Application.DoEvents();
      return (T)tab.Controls[0];
    }

    /// <summary>Starts the program with this profile, invoices numbered INV-[#], and selects a new sale (AddSale) on the Sales tab.</summary>
    SalesPage SelectNewSale(string profile, out DataRow sale) {
      form = TestProgram.Start(profile);
      // The tests expect this format to give "INV-" followed by the sale's ID, for example INV-42
      // for sale 42.
      form.data.Configuration.SaleInvoiceNumberFormat = "INV-[#]";
      sale = AddSale();
      SalesPage page = View<SalesPage>();
      Select(page.SalesTable, "SaleID", sale["ID"]);
      return page;
    }

    /// <summary>Clicks the sale's document button, which must show no window, and reads the document it wrote.</summary>
    string Written(Button button, DataRow sale) {
      // Any modal form shown during the click makes the timer throw; When stores that fault in
      // failure and closes the form. Disposing the timer after the click stops the watch.
      using (When<Form>(f => throw new Exception("\"" + f.Text + "\" was shown"), f => f.Modal))
        button.PerformClick();
      Assert.Null(failure);
      // The file is read as text, so the plain text template's title line can be found in it.
      return File.ReadAllText(form.options.files.user_path + "\\temp\\INV-" + sale["ID"] + " - Ned Flanders.pdf");
    }

    /// <summary>
    /// Single throws when no row, or more than one row, holds the ID; Equals on the boxed values
    /// needs the cell and the ID to be of the same type.
    /// </summary>
    static void Select(DataGridView grid, string id_column, object id) =>
      Utilities.DGV.SelectRow(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[id_column].Value.Equals(id)).Index);

    /// <summary>A sale document template, "title &lt;Invoice Number&gt;" above a table of six empty rows.</summary>
    static string Template(string title) {
      string template = Path.Combine(TestProgram.home, "view " + title + ".doc");
      // Writes the title with the placeholder on one line, a tab-separated header, then six lines
      // of four tabs, each giving five empty cells.
      File.WriteAllText(template, title + " <Invoice Number>\nQTY\tPart\tDescription\tPrice\tTotal\n" + string.Concat(Enumerable.Repeat("\t\t\t\t\n", 6)));
      return template;
    }

    /// <summary>
    /// Runs after every test, and closes the window that the test started.
    /// </summary>
    public void Dispose() => Close(form);

    [Fact]
    public void NewSaleOfACardAndTwoPartsIsSavedWithItsTotals() {
      form = TestProgram.Start();
      var set = form.data.databaseDataSet;
      DataRow card = Add(form.data, set.Cards, "FirstName", "Marge", "LastName", "Bouvier", "Business", false);
      // The stock IDs are kept so the part dialog can select exactly these two rows.
      int[] parts = new[] { ("WIG-1", 12.5m), ("WIG-2", 7.25m) }.Select(p => {
        Add(form.data, set.WebshopProducts, "PartNumber", p.Item1, "Price", p.Item2);
        return (int)Add(form.data, set.Stock, "PartNumber", p.Item1, "Description", "Blue wig", "Inactive", false, "IsBuilt", false)["ID"];
      }).ToArray();
      SalesPage page = View<SalesPage>();
      // The card dialog's answer sets up the part dialog's answer before it clicks OK, because
      // that click opens the part dialog and blocks.
      When<SelectCardDialog>(d => {
        When<SelectPartDialog>(p => {
          // Rows that are not one of the two parts are deselected.
          foreach (DataGridViewRow row in ((DataGridView)p.Controls.Find("PartsTable", true)[0]).Rows)
            row.Selected = parts.Contains((int)row.Cells["ColumnID"].Value);
          Click(p, "Button_OK");
        });
        Select((DataGridView)d.Controls.Find("CardsTable", true)[0], "ID", card["ID"]);
        Click(d, "Button_OK");
      });
      page.Button_NewSale.PerformClick();
      Assert.Null(failure);
      var saved = Reread(form);
      DataRow sale = saved.Sales.Select("CardID = " + card["ID"]).Single();
      // 12.5 + 7.25 = 19.75, and with no shipping cost Total equals Subtotal.
      Assert.Equal(new object[] { 19.75m, 19.75m, Sale.Status.Pending }, new[] { sale["Subtotal"], sale["Total"], sale["Status"] });
      // Sorting makes the check independent of the order of the saved lines.
      Assert.Equal(new[] { 7.25m, 12.5m }, saved.SaleParts.Select("SaleID = " + sale["ID"]).Select(line => (decimal)line["Price"]).OrderBy(price => price));
      Assert.Equal(sale["ID"], page.SalesTable.CurrentRow.Cells["SaleID"].Value);
      Assert.Equal(19.75m, page.SalesTable.CurrentRow.Cells["SaleSale Total"].Value);
      Assert.Equal(2, page.SalePartsTable.Rows.Count);
    }

    [Fact]
    public void CtrlSSavesTheChangedStatus() {
      SalesPage page = SelectNewSale("", out DataRow sale);
      // The status constants serve as indexes into the combo box.
      page.ComboBox_SaleStatus.SelectedIndex = Sale.Status.Shipped;
      // The key as it reaches the grid that has the focus.
      MethodInfo key = typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
      // ProcessCmdKey is protected, so it is called by reflection; true means the key was handled.
      Assert.True((bool)key.Invoke(page.SalesTable, new object[] { new Message(), Keys.Control | Keys.S }));
      Assert.Equal(Sale.Status.Shipped, Reread(form).Sales.Select("ID = " + sale["ID"]).Single()["Status"]);
      // The grid shows the status as its name, not as its number.
      Assert.Equal("Shipped", page.SalesTable.CurrentRow.Cells["SaleStatus"].Value);
    }

    [Fact]
    public void InvoiceOfTheSelectedSaleIsWritten() {
      SalesPage page = SelectNewSale("[sales]\ninvoice_template_filename=" + Template("Invoice"), out DataRow sale);
      Assert.Contains("Invoice INV-" + sale["ID"], Written(page.Button_Invoice, sale));
    }

    [Fact]
    public void EmailOfTheSelectedSaleIsSentWithItsInvoiceAndRecorded() {
      // A unique subject keeps mail and EmailsSent rows from other runs out of the match.
      string subject = "Sale " + Guid.NewGuid().ToString("N");
      SalesPage page = SelectNewSale(AttentionTests.mail_profile + "\n[sales]\ninvoice_template_filename=" + Template("Invoice"), out DataRow sale);
      When<SendMailDialog>(d => {
        d.Controls.Find("TextBox_MailTo", true)[0].Text = "ned@example.com";
        d.Controls.Find("TextBox_MailSubject", true)[0].Text = subject;
        ((CheckBox)d.Controls.Find("CheckBox_AttachInvoice", true)[0]).Checked = true;
        Click(d, "Button_OK");
      });
      page.Button_EmailSale.PerformClick();
      Assert.Null(failure);
      // Sending and recording may finish later, so messages are pumped for up to 20 seconds until
      // exactly one mail and one row carry the subject.
      Assert.True(Wait(() => AttentionTests.Mail(subject).Length == 1 && form.data.databaseDataSet.EmailsSent.Select("Subject = '" + subject + "'").Length == 1));
      Assert.Contains("filename=\"INV-" + sale["ID"] + " - Ned Flanders.pdf\"", AttentionTests.Mail(subject)[0]);
      Assert.Equal("ned@example.com", Reread(form).EmailsSent.Select("Subject = '" + subject + "'").Single()["ToEmail"]);
    }

    [Fact]
    public void SaleMarkedAsAServiceOrderIsSavedSoAndItsServiceOrderWritten() {
      SalesPage page = SelectNewSale("[sales]\nservice_order_template_filename=" + Template("Service Order"), out DataRow sale);
      page.CheckBox_SaleServiceOrder.Checked = true;
      page.Button_SaveSale.PerformClick();
      Assert.True((bool)Reread(form).Sales.Select("ID = " + sale["ID"]).Single()["IsServiceOrder"]);
      // The box must still be checked after saving.
      Assert.True(page.CheckBox_SaleServiceOrder.Checked);
      Assert.Contains("Service Order INV-" + sale["ID"], Written(page.Button_ServiceOrder, sale));
    }

    [Fact]
    public void PurchaseOrderReceivedInFullRaisesTheStockCount() {
      form = TestProgram.Start();
      var set = form.data.databaseDataSet;
      DataRow supplier = Add(form.data, set.Suppliers, "Name", "Acme", "CurrencyID", -1);
      // 7 is the Count of 2 plus the MOQ of 5: the quantity the test expects add_part to order and
      // a Complete order to receive.
      DataRow part = Add(form.data, set.Stock, "PartNumber", "ANVIL", "Description", "Anvil", "Count", 2, "MOQ", 5, "IsBuilt", false, "Inactive", false);
      SuppliersPage page = View<SuppliersPage>();
      Select(page.SuppliersTable, "SupplierID", supplier["ID"]);
      When<EditPurchaseOrderDialog>(d => {
        d.add_part(part);
        ((ComboBox)d.Controls.Find("ComboBox_Status", true)[0]).SelectedIndex = PurchaseOrder.Status.Complete;
        Click(d, "Button_OK");
      });
      page.Button_NewPurchaseOrder.PerformClick();
      Assert.Null(failure);
      var saved = Reread(form);
      Assert.Equal(7, saved.Stock.Select("ID = " + part["ID"]).Single()["Count"]);
      DataRow order = saved.PurchaseOrders.Select("SupplierID = " + supplier["ID"]).Single();
      // Contains is used because the grid may list other orders.
      Assert.Contains(order["ID"], page.PurchaseOrdersTable.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PurchaseOrderID"].Value));
    }

    [Fact]
    public void SupplierAddedShowsInItsGrid() {
      form = TestProgram.Start();
      SuppliersPage page = View<SuppliersPage>();
      // A unique name, so Single can only find this supplier.
      string name = "Supplier " + Guid.NewGuid().ToString("N");
      When<EditSupplierDialog>(d => {
        d.Controls.Find("TextBox_Name", true)[0].Text = name;
        Click(d, "Button_OK");
      });
      page.Button_NewSupplier.PerformClick();
      Assert.Null(failure);
      Assert.Single(Reread(form).Suppliers.Select("Name = '" + name + "'"));
      Assert.Equal(name, page.SuppliersTable.CurrentRow.Cells["SupplierName"].Value);
    }
  }
}
