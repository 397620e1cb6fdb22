/*
 * Fills Word templates with a sale's data and saves them as PDF files in the user's temp folder.
 * loadQuotationTemplate replaces angle-bracket placeholders with card, shipping and totals values,
 * and writes each sale part into the first table whose header starts with QTY. The three save
 * methods share one shape: show a progress dialog, check the template, start Word, open and fill
 * the document, build a path from the invoice number and customer name, then export to PDF. Each
 * returns the path on success or null on failure, and the finally block closes the dialog and
 * quits Word if it is still running.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using SqlDatabase;
using Utilities;

static partial class Module1
{
    /// <summary>
    /// Fills an already open quotation document in place and returns true on success. The sale's
    /// card and shipping method must each match exactly one row, or it returns false before any
    /// placeholder is replaced. Progress runs from 10 to 80. Any exception is logged, shown with
    /// its full text, and gives false.
    /// </summary>
    internal static bool loadQuotationTemplate(Microsoft.Office.Interop.Word.ApplicationClass wApp, Microsoft.Office.Interop.Word.Document doc, AuctionManager.ProgressDialog progress_dlg, Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
    {
        // Zero, passed as the third argument when each part's Discount is read.
        int default_discount = 0;
        Microsoft.Office.Interop.Word.Table table = null;
        DataRow[] parts = null;
        try
        {
            progress_dlg.set_major("Loading sale details...", 10);
            // Exactly one card row is required; zero or several matches stop the load before the
            // document is touched.
            DataRow[] card = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
            if (card.Length != 1)
            {
                if (!(log == null))
                    log.Error("#FUN.LDSQ.010", "Card '" + sale["CardID"] + "' not found.");
                MessageBox.Show("Error loading the sale data!", "Create Quotation Error");
                return false;
            }
            progress_dlg.set_major("Loading sale details...", 15);
            DataRow[] shipping = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (shipping.Length != 1)
            {
                if (!(log == null))
                    log.Error("#FUN.LDSQ.012", "Invalid shipping rows length (" + shipping.Length + ")");
                MessageBox.Show("Error loading the sale data!", "Create Quotation Error");
                return false;
            }
            progress_dlg.set_major("Loading sale details...", 20);
            // tax_rate is held as a percentage, so 15 becomes 0.15 here.
            float tax_rate = (float)(options.general.tax_rate / 100D);

            string invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            string customer_name = data.GetCardName(card[0]);
            Utilities.MSWord.FindAndReplace(wApp,
                "<Invoice Number>", invoice_number);
            DateTime sale_datetime = Ddb.GetDateTimeValue(sale,
                "Date");
            Utilities.MSWord.FindAndReplace(wApp,
                "<Date>", sale_datetime.ToShortDateString());
            // Address lines are joined with U+000B, Word's manual line break, so the address stays
            // in one paragraph.
            Utilities.MSWord.FindAndReplace(wApp,
                "<Customer Address>", data.GetSaleCardAddress(sale,
                ("" + '\u000B'), true));
            Utilities.MSWord.FindAndReplace(wApp,
                "<Customer Phone>", Ddb.GetStrValue(card[0], "Phone"));
            Utilities.MSWord.FindAndReplace(wApp,
                "<Customer Cell>", Ddb.GetStrValue(card[0], "CellPhone"));
            Utilities.MSWord.FindAndReplace(wApp,
                "<Customer Email>", Ddb.GetStrValue(card[0], "Email"));
            Utilities.MSWord.FindAndReplace(wApp,
                "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));
            Utilities.MSWord.FindAndReplace(wApp,
                "<Shipping Method>", Ddb.GetStrValue(shipping[0], "Label"));
            // The payment method placeholder is cleared, not filled.
            Utilities.MSWord.FindAndReplace(wApp,
                "<Payment Method>", "");
            // The ship date is the time the document is generated, not a value stored on the sale.
            DateTime now = DateTime.Now;
            Utilities.MSWord.FindAndReplace(wApp,
                "<Ship Date>", Time.ShortDateString(now));
            // Ship Via and Shipping Method both receive the shipping row's Label.
            Utilities.MSWord.FindAndReplace(wApp,
                "<Ship Via>", Ddb.GetStrValue(shipping[0], "Label"));
            // The page number is fixed at 1, however many pages the parts table spans.
            Utilities.MSWord.FindAndReplace(wApp,
                "<Page Number>", "1");
            progress_dlg.set_major("Loading sale details...", 30);
            table = null;
            // Word collections are 1-based, hence i + 1. The parts table is the first one with
            // more than two rows, at least three columns and a first cell starting with "QTY".
            for (int i = 0; i < doc.Tables.Count; i++)
            {
                if (((doc.Tables[(i + 1)].Rows.Count > 2) && (doc.Tables[(i + 1)].Columns.Count >= 3)) && doc.Tables[(i + 1)].Cell((1), (1)).Range.Text.ToUpper().StartsWith("QTY"))
                {
                    table = doc.Tables[(i + 1)];
                    break;
                }
            }
            // Without a parts table nothing can be filled, so Word is quit without saving changes
            // (the false argument) and false is returned.
            if (table == null)
            {
                if (!(log == null))
                    log.Error("#FUN.LDSQ.026", "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                MessageBox.Show("There was an error loading the template document! Please see the log for details.", "Quotation Template Error");
                {
                    object oFalse = false;
                    wApp.Quit(ref oFalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                }
                return false;
            }
            progress_dlg.set_major("Loading sale details...", 40);
            // AtLeast lets a row grow taller than its template height when a description wraps.
            table.Rows.HeightRule = Microsoft.Office.Interop.Word.WdRowHeightRule.wdRowHeightAtLeast;
            // Discount figures are written only when at least one part of this sale has a positive
            // discount; otherwise the discount cells are set to empty text.
            bool show_part_discount = (data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0);
            // A six-column table is taken to have a discount column at 5, pushing the subtotal to
            // 6; any other width writes no discount and puts the subtotal in column 5.
            bool has_discount_column = (table.Columns.Count == 6);
            parts = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]);
            for (int j = 0; j < parts.Length; j++)
            {
                // Progress moves from 50 toward 70 across the parts; with 4 parts, j = 2 gives 2 *
                // 20 / 4 + 50 = 60 in integer arithmetic. With no parts the loop is never entered,
                // so there is no division by zero here.
                progress_dlg.set_major("Loading sale details...", ((j * 20) / parts.Length) + 50);
                DataRow[] part = data.databaseDataSet.Stock.Select("ID = " + parts[j]["PartID"]);
                // Sale parts whose stock row is missing are skipped, but j still advances, so
                // their table row stays empty.
                if (part.Length == 1)
                {
                    // Row 1 is the header, so part j goes in row 2 + j.
                    table.Cell((2 + j), 1).Range.Text = "" + Ddb.GetIntValue(parts[j], "Quantity");
                    table.Cell((2 + j), 2).Range.Text = Ddb.GetStrValue(part[0], "PartNumber");
                    table.Cell((2 + j), 3).Range.Text = Ddb.GetStrValue(parts[j], "Description");
                    // Wrapping is tested on column 1, but the measurement below uses the
                    // description cell in column 3.
                    if (table.Cell((2 + j), 1).WordWrap)
                    {
                        // Measuring in points matches the units of Word cell width and height, so
                        // the ratio below compares like with like.
                        g.PageUnit = GraphicsUnit.Point;
                        // MeasureString wraps the text at the cell width to get the total height
                        // of the description.
                        SizeF size = g.MeasureString(Ddb.GetStrValue(parts[j], "Description"),
                            new Font(table.Cell((2 + j), 3).Range.Font.Name, table.Cell((2 + j), 3).Range.Font.Size),
                            (int)table.Cell((2 + j), 3).Width);
                        // desc_rows is the whole number of template rows the description needs, for
                        // example a 36 pt tall text in a 12 pt cell gives 3.
                        int desc_rows = (int)size.Height / (int)table.Cell((2 + j), 3).Height;
                        // When the description would reach into the last two rows, 48 rows are
                        // inserted before row 3 + j to make room for it and the parts that follow.
                        if ((2 + j + desc_rows) > (table.Rows.Count - 2))
                        {
                            for (int k = 0; k < 48; k++)
                            {
                                object before = table.Rows[(3 + j)];
                                table.Rows.Add(ref before);
                            }
                        }
                        // The loop stops when j is no longer below Rows.Count - 1.
                        while ((desc_rows > 1) && (j < (table.Rows.Count - 1)))
                        {
                            if (j < (table.Rows.Count - 1))
                            {
                                // Deleting the row below the current part lets the wrapped
                                // description take that space; with desc_rows = 3, two rows are
                                // removed and the next part fills the row after them.
                                table.Rows[(3 + j)].Delete();
                                desc_rows--;
                            }
                        }
                    }
                    decimal price = Ddb.GetDecimalValue(parts[j], "Price");
                    table.Cell((2 + j), 4).Range.Text = Strings.Decimal2DollarString(price);
                    if (has_discount_column)
                    {
                        decimal empty_discount = default_discount;
                        decimal discount = Ddb.GetDecimalValue(parts[j],
                            "Discount",
                            empty_discount);
                        string formatted_discount;
                        // f1 prints one decimal place, so a discount of 10 shows as 10.0.
                        if (show_part_discount)
                            formatted_discount = string.Format("{0:f1}", (double)discount);
                        else
                            formatted_discount = "";
                        table.Cell((2 + j), 5).Range.Text = formatted_discount;
                    }
                    // The line subtotal comes from GetSalePartSubtotal, not from the price and
                    // discount written above.
                    decimal part_subtotal = data.Functions.GetSalePartSubtotal(parts[j]);
                    int subtotal_column;
                    if (has_discount_column)
                        subtotal_column = 6;
                    else
                        subtotal_column = 5;
                    table.Cell((2 + j), subtotal_column).Range.Text = Strings.Decimal2DollarString(part_subtotal);
                }
            }
            progress_dlg.set_major("Loading sale details...", 80);
            // Subtotal, shipping, total and funds applied are read as stored on the sale row; none
            // is recomputed from the parts just written.
            decimal sale_subtotal = Ddb.GetDecimalValue(sale,
                "Subtotal");
            Utilities.MSWord.FindAndReplace(wApp,
                "<Subtotal>", Strings.Decimal2DollarString(sale_subtotal));
            decimal shipping_cost = Ddb.GetDecimalValue(sale,
                "ShippingCost");
            Utilities.MSWord.FindAndReplace(wApp,
                "<Shipping>", Strings.Decimal2DollarString(shipping_cost));
            // The total includes tax, so the tax part is total * rate / (1 + rate). For example, a
            // total of 115 at 15% gives 115 * 0.15 / 1.15 = 15.
            decimal gst = Ddb.GetDecimalValue(sale,
                "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
            Utilities.MSWord.FindAndReplace(wApp,
                "<GST>", Strings.Decimal2DollarString(gst));
            decimal total = Ddb.GetDecimalValue(sale,
                "Total");
            Utilities.MSWord.FindAndReplace(wApp,
                "<Total>", Strings.Decimal2DollarString(total));
            decimal funds_applied = Ddb.GetDecimalValue(sale,
                "FundsApplied");
            // Balance is Total minus FundsApplied; a total of 115 with 40 applied shows 75.
            decimal balance = Ddb.GetDecimalValue(sale,
                "Total") - funds_applied;
            Utilities.MSWord.FindAndReplace(wApp,
                "<Balance>", Strings.Decimal2DollarString(balance));
            // The comment text uses the MYOB comment format from the options.
            Utilities.MSWord.FindAndReplace(wApp,
                "<Comments>", FormatSaleComment(options.myob.comment_format,
                sale,
                card[0],
                data,
                options));
            return true;
        }
        catch (Exception e)
        {
            // COM and data errors both land here; the message box shows e.ToString(), stack trace
            // included.
            if (!(log == null))
                log.Error("#FUN.LDSQ.100", "Error loading the template document - " + e.ToString());
            MessageBox.Show("Error loading the template document!\r\n" + "Error: " + e.ToString(), "Quotation Error");
        }
        return false;
    }

    /// <summary>
    /// Builds the sale invoice PDF and returns its path. It returns null when the template check,
    /// the fill, the path check or the export fails, or when an exception is thrown.
    /// </summary>
    internal static string saveSaleInvoice(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
    {
        AuctionManager.ProgressDialog pd = null;
        {
            string sale_file_path;
            Microsoft.Office.Interop.Word.ApplicationClass wApp = null;
            pd = new AuctionManager.ProgressDialog();
            pd.set_minor("", (-1));
            pd.set_major("Checking template...", 0);
            // The dialog is shown before the try, so the finally closes it on every return inside
            // the try, early ones included.
            pd.Show();
            try
            {
                // A failed check returns null with no message from this method.
                if (!CheckInvoiceTemplate(pd,
                    options))
                        return null;
                pd.set_major("Loading template...", 5);
                // Word is started only after the template check passes, so a failed check never
                // launches it.
                wApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                Microsoft.Office.Interop.Word.Document doc = Utilities.MSWord.OpenWordDocument(wApp,
                    options.sales.invoice_template_filename);
                // The true flag is the only difference from the commercial invoice path, which
                // passes false. A failed fill stops the save.
                if (!LoadSaleInvoice(wApp,
                    doc,
                    pd,
                    options,
                    data,
                    log,
                    sale,
                    true,
                    g))
                        return null;
                pd.set_major("Saving temporary file...", 100);
                string invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat,
                    sale,
                    options.general.current_user_id);
                string customer_name = data.GetCardName(sale.CardID);
                // The path has the form user_path\temp\<invoice number> - <customer name>.pdf; an
                // invoice INV100 for a customer named A/B becomes INV100 - A-B.pdf after the
                // replacements below.
                sale_file_path = options.files.user_path + ("\\temp") + ("\\") + invoice_number + " - " + customer_name + ".pdf";
                // Slashes become dashes and pipes become spaces, as neither is allowed in a
                // Windows file name; they are replaced across the whole path.
                sale_file_path = sale_file_path.Replace('/', '-').Replace('|', ' ');
                // Any other invalid character is not cleaned; the save is abandoned and the user
                // is asked to edit the card.
                if (Utilities.Files.FilePathHasInvalidChars(sale_file_path))
                {
                    if (!(log == null))
                        log.Error("#FUN.SVSI.019", "File path contains invalid characters '" + sale_file_path + "'.");
                    MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                    return null;
                }
                if (!Utilities.MSWord.SaveAsPDF(doc,
                    sale_file_path))
                {
                    if (!(log == null))
                        log.Error("#FUN.SVSI.020", "Error saving the file '" + sale_file_path + "'.");
                    MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                    return null;
                }
                {
                    // Quitting with false discards the edits to the filled template. Nulling wApp
                    // keeps the finally from quitting Word a second time.
                    object oFalse = false;
                    wApp.Quit(ref oFalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                    wApp = null;
                }
                return sale_file_path;
            }
            catch (Exception e)
            {
                if (!(log == null))
                    log.Error("#FUN.SVSI.100", "Error saving the template document - " + e.ToString());
                MessageBox.Show("Error saving the template document!\r\n" + "Error: " + e.ToString(), "Invoice Error");
            }
            finally
            {
                pd.Close();
                // Reached with wApp still set only after an early return or an exception, so Word
                // is shut down on those paths too.
                if (wApp != null) Utilities.MSWord.Quit(wApp);
            }
        }
        return null;
    }

    /// <summary>
    /// Same flow as saveSaleInvoice, but with the commercial template and false passed to
    /// LoadSaleInvoice. Both write to the same file name, so one overwrites the other.
    /// </summary>
    internal static string saveCommercialInvoice(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
    {
        AuctionManager.ProgressDialog pd = null;
        {
            string sale_file_path;
            Microsoft.Office.Interop.Word.ApplicationClass wApp = null;
            pd = new AuctionManager.ProgressDialog();
            pd.set_minor("", (-1));
            pd.set_major("Checking template...", 0);
            pd.Show();
            try
            {
                if (!CheckCommercialInvoiceTemplate(pd,
                    options))
                        return null;
                pd.set_major("Loading template...", 5);
                // Word is started only after the commercial template check passes.
                wApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                Microsoft.Office.Interop.Word.Document doc = Utilities.MSWord.OpenWordDocument(wApp,
                    options.sales.commercial_invoice_template_filename);
                if (!LoadSaleInvoice(wApp,
                    doc,
                    pd,
                    options,
                    data,
                    log,
                    sale,
                    false,
                    g))
                        return null;
                pd.set_major("Saving temporary file...", 100);
                // The invoice number is built from the same sale invoice number format as in
                // saveSaleInvoice.
                string invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat,
                    sale,
                    options.general.current_user_id);
                string customer_name = data.GetCardName(sale.CardID);
                sale_file_path = options.files.user_path + ("\\temp") + ("\\") + invoice_number + " - " + customer_name + ".pdf";
                sale_file_path = sale_file_path.Replace('/', '-').Replace('|', ' ');
                if (Utilities.Files.FilePathHasInvalidChars(sale_file_path))
                {
                    if (!(log == null))
                        log.Error("#FUN.SVCI.019", "File path contains invalid characters '" + sale_file_path + "'.");
                    MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                    return null;
                }
                if (!Utilities.MSWord.SaveAsPDF(doc,
                    sale_file_path))
                {
                    if (!(log == null))
                        log.Error("#FUN.SVCI.020", "Error saving the file '" + sale_file_path + "'.");
                    MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                    return null;
                }
                {
                    // Quits Word without saving the filled template; wApp is then nulled so the
                    // finally skips its own Quit.
                    object oFalse = false;
                    wApp.Quit(ref oFalse, ref Utilities.MSWord.oNull,
                        ref Utilities.MSWord.oNull);
                    wApp = null;
                }
                return sale_file_path;
            }
            catch (Exception e)
            {
                if (!(log == null))
                    log.Error("#FUN.SVCI.100", "Error saving the template document - " + e.ToString());
                MessageBox.Show("Error saving the template document!\r\n" + "Error: " + e.ToString(), "Invoice Error");
            }
            finally
            {
                pd.Close();
                if (wApp != null) Utilities.MSWord.Quit(wApp);
            }
        }
        return null;
    }

    /// <summary>
    /// Same shape as the invoice savers, but it opens the quotation template and fills it with
    /// loadQuotationTemplate; returns the PDF path or null.
    /// </summary>
    internal static string saveSaleQuotation(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
    {
        AuctionManager.ProgressDialog pd = null;
        {
            string sale_file_path;
            Microsoft.Office.Interop.Word.ApplicationClass wApp = null;
            pd = new AuctionManager.ProgressDialog();
            pd.set_minor("", (-1));
            pd.set_major("Checking template...", 0);
            pd.Show();
            try
            {
                if (!CheckQuotationTemplate(pd,
                    options))
                        return null;
                pd.set_major("Loading template...", 5);
                wApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                Microsoft.Office.Interop.Word.Document doc = MSWord.OpenWordDocument(wApp,
                    options.sales.quotation_template_filename);
                // A false result, for example when the parts table is missing, stops the save.
                if (!loadQuotationTemplate(wApp,
                    doc,
                    pd,
                    options,
                    data,
                    log,
                    sale,
                    g))
                        return null;
                pd.set_major("Saving temporary file...", 100);
                // The name still uses the sale invoice number format, not a separate quotation
                // number.
                string invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat,
                    sale,
                    options.general.current_user_id);
                string customer_name = data.GetCardName(sale.CardID);
                // With the same invoice number and customer name, a quotation gets the same path
                // as that sale's invoice PDF.
                sale_file_path = options.files.user_path + ("\\temp") + ("\\") + invoice_number + " - " + customer_name + ".pdf";
                sale_file_path = sale_file_path.Replace('/', '-').Replace('|', ' ');
                if (Utilities.Files.FilePathHasInvalidChars(sale_file_path))
                {
                    if (!(log == null))
                        log.Error("#FUN.SVSQ.19", "File path contains invalid characters '" + sale_file_path + "'.");
                    MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                    return null;
                }
                if (!MSWord.SaveAsPDF(doc, sale_file_path))
                {
                    if (!(log == null))
                        log.Error("#FUN.SVSQ.020", "Error saving the file '" + sale_file_path + "'.");
                    MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                    return null;
                }
                {
                    object oFalse = false;
                    wApp.Quit(ref oFalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                    wApp = null;
                }
                return sale_file_path;
            }
            catch (Exception e)
            {
                if (!(log == null))
                    log.Error("#FUN.SVSQ.100", "Error saving the template document - " + e.ToString());
                // Unlike the invoice savers, the message points to the log instead of showing the
                // exception text.
                MessageBox.Show("Error saving the template document! Please see the log for details.", "Quotation Error");
            }
            finally
            {
                pd.Close();
                if (wApp != null) Utilities.MSWord.Quit(wApp);
            }
        }
        return null;
    }
}
