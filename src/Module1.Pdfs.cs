/*
 * Fills Word templates with one sale's data and saves the result as a PDF in the user's temp
 * folder. SaveInvoicePdf, SaveCommercialInvoicePdf and SaveQuotationPdf follow the same steps:
 * show a progress dialog, check the template, start Word, open the template, fill it through a
 * loader (LoadSaleInvoice or LoadQuotationDocument), build the file path, save as PDF and quit
 * Word. They return the saved path, or null after any failure. The loader replaces <...>
 * placeholders and writes one table row per sale part; its <Comments> text comes from
 * FormatSingleLineComment, which runs the comment format through TranslateStandardMacros. Errors
 * are written to the log when one is given and are also shown in a message box.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Word;
using AuctionManager;
using SqlDatabase;
using AuctionManagerResources;
using Utilities;
using System.Net.Mail;
using Attachment = System.Net.Mail.Attachment;


static partial class Module1
{
    internal static bool LoadQuotationDocument(ApplicationClass wApp, Document doc, ProgressDialog progress_dlg, Options options, Database data, Logging log, databaseDataSet.SalesRow sale, System.Drawing.Graphics g)
    {
        // Set on every branch and in the catch, so the method returns true only when the whole
        // template was filled; on the template-not-found branch Word has already been quit.
        bool ret;
        DataRow[] card_rows = null;
        DataRow[] shipping_rows = null;
        float tax_rate;
        string invoice_number;
        string sale_card_name;
        int any_discount;
        Table table;
        int i;
        DataRow[] sale_part_rows;
        decimal price;
        decimal default_discount;
        decimal discount;
        string discount_text;
        decimal subtotal;
        DataRow[] stock_rows;
        DateTime ship_time;
        int desc_rows;
        int new_rows;
        System.Drawing.SizeF desc_size;
        System.Drawing.Font desc_font = null;
        object oRow;

        // Steps run in a fixed order: look up the card and the shipping method, replace the header
        // placeholders, find the parts table, fill one row per part, then replace the totals
        // placeholders.
        try
        {
            // Loads data
            progress_dlg.set_major("Loading sale details...", 10);

            // The filter is built by joining the sale's CardID into the text, so it matches on the
            // card's ID column; anything other than exactly one match ends the method with false.
            card_rows = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
            if (card_rows.Length != 1)
            {
                // Every log call is guarded because callers may pass a null log; the message box
                // is shown either way.
                if (log != null)
                {
                    log.Error("#FUN.LDSQ.010", "Card '" + sale["CardID"] + "' not found.");
                }
                MessageBox.Show("Error loading the sale data!", "Create Quotation Error");
                ret = false;
            }
            else
            {
                progress_dlg.set_major("Loading sale details...", 15);

                // The shipping method must also match exactly one row, because both <Shipping
                // Method> and <Ship Via> read its Label.
                shipping_rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
                if (shipping_rows.Length != 1)
                {
                    if (log != null)
                    {
                        log.Error("#FUN.LDSQ.012", "Invalid shipping rows length (" + shipping_rows.Length + ")");
                    }
                    MessageBox.Show("Error loading the sale data!", "Create Quotation Error");
                    ret = false;
                }
                else
                {
                    progress_dlg.set_major("Loading sale details...", 20);

                    // The option holds a percentage, so 15 becomes 0.15 here; it is used only for
                    // the GST figure at the end.
                    tax_rate = (float)(options.general.tax_rate / 100.0);

                    // The quotation uses the same invoice-number format as invoices, so the number
                    // in the document matches the one the save methods put in the file name.
                    invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
                    sale_card_name = data.GetCardName(card_rows[0]);

                    // Template
                    Utilities.MSWord.FindAndReplace(wApp, "<Invoice Number>", invoice_number);
                    Utilities.MSWord.FindAndReplace(wApp, "<Date>", Ddb.GetDateTimeValue(sale, "Date").ToShortDateString());
                    // The address lines are joined with character 11, which Word shows as a manual
                    // line break, so the whole address stays in one paragraph.
                    Utilities.MSWord.FindAndReplace(wApp, "<Customer Address>", data.GetSaleCardAddress(sale, "" + '\u000b', true));
                    Utilities.MSWord.FindAndReplace(wApp, "<Customer Phone>", Ddb.GetStrValue(card_rows[0], "Phone"));
                    Utilities.MSWord.FindAndReplace(wApp, "<Customer Cell>", Ddb.GetStrValue(card_rows[0], "CellPhone"));
                    Utilities.MSWord.FindAndReplace(wApp, "<Customer Email>", Ddb.GetStrValue(card_rows[0], "Email"));
                    Utilities.MSWord.FindAndReplace(wApp, "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));
                    Utilities.MSWord.FindAndReplace(wApp, "<Shipping Method>", Ddb.GetStrValue(shipping_rows[0], "Label"));
                    // Replaced with an empty string, so the quotation never shows a payment
                    // method.
                    Utilities.MSWord.FindAndReplace(wApp, "<Payment Method>", "");
                    // The ship date is the time the document is made, not a value read from the
                    // sale.
                    ship_time = System.DateTime.Now;
                    Utilities.MSWord.FindAndReplace(wApp, "<Ship Date>", Time.ShortDateString(ship_time));
                    Utilities.MSWord.FindAndReplace(wApp, "<Ship Via>", Ddb.GetStrValue(shipping_rows[0], "Label"));
                    Utilities.MSWord.FindAndReplace(wApp, "<Page Number>", "1");

                    // Find parts table
                    progress_dlg.set_major("Loading sale details...", 30);

                    // Word collections are 1-based, hence doc.Tables[i+1] for the 0-based loop
                    // counter.
                    table = null;
                    for (i = 0; i < doc.Tables.Count; i++)
                    {
                        // The parts table is the first table with more than two rows, at least
                        // three columns and a first cell starting with QTY in any letter case;
                        // Range.Text of a cell also carries Word's end-of-cell marks, so
                        // StartsWith is used rather than an equality test.
                        if (doc.Tables[i+1].Rows.Count > 2 && doc.Tables[i+1].Columns.Count >= 3 && doc.Tables[i+1].Cell(1,1).Range.Text.ToUpper().StartsWith("QTY"))
                        {
                            table = doc.Tables[i+1];
                            break;
                        }
                    }
                    if (table == null)
                    {
                        if (log != null)
                        {
                            log.Error("#FUN.LDSQ.026", "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                        }
                        MessageBox.Show("There was an error loading the template document! Please see the log for details.", "Quotation Template Error");
                        object oAlert;
                        // Passing false as SaveChanges makes Word close without writing the partly
                        // filled template back to disk.
                        oAlert = false;
                        wApp.Quit(ref oAlert, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                        ret = false;
                    }
                    else
                    {
                        // Fill it with parts
                        progress_dlg.set_major("Loading sale details...", 40);

                        // With the at-least rule a row keeps its template height as a minimum but
                        // can grow to fit longer text.
                        table.Rows.HeightRule = WdRowHeightRule.wdRowHeightAtLeast;
                        // any_discount is 1 when at least one of this sale's lines has a Discount
                        // above 0; when none do, the discount column is left blank on every row.
                        any_discount = (data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0) ? 1 : 0;
                        bool showDiscounts = (any_discount == 1);
                        // Only a six-column table gets a discount column; with fewer columns the
                        // line total goes into column 5 instead of column 6.
                        bool hasDiscountColumn = (table.Columns.Count == 6);
                        sale_part_rows = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]);
                        for (i = 0; i < sale_part_rows.Length; i++)
                        {
                            // Spreads the part rows over 50 to 69 percent; with 4 parts the bar
                            // shows 50, 55, 60 and 65. The division cannot be by zero because the
                            // loop body runs only when there is at least one part.
                            progress_dlg.set_major("Loading sale details...", i * 20 / sale_part_rows.Length + 50);

                            // A line whose PartID does not match exactly one Stock row is skipped,
                            // but i still advances, so its table row stays empty and later parts
                            // keep their own row numbers.
                            stock_rows = data.databaseDataSet.Stock.Select("ID = " + sale_part_rows[i]["PartID"]);
                            if (stock_rows.Length == 1)
                            {
                                // Row 1 holds the headers, so the part at index i goes into row i
                                // + 2.
                                table.Cell(i + 2, 1).Range.Text = "" + Ddb.GetIntValue(sale_part_rows[i], "Quantity");
                                table.Cell(i + 2, 2).Range.Text = Ddb.GetStrValue(stock_rows[0], "PartNumber");
                                table.Cell(i + 2, 3).Range.Text = Ddb.GetStrValue(sale_part_rows[i], "Description");
                                if (table.Cell(i + 2, 1).WordWrap)
                                {
                                    // Measuring in points puts the text height in the same unit as
                                    // Word's cell Width and Height.
                                    g.PageUnit = System.Drawing.GraphicsUnit.Point;
                                    desc_font = new System.Drawing.Font(table.Cell(i + 2, 3).Range.Font.Name, table.Cell(i + 2, 3).Range.Font.Size);
                                    // The width limit makes MeasureString wrap the description at
                                    // the cell width, so the height covers every wrapped line.
                                    desc_size = g.MeasureString(Ddb.GetStrValue(sale_part_rows[i], "Description"), desc_font, (int)table.Cell(i + 2, 3).Width);
                                    // Integer division by the cell height gives how many template
                                    // rows the text fills; for example 30 points of text in
                                    // 12-point cells gives 30 / 12 = 2.
                                    desc_rows = (int)desc_size.Height / (int)table.Cell(i + 2, 3).Height;
                                    // The last two rows are left for the totals, so when this
                                    // line's text would reach them, more rows are added first.
                                    if ((i + 2) + desc_rows > (table.Rows.Count - 2))
                                    {   // add new row/row_count that doesn't spill onto subtotals
                                        // Rows.Add inserts each new row before row i + 3, so all
                                        // 48 rows go directly below the current line and above the
                                        // totals.
                                        for (new_rows = 0; new_rows < 48; new_rows++)
                                        {
                                            oRow = table.Rows[i + 3];
                                            table.Rows.Add(ref oRow);
                                        }
                                    }
                                    // Removes the row below once for every extra line the
                                    // description needs, so a description of 3 rows deletes 2; the
                                    // current row then grows under the at-least height rule to
                                    // hold the text.
                                    while ((desc_rows > 1) && (i < table.Rows.Count - 1))
                                    {
                                        if (i < table.Rows.Count - 1)
                                        {
                                            table.Rows[i + 3].Delete();
                                            desc_rows--;
                                        }
                                    }
                                }
                                // Price is written per unit, while the last column holds the line
                                // total from GetSalePartSubtotal.
                                price = Ddb.GetDecimalValue(sale_part_rows[i], "Price");
                                table.Cell(i + 2, 4).Range.Text = Strings.Decimal2DollarString(price);
                                if (hasDiscountColumn)
                                {
                                    // discount
                                    default_discount = 0;
                                    // A missing Discount reads as default_discount, which is 0.
                                    discount = Ddb.GetDecimalValue(sale_part_rows[i], "Discount", default_discount);
                                    if (showDiscounts)
                                    {
                                        // One decimal place, so 12.5 shows as 12.5 and a line
                                        // without a discount shows 0.0 when another line in the
                                        // sale has one.
                                        discount_text = String.Format("{0:f1}", (double)discount);
                                    }
                                    else
                                    {
                                        discount_text = "";
                                    }
                                    table.Cell(i + 2, 5).Range.Text = discount_text;
                                }
                                // The line total is Price × Quantity × (1 − Discount / 100); 2 at
                                // 10.00 with a 10 discount gives 18.00.
                                subtotal = data.Functions.GetSalePartSubtotal(sale_part_rows[i]);
                                table.Cell(i + 2, hasDiscountColumn ? 6 : 5).Range.Text = Strings.Decimal2DollarString(subtotal);
                            }
                        }

                        // Template
                        progress_dlg.set_major("Loading sale details...", 80);

                        // The totals come from the sale row itself rather than being summed from
                        // the table rows written above.
                        decimal sale_subtotal = Ddb.GetDecimalValue(sale, "Subtotal");
                        Utilities.MSWord.FindAndReplace(wApp, "<Subtotal>", Strings.Decimal2DollarString(sale_subtotal));
                        decimal shipping_cost = Ddb.GetDecimalValue(sale, "ShippingCost");
                        Utilities.MSWord.FindAndReplace(wApp, "<Shipping>", Strings.Decimal2DollarString(shipping_cost));
                        // The total is tax-inclusive, so GST is extracted with total × r/(1+r). At
                        // 15%, a total of 115.00 gives 115 × 0.15/1.15 = 15.00.
                        decimal gst = Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
                        Utilities.MSWord.FindAndReplace(wApp, "<GST>", Strings.Decimal2DollarString(gst));
                        decimal sale_total = Ddb.GetDecimalValue(sale, "Total");
                        Utilities.MSWord.FindAndReplace(wApp, "<Total>", Strings.Decimal2DollarString(sale_total));
                        // The balance is the total less the funds already applied, so a total of
                        // 115.00 with 50.00 applied shows 65.00.
                        decimal funds_applied = Ddb.GetDecimalValue(sale, "FundsApplied");
                        decimal balance_due = Ddb.GetDecimalValue(sale, "Total") - funds_applied;
                        Utilities.MSWord.FindAndReplace(wApp, "<Balance>", Strings.Decimal2DollarString(balance_due));
                        // The comment format from the options is expanded with the sale and card,
                        // and its line breaks become spaces so it fits on one line.
                        Utilities.MSWord.FindAndReplace(wApp, "<Comments>", FormatSingleLineComment(options.myob.comment_format, sale, card_rows[0], data, options));

                        ret = true;
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            // Any exception from Word or the data lookups ends here; Word is not quit in this
            // path, so the caller has to close it.
            if (log != null)
            {
                log.Error("#FUN.LDSQ.100", "Error loading the template document - " + ex.ToString());
            }
            MessageBox.Show("Error loading the template document!\r\nError: " + ex.ToString(), "Quotation Error");
            ret = false;
        }
        return ret;
    }

	// Creates the invoice file, returns the full path of the invoice file if it was
	// created successfully, and returns null if not
    internal static string SaveInvoicePdf(Options options, Database data, Logging log, databaseDataSet.SalesRow sale, System.Drawing.Graphics g)
    {
        // Shows progress, checks the template, fills it with LoadSaleInvoice, then saves it as a
        // PDF; the caller gets the file path on success and null on any failure.
        ProgressDialog progress_dlg = null;
        string file_path;
        ApplicationClass wApp = null;
        String ret;
        System.Exception ex;
        Document doc = null;
        String sale_card_name;
        String invoice_number;

        sale_card_name = null;
        invoice_number = null;
        file_path = null;
        ex = null;
        // Startup the progress dialog
        progress_dlg = new ProgressDialog();
        // A minor value of -1 is passed together with an empty label; only the major progress is
        // updated below.
        progress_dlg.set_minor("", -1);
        progress_dlg.set_major("Checking template...", 0);
        progress_dlg.Show();
        try
        {
            // Checks the template exists and is a valid docx file
            if (CheckInvoiceTemplate(progress_dlg, options) == false)
            {
                ret = null;
            }
            else
            {
                // Word is started only after the template check passes, so a failed check never
                // starts Word.
                progress_dlg.set_major("Loading template...", 5);

                // Opens the template
                wApp = new ApplicationClass();
                doc = Utilities.MSWord.OpenWordDocument(wApp, options.sales.invoice_template_filename);
                // The return null here is inside the try, so the finally block still closes the
                // progress dialog and quits Word.
                if (LoadSaleInvoice(wApp, doc, progress_dlg, options, data, log, sale, true, g) == false)
                {
                    return null;
                }

                // Converts to a pdf file
                progress_dlg.set_major("Saving temporary file...", 100);
                // The file name is built from the invoice number and the card name, both read
                // again here, so the PDF is named after the same sale the loader filled.
                invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
                sale_card_name = data.GetCardName(sale.CardID);
                // For example invoice INV/7 for card Acme gives <user_path>\temp\INV/7 - Acme.pdf
                // before the character clean-up on the next line.
                file_path = options.files.user_path + "\\temp" + "\\" + invoice_number + " - " + sale_card_name + ".pdf";
                // A slash would act as a folder separator and a pipe is not allowed in Windows
                // file names, so they become '-' and ' '; INV/7 turns into INV-7. Other characters
                // are caught by the check that follows.
                file_path = file_path.Replace('/', '-').Replace('|',' ');
                if (Utilities.Files.FilePathHasInvalidChars(file_path))
                {
                    if (log != null)
                    {
                        log.Error("#FUN.SVSI.019", "File path contains invalid characters '" + file_path + "'.");
                    }
                    MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                    ret = null;
                }
                else
                {
                    // SaveAsPDF reports failure as false instead of throwing, so the error is
                    // handled here with its own log code.
                    if (Utilities.MSWord.SaveAsPDF(doc, file_path) == false)
                    {
                        if (log != null)
                        {
                            log.Error("#FUN.SVSI.020", "Error saving the file '" + file_path + "'.");
                        }
                        MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                        ret = null;
                    }
                    else
                    {
                        object oAlert;
                        oAlert = false;
                        // Quitting with SaveChanges false throws away the filled-in copy and
                        // leaves the template file on disk unchanged; only the PDF keeps the data.
                        wApp.Quit(ref oAlert, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                        // Clearing wApp stops the finally block from quitting Word a second time.
                        wApp = null;

                        ret = file_path;
                    }
                }
            }
        }
        catch (System.Exception ex1)
        {
            ex = ex1;
            if (log != null)
            {
                log.Error("#FUN.SVSI.100", "Error saving the template document - " + ex.ToString());
            }
            MessageBox.Show("Error saving the template document!\r\nError: " + ex.ToString(), "Invoice Error");
            ret = null;
        }
        finally
        {
            // Runs on success, failure, exception and early return alike, so the dialog never
            // stays open and Word is quit whenever it is still running.
            progress_dlg.Close();
            if (wApp != null) Utilities.MSWord.Quit(wApp);
        }
        return ret;
    }

	// Creates the commercial invoice file, returns the full path of the commercial invoice file if it was
	// created successfully, and returns null if not
    internal static string SaveCommercialInvoicePdf(Options options, Database data, Logging log, databaseDataSet.SalesRow sale, System.Drawing.Graphics g)
    {
        // Same steps as SaveInvoicePdf, but with the commercial invoice template and false as
        // LoadSaleInvoice's flag; the file name is built the same way, so both files of one sale
        // get the same path.
        ProgressDialog progress_dlg = null;
        string file_path;
        ApplicationClass wApp = null;
        String ret;
        System.Exception ex;
        Document doc = null;
        String sale_card_name;
        String invoice_number;

        sale_card_name = null;
        invoice_number = null;
        file_path = null;
        ex = null;
        // Startup the progress dialog
        progress_dlg = new ProgressDialog();
        progress_dlg.set_minor("", -1);
        progress_dlg.set_major("Checking template...", 0);
        progress_dlg.Show();
        try
        {
            // Checks the template exists and is a valid docx file
            if (CheckCommercialInvoiceTemplate(progress_dlg, options) == false)
            {
                ret = null;
            }
            else
            {
                progress_dlg.set_major("Loading template...", 5);

                // Opens the template
                wApp = new ApplicationClass();
                doc = Utilities.MSWord.OpenWordDocument(wApp, options.sales.commercial_invoice_template_filename);
                // Only this flag and the template file differ from SaveInvoicePdf; the fill itself
                // is done by LoadSaleInvoice in both cases.
                if (LoadSaleInvoice(wApp, doc, progress_dlg, options, data, log, sale, false, g) == false)
                {
                    return null;
                }

                // Converts to a pdf file
                progress_dlg.set_major("Saving temporary file...", 100);
                invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
                sale_card_name = data.GetCardName(sale.CardID);
                file_path = options.files.user_path + "\\temp" + "\\" + invoice_number + " - " + sale_card_name + ".pdf";
                file_path = file_path.Replace('/', '-').Replace('|',' ');
                if (Utilities.Files.FilePathHasInvalidChars(file_path))
                {
                    if (log != null)
                    {
                        log.Error("#FUN.SVCI.019", "File path contains invalid characters '" + file_path + "'.");
                    }
                    MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                    ret = null;
                }
                else
                {
                    if (Utilities.MSWord.SaveAsPDF(doc, file_path) == false)
                    {
                        if (log != null)
                        {
                            log.Error("#FUN.SVCI.020", "Error saving the file '" + file_path + "'.");
                        }
                        MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                        ret = null;
                    }
                    else
                    {
                        object oAlert;
                        oAlert = false;
                        wApp.Quit(ref oAlert, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                        wApp = null;

                        ret = file_path;
                    }
                }
            }
        }
        catch (System.Exception ex1)
        {
            ex = ex1;
            if (log != null)
            {
                log.Error("#FUN.SVCI.100", "Error saving the template document - " + ex.ToString());
            }
            MessageBox.Show("Error saving the template document!\r\nError: " + ex.ToString(), "Invoice Error");
            ret = null;
        }
        finally
        {
            progress_dlg.Close();
            if (wApp != null) Utilities.MSWord.Quit(wApp);
        }
        return ret;
    }

	// Creates the quotation file, returns the full path of the quotation file if it was
	// created successfully, and returns null if not
    internal static string SaveQuotationPdf(Options options, Database data, Logging log, databaseDataSet.SalesRow sale, System.Drawing.Graphics g)
    {
        // Same steps as the invoice saves, but the template is filled by LoadQuotationDocument and
        // the file is named with the invoice-number format.
        ProgressDialog progress_dlg = null;
        string file_path;
        Document doc = null;
        ApplicationClass wApp = null;
        String ret;
        System.Exception ex;
        String sale_card_name;
        String invoice_number;

        sale_card_name = null;
        invoice_number = null;
        file_path = null;
        ex = null;
        // Startup the progress dialog
        progress_dlg = new ProgressDialog();
        progress_dlg.set_minor("", -1);
        progress_dlg.set_major("Checking template...", 0);
        progress_dlg.Show();
        try
        {
            // Checks the template exists and is a valid docx file
            if (CheckQuotationTemplate(progress_dlg, options) == false)
            {
                ret = null;
            }
            else
            {
                progress_dlg.set_major("Loading template...", 5);

                // Opens the template
                wApp = new ApplicationClass();
                doc = Utilities.MSWord.OpenWordDocument(wApp, options.sales.quotation_template_filename);
                // LoadQuotationDocument may already have quit Word when the parts table is
                // missing; wApp is still set, so the finally block calls Quit on it again.
                if (LoadQuotationDocument(wApp, doc, progress_dlg, options, data, log, sale, g) == false)
                {
                    return null;
                }

                // Converts to a pdf file
                progress_dlg.set_major("Saving temporary file...", 100);
                invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
                sale_card_name = data.GetCardName(sale.CardID);
                file_path = options.files.user_path + "\\temp" + "\\" + invoice_number + " - " + sale_card_name + ".pdf";
                file_path = file_path.Replace('/', '-').Replace('|',' ');
                if (Utilities.Files.FilePathHasInvalidChars(file_path))
                {
                    if (log != null)
                    {
                        log.Error("#FUN.SVSQ.19", "File path contains invalid characters '" + file_path + "'.");
                    }
                    MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                    ret = null;
                }
                else
                {
                    if (Utilities.MSWord.SaveAsPDF(doc, file_path) == false)
                    {
                        if (log != null)
                        {
                            log.Error("#FUN.SVSQ.020", "Error saving the file '" + file_path + "'.");
                        }
                        MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                        ret = null;
                    }
                    else
                    {
                        object oAlert;
                        oAlert = false;
                        wApp.Quit(ref oAlert, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                        wApp = null;

                        ret = file_path;
                    }
                }
            }
        }
        catch (System.Exception ex1)
        {
            ex = ex1;
            if (log != null)
            {
                log.Error("#FUN.SVSQ.100", "Error saving the template document - " + ex.ToString());
            }
            // Unlike the invoice saves, the message box leaves out the exception text and points
            // the user to the log, which does hold it.
            MessageBox.Show("Error saving the template document! Please see the log for details.", "Quotation Error");
            ret = null;
        }
        finally
        {
            progress_dlg.Close();
            if (wApp != null) Utilities.MSWord.Quit(wApp);
        }
        return ret;
    }

	// Translates the standard text/macros
    internal static string TranslateStandardMacros(DataRow sale, DataRow card, Database data, Options options, string @in)
    {
        // Each replacement must sit at the same index as its macro in the array returned by
        // Macros.Strings(). Indexes 0 to 36 are written, so that array must have at least 37
        // entries or an IndexOutOfRangeException is thrown; any further entries keep null
        // replacements.
        string[] macro_replacements = null;
        string[] macro_strings;
        DataRow[] user_row;
        DataRow[] source_rows;
        float tax_rate;
        decimal gst;
        decimal total;
        decimal shipping_cost;
        decimal subtotal;
        DataRow[] shipping_method_rows;
        string shipping_method;
        string source;
        int i;
        Macros.MacroData macro_translate = null;

        // The array length sets how many macro pairs get registered below.
        macro_strings = AuctionManagerResources.Macros.Strings();
        macro_replacements = new string[macro_strings.Length];

        // Customer
        if (card != null)
        {   // fields
            // The "" + prefix turns DBNull into an empty string instead of throwing on a missing
            // field.
            macro_replacements[0] = "" + card["Business"];
            macro_replacements[1] = data.GetCardName(card);
            macro_replacements[2] = "" + card["FirstName"];
            macro_replacements[3] = "" + card["LastName"];
            macro_replacements[4] = "" + card["Alias"];
            macro_replacements[5] = "" + card["Contact"];
            // The address macro takes two lines joined with CRLF; FormatSingleLineComment later
            // turns that break into a space.
            macro_replacements[6] = "" + card["Address"] + "\r\n" + card["City"] + " " + card["PostCode"];
            macro_replacements[7] = "" + card["City"];
            macro_replacements[8] = "" + card["Email"];
            macro_replacements[9] = "" + card["ContactAccounts"];
            macro_replacements[10] = "" + card["EmailAccounts"];
            macro_replacements[11] = "" + card["Phone"];
            macro_replacements[12] = "" + card["CellPhone"];
            macro_replacements[13] = "" + card["Fax"];
        }
        else
        {   // sample field data for template editor
            // With no card, fixed sample values fill the customer macros so a template editor can
            // show a preview.
            macro_replacements[0] = "false";
            macro_replacements[1] = "Homer Simpson";
            macro_replacements[2] = "Homer";
            macro_replacements[3] = "Simpson";
            macro_replacements[4] = "dohboy";
            macro_replacements[5] = "Marge";
            macro_replacements[6] = "742 Evergreen Terrace\r\nSpringfield 0000";
            macro_replacements[7] = "Springfield";
            macro_replacements[8] = "chunkylover53@aol.com";
            macro_replacements[9] = "Marge Simpson";
            macro_replacements[10] = "marge@email.com";
            macro_replacements[11] = "08 012 3456";
            macro_replacements[12] = "0508 000 0000";
            macro_replacements[13] = "08 012 3457";
        }

        // Sale
        if (sale != null)
        {
            // The cast requires Date to hold a DateTime; a DBNull date would throw here, unlike
            // the Ddb getters used elsewhere.
            macro_replacements[14] = Utilities.Time.ShortDateString((DateTime)sale["Date"]);
            macro_replacements[15] = Sale.StatusText.FromStatus(Ddb.GetIntValue(sale, "Status"));
            macro_replacements[16] = "" + sale["Label"];
            macro_replacements[17] = "" + sale["Comments"];
            // Index 18 is the sale's age, read in words from its Date.
            DateTime time = Ddb.GetDateTimeValue(sale, "Date");
            TimeSpan time_diff = System.DateTime.Now.Subtract(time);
            // A date in the future gives a negative span and leaves the age empty.
            if (time_diff.TotalHours < 0)
            {
                macro_replacements[18] = "";
            }
            else if (time_diff.TotalDays > 14)
            {
                // Over 14 days shows weeks and leftover days: 20.2 days gives (int)(20.2 / 7) = 2
                // weeks and 20 % 7 = 6 days, "2 weeks and 6 days".
                macro_replacements[18] = String.Format("{0:D}", (int)(time_diff.TotalDays / 7.0)) + " weeks and " + String.Format("{0:D}", ((int)time_diff.TotalDays % 7)) + " days";
            }
            else if (time_diff.TotalHours > 36)
            {
                // Between 36 hours and 14 days the age shows whole days; 50 hours shows "2 days".
                macro_replacements[18] = String.Format("{0:D}", (int)time_diff.TotalDays) + " days";
            }
            else
            {
                // Up to 36 hours the age shows whole hours, so 30 hours shows "30 hours" rather
                // than "1 days".
                macro_replacements[18] = String.Format("{0:D}", (int)time_diff.TotalHours) + " hours";
            }
            macro_replacements[19] = Ddb.GetStrValue(sale, "Number");
            macro_replacements[20] = Ddb.GetStrValue(sale, "PurchaseOrderNumber");
            macro_replacements[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            // An unknown sale source or shipping method gives an empty value instead of an error,
            // unlike LoadQuotationDocument, which stops when no shipping method matches.
            source_rows = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
            if (source_rows.Length > 0)
            {
                source = "" + source_rows[0]["Label"];
            }
            else
            {
                source = "";
            }
            macro_replacements[22] = source;
            macro_replacements[23] = Ddb.GetStrValue(sale, "TrackingNumber");
            shipping_method_rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (shipping_method_rows.Length > 0)
            {
                shipping_method = Ddb.GetStrValue(shipping_method_rows[0], "Label");
            }
            else
            {
                shipping_method = "";
            }
            macro_replacements[24] = shipping_method;
            shipping_cost = Ddb.GetDecimalValue(sale, "ShippingCost");
            macro_replacements[25] = Strings.Decimal2DollarString(shipping_cost);
            subtotal = Ddb.GetDecimalValue(sale, "Subtotal");
            decimal shipping, discount_amount;
            shipping = Ddb.GetDecimalValue(sale, "ShippingCost");
            // The discount amount is what is left of the total after shipping and subtotal; total
            // 90.00, shipping 5.00 and subtotal 100.00 give -15.00.
            discount_amount = Ddb.GetDecimalValue(sale, "Total") - shipping - subtotal;
            macro_replacements[26] = Strings.Decimal2DollarString(discount_amount);
            total = Ddb.GetDecimalValue(sale, "Total");
            macro_replacements[27] = Strings.Decimal2DollarString(total);
            // get tax based on options settings
            tax_rate = (float)(options.general.tax_rate / 100.0);
            // Same tax-inclusive formula as the quotation: 15 percent of a total of 115.00 gives
            // 115 × 0.15 / 1.15 = 15.00.
            gst = Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
            macro_replacements[28] = Strings.Decimal2DollarString(gst);
        }
        else
        {
            macro_replacements[14] = "DD/MM/YYYY";
            macro_replacements[15] = "The Sale Status";
            macro_replacements[16] = "The Sale Label";
            macro_replacements[17] = "Customer Comment";
            macro_replacements[18] = "X days";
            macro_replacements[19] = "123";
            macro_replacements[20] = "PO1234";
            macro_replacements[21] = "00001";
            macro_replacements[22] = "The Sale Source";
            macro_replacements[23] = "AB015982349XY";
            macro_replacements[24] = "Some Courier Company";
            macro_replacements[25] = "$5.00";
            macro_replacements[26] = "$0.00";
            macro_replacements[27] = "$80.00";
            macro_replacements[28] = "$10.00";
        }
        // Only this block is chosen by options; the company values at 29 to 32 are still read from
        // data.Configuration.
        if (options != null)
        {   // Options
            macro_replacements[29] = data.Configuration.WebshopName;
            macro_replacements[30] = data.Configuration.CompanyBankAccount;
            macro_replacements[31] = data.Configuration.CompanyPhone;
            macro_replacements[32] = data.Configuration.CompanyAddress;
            user_row = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
            // When the current user is not in the table, the row with user name Admin is used
            // instead.
            if (user_row.Length == 0)
            {
                user_row = data.databaseDataSet.Users.Select("Username = " + "'" + "Admin" + "'");
            }
            // The user's fields are used only when exactly one row matched; otherwise fixed sample
            // values fill indexes 33 to 36.
            if (user_row.Length == 1)
            {
                macro_replacements[33] = "" + user_row[0]["FirstName"];
                macro_replacements[34] = "" + user_row[0]["LastName"];
                macro_replacements[35] = "" + user_row[0]["Title"];
                macro_replacements[36] = "" + user_row[0]["Phone"];
            }
            else
            {
                macro_replacements[33] = "Bob";
                macro_replacements[34] = "Smith";
                macro_replacements[35] = "Dr";
                macro_replacements[36] = "555 789123";
            }
        }
        else
        {
            macro_replacements[29] = "Webshop";
            macro_replacements[30] = "123-4567889-00";
            macro_replacements[31] = "555 9123589";
            macro_replacements[32] = "9 Long Lane, Someplace, Somewhere";
            macro_replacements[33] = "Bob";
            macro_replacements[34] = "Smith";
            macro_replacements[35] = "Dr";
            macro_replacements[36] = "555 789123";
        }

        // Add strings to macro translation
        macro_translate = new Macros.MacroData();
        for (i = 0; i < macro_strings.Length; i++)
        {
            // Each macro string is paired with the value at the same index, which is why the fill
            // order above must match Macros.Strings().
            Macros.MacroData.add_macro(macro_strings[i], macro_replacements[i]);
        }

        // The macros are applied to the input text and the result is returned.
        return Macros.MacroData.translate(@in);
    }

	// Returns the format with the card number, zero-padded, in its [###] tokens
    internal static string FormatPaddedCardNumber(String format, int card_id)
    {   // [####]
        int i;
        String sharps;
        String ret = null;

        sharps = null;
        // Because the whole format is upper-cased, lower-case letters in the rest of the text come
        // back in capitals as well.
        ret = format.ToUpper();
        sharps = "";
        // Tokens of 1 to 10 sharps are handled; the loop lengthens sharps by one each pass, so at
        // pass i only the token with exactly i sharps is replaced.
        for (i = 1; i < 11; i++)
        {
            sharps += "#";
            // The token's sharp count sets the padding: "INV-[####]" with card 42 gives
            // "INV-0042". D padding never cuts digits, so 123 in [##] stays 123.
            ret = ret.Replace("[" + sharps + "]", String.Format("{0:D" + i + "}", card_id));
        }
        return ret;
    }

	// Returns the note set for the sale
    internal static string FormatSingleLineComment(string comment_format, DataRow sale, DataRow card, Database data, Options options)
    {
        // The macros are translated first and every CRLF in the result becomes a space, so an
        // address of two lines ends up on one line.
        return TranslateStandardMacros(sale, card, data, options, comment_format).Replace("\r\n", " ");
    }



}
