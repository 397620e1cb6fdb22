/*
 * Writes each sales document for one seeded sale and checks the text of the file it produces.
 * StartWithSale writes a template with placeholders and a six-row parts table, points every sales
 * template option at it, and adds a card, a shipping method and a two-part sale. Document runs one
 * routine with the window's options, data, log, that sale and a graphics object, while a timer
 * closes any modal dialog and records its title. Holds then expects no dialog plus the shared
 * fields, and Dispose closes the window after each test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SqlDatabase;
using Xunit;
using static AuctionManager.Tests.Ui;

namespace AuctionManager.Tests {
  /// <summary>The sales documents, filled through the Word stand-in from a sale in the database.</summary>
  public class SalesDocumentTests : IDisposable {
    static readonly string template = Path.Combine(TestProgram.home, "sale template.doc");
    /// <summary>
    /// Quantity, part number and description, tab-separated as in the template's table. Each test
    /// appends the price cells it expects, or none.
    /// </summary>
    const string red_line = "2\tRW-1\tRed widget\t", blue_line = "1\tBG-2\tBlue gadget\t";

    Form1 form;
    databaseDataSet.SalesRow sale;
    /// <summary>
    /// Titles of the dialogs the timer closed, in order. Holds requires it to be empty, and the
    /// error tests compare it.
    /// </summary>
    readonly List<string> shown = new List<string>();

    // Starts the program with every sales template set to one template file, and puts a card, two
    // parts and a sale of them (prices GST inclusive at the default 15%) in the database.
    void StartWithSale(bool service_order = false, string invoice_template = null) {
      File.WriteAllText(template, "No <Invoice Number>\n<Customer Address>\nWork: <Work Required>\n"
        + "QTY\tPart\tDescription\tPrice\tTotal\n" + string.Concat(Enumerable.Repeat("\t\t\t\t\n", 6))
        + "Subtotal <Subtotal> Shipping <Shipping> GST <GST> Total <Total>\n");
      form = TestProgram.Start("[sales]\ninvoice_template_filename=" + (invoice_template ?? template)
        + "\ncommercial_invoice_template_filename=" + template + "\npacking_list_template_filename=" + template
        + "\nquotation_template_filename=" + template + "\nservice_order_template_filename=" + template);
      Database data = form.data;
      // "[#]" in this format becomes the sale's ID, giving "INV-" plus the ID in both the document
      // and the file name.
      data.Configuration.SaleInvoiceNumberFormat = "INV-[#]";
      DataRow card = Add(data, data.databaseDataSet.Cards, "FirstName", "Homer", "LastName", "Simpson", "Business", false,
        "Address", "742 Evergreen Terrace", "City", "Springfield", "PostCode", "4321");
      DataRow ship = Add(data, data.databaseDataSet.ShippingMethods, "Label", "Courier");
      // The parts come to 2 × 11.50 + 23.00 = 46.00, and adding 5.75 shipping gives 51.75.
      sale = (databaseDataSet.SalesRow)Add(data, data.databaseDataSet.Sales, "CardID", card["ID"], "Date", DateTime.Today,
        "Source", 0, "Status", 1, "ShippingMethodID", ship["ID"], "Subtotal", 46m, "ShippingCost", 5.75m, "Total", 51.75m,
        "FundsApplied", 0m, "IsServiceOrder", service_order, "Comments", "Fix the red widget");
      foreach (var (number, description, quantity, price) in new[] { ("RW-1", "Red widget", 2, 11.5m), ("BG-2", "Blue gadget", 1, 23m) }) {
        DataRow part = Add(data, data.databaseDataSet.Stock, "PartNumber", number, "Description", description, "IsBuilt", false, "Inactive", false);
        Add(data, data.databaseDataSet.SaleParts, "SaleID", sale.ID, "PartID", part["ID"], "Quantity", quantity, "Price", price,
          "Discount", 0m, "Description", description);
      }
    }

    // Runs a document routine as the main window does, answering each modal dialog it shows (message
    // boxes; the template chooser is cancelled) and keeping its title; gives the text of the file written, or null.
    string Document<T>(Func<Options, Database, Utilities.Logging, databaseDataSet.SalesRow, System.Drawing.Graphics, T> routine) {
      // A WinForms timer ticks on the UI thread, and a modal dialog runs its own message loop, so
      // the tick can close a dialog while the routine waits on it.
      var timer = new Timer { Interval = 200 };
      timer.Tick += (s, e) => {
        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown.Add(dialog.Text); dialog.Close(); }
      };
      timer.Start();
      using (var g = form.CreateGraphics()) routine(form.options, form.data, form.log, sale, g);
      timer.Dispose();
      // The file is deleted once read so that a later call cannot read this one's output.
      // File.Delete does not throw when the file is absent.
      string file = form.options.files.user_path + "\\temp\\INV-" + sale.ID + " - Homer Simpson.pdf", text = File.Exists(file) ? File.ReadAllText(file) : null;
      File.Delete(file);
      return text;
    }

    // The document holds the invoice number, the card's name and address, and each expected line.
    void Holds(string text, params string[] lines) {
      Assert.Empty(shown);
      // "\v" separates the address lines within one field.
      foreach (string line in new[] { "No INV-" + sale.ID, "Homer Simpson\v742 Evergreen Terrace\vSpringfield 4321" }.Concat(lines))
        Assert.Contains(line, text);
    }

    public void Dispose() => Close(form);

    [Fact]
    public void InvoiceShowsPricesWithGst() {
      StartWithSale();
      string text = Document(Module1.PrintInvoiceTemplate2);
      Assert.Equal(text, Document(Printing.CreateInvoice));
      // GST is 51.75 / 1.15 × 0.15 = 45 × 0.15 = 6.75.
      Holds(text, red_line + "$11.50\t$23.00", blue_line + "$23.00\t$23.00", "Subtotal $46.00 Shipping $5.75 GST $6.75 Total $51.75");
      // A description longer than every row the template's table can give is reported, not a hang.
      form.data.databaseDataSet.SaleParts.Select("SaleID = " + sale.ID + " AND Quantity = 2").Single()["Description"] = string.Concat(Enumerable.Repeat("Red widget, told at length. ", 150));
      // The description, a 28-character phrase repeated 150 times, needs more rows than the
      // template's six. The routine shows "Invoice Error" and writes no file.
      Assert.Null(Document(Printing.CreateInvoice));
      Assert.Equal(new[] { "Invoice Error" }, shown);
    }

    [Fact]
    public void CommercialInvoiceShowsPricesWithoutGst() {
      StartWithSale();
      string text = Document(Module1.PrintCommercialInvoiceTemplate2);
      Assert.Equal(text, Document(Printing.CreateCommercialInvoice));
      // Without GST: 11.50 / 1.15 = 10.00, 23.00 / 1.15 = 20.00, 46.00 / 1.15 = 40.00 and 5.75 /
      // 1.15 = 5.00. GST and the total stay as on the invoice.
      Holds(text, red_line + "$10.00\t$20.00", blue_line + "$20.00\t$20.00", "Subtotal $40.00 Shipping $5.00 GST $6.75 Total $51.75");
      // Amounts past seven digits keep their cents.
      form.data.databaseDataSet.SaleParts.Select("SaleID = " + sale.ID + " AND Quantity = 2").Single()["Price"] = 123456.78m;
      // 123456.78 / 1.15 = 107353.72, and twice that is 214707.44.
      Assert.Contains(red_line + "$107353.72\t$214707.44", Document(Printing.CreateCommercialInvoice));
    }

    [Fact]
    public void QuotationShowsPricesAsSold() {
      StartWithSale();
      string text = Document(Module1.PrintQuotationTemplate2);
      // Each of the other routines must write exactly the quotation's text.
      foreach (string copy in new[] { Document(Printing.CreateQuotation), Document(Module1.SaveQuotationAsPdf), Document(Module1.GenerateQuotationDocument) })
        Assert.Equal(text, copy);
      Holds(text, red_line + "$11.50\t$23.00", blue_line + "$23.00\t$23.00", "Subtotal $46.00 Shipping $5.75 GST $6.75 Total $51.75");
    }

    [Fact]
    public void PackingListShowsNoPrices() {
      StartWithSale();
      string text = Document(Module1.PrintPackingListTemplate2);
      Holds(text, red_line, blue_line);
      Assert.DoesNotContain("$", text);
    }

    [Fact]
    public void ServiceOrderShowsTheWorkAndParts() {
      StartWithSale(service_order: true);
      string text = Document(Module1.PrintServiceOrderTemplate);
      Holds(text, "Work: Fix the red widget", red_line, blue_line);
    }

    [Fact]
    public void ServiceOrderOfAnotherSaleIsRefused() {
      StartWithSale();
      // This sale is not a service order, so the routine shows "Data Error" and writes nothing.
      Assert.Null(Document(Module1.PrintServiceOrderTemplate));
      Assert.Equal(new[] { "Data Error" }, shown);
    }

    [Fact]
    public void MissingTemplateOrPartsTableIsReportedAndNothingWritten() {
      StartWithSale(invoice_template: template + ".missing");
      Assert.Null(Document(Module1.PrintInvoiceTemplate));
      // The missing template first brings up the chooser, which the timer cancels, and then the
      // error. A template without a parts table gives the error alone.
      Assert.Equal(new[] { "Select Sale Invoice Template File", "Invoice Template Error" }, shown);
      shown.Clear();
      File.WriteAllText(template + ".missing", "No <Invoice Number>\n");
      Assert.Null(Document(Module1.PrintInvoiceTemplate));
      Assert.Equal(new[] { "Invoice Template Error" }, shown);
    }
  }
}
