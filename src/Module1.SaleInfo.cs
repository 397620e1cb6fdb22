/*
 * Fills Word invoice and quotation templates with one sale's data and saves invoices as PDF files
 * in the user's temp folder. The two save methods open a fresh Word instance and check their
 * template first. They then call the invoice loader, which replaces angle-bracket placeholders
 * with sale, card and shipping-method values and fills a parts table row by row. After that they
 * export the document and quit Word. The quotation loader follows the same path but prints prices
 * as stored and formats its comments differently. Every method reports failure by logging, showing
 * a message box and returning false or null, not by throwing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using System.Data ;
using SqlDatabase;
using Utilities;
using System.Drawing;
using AuctionManager;

static partial class Module1
{
    /// <summary>
    /// Loads one sale into an already opened Word document and returns true only if every step
    /// succeeds. When gstInclusive is false, line prices, line subtotals, subtotal and shipping are
    /// divided by one plus the tax rate before printing; when it is true they print as stored.
    /// Total, GST and balance always use the stored Total. On a missing parts table it also quits
    /// Word itself.
    /// </summary>
    internal static bool LoadDocumentSaleInfo(ApplicationClass wApp, Document doc, ProgressDialog progress_dlg, Options options, Database data, Logging log, SqlDatabase.databaseDataSet.SalesRow sale, bool gstInclusive, Graphics g)
    {
        // Stays null until the table search finds a table whose first cell starts with QTY; the
        // null check after the search depends on this.
        Table TableRef = null;
        DataRow[] SalePartRows = null;

        try
        {
            progress_dlg.set_major("Loading sale details...", 10);

            // The sale must match exactly one card; zero or several matches stop the load before
            // any placeholder is touched.
            DataRow[] card_rows = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
            if (card_rows.Length != 1)
            {
                if (log != null) log.Error("#FUN.LDSI.010", "Card '" + sale["CardID"] + "' not found.");
                MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                return false;
            }

            progress_dlg.set_major("Loading sale details...", 15);

            // The shipping method must also resolve to exactly one row, because its Label is read
            // from row 0 below.
            DataRow[] ShippingMethodRows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (ShippingMethodRows.Length != 1)
            {
                if (log != null) log.Error("#FUN.LDSI.012", "Invalid shipping rows length (" + ShippingMethodRows.Length + ")");
                MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                return false;
            }
            
            //Sale invoice data (load from database)

            progress_dlg.set_major("Loading sale details...", 20);
            // The options hold the rate as a percentage, so a tax_rate of 10 becomes 0.1 here.
            float gst_rate = (float)(options.general.tax_rate / 100.0);

            // Built from the configured number format, the sale and the current user; the save
            // methods rebuild it the same way for the file name.
            string invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            string sale_card_name = data.GetCardName(card_rows[0]);

            // Each placeholder is replaced through the Word application, so the template must
            // contain these exact bracketed tags for the values to appear.
            MSWord.FindAndReplace(wApp, "<Invoice Number>", invoice_number);
            MSWord.FindAndReplace(wApp, "<Date>", Utilities.Ddb.GetDateTimeValue(sale, "Date").ToShortDateString());
            // Address lines are joined with a vertical tab, which Word shows as a manual line
            // break, so the address stays in one paragraph.
            MSWord.FindAndReplace(wApp, "<Customer Address>", data.GetSaleCardAddress(sale, "" + '\v', true));
            MSWord.FindAndReplace(wApp, "<Customer Phone>", Utilities.Ddb.GetStrValue(card_rows[0], "Phone"));
            MSWord.FindAndReplace(wApp, "<Customer Cell>", Utilities.Ddb.GetStrValue(card_rows[0], "CellPhone"));
            MSWord.FindAndReplace(wApp, "<Customer Email>", Utilities.Ddb.GetStrValue(card_rows[0], "Email"));
            MSWord.FindAndReplace(wApp, "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));
            MSWord.FindAndReplace(wApp, "<Customer Order Number>", "" + sale["PurchaseOrderNumber"]);
            MSWord.FindAndReplace(wApp, "<Shipping Method>", Utilities.Ddb.GetStrValue(ShippingMethodRows[0], "Label"));
            // Payment method is always blank and the page number is fixed at 1.
            MSWord.FindAndReplace(wApp, "<Payment Method>", "");
            MSWord.FindAndReplace(wApp, "<Page Number>", "1");
            
            //Loading parts table info

            progress_dlg.set_major("Loading sale details...", 30);

            // Word collections are 1-based, so table i of the loop is Tables[i + 1].
            for (int i = 0; i < doc.Tables.Count; i++)
            {
                // The parts table is the first one with more than two rows, at least five columns
                // and a first cell starting with QTY, compared in upper case so Qty or qty also
                // match.
                if (doc.Tables[i + 1].Rows.Count > 2 && doc.Tables[i + 1].Columns.Count >= 5 && doc.Tables[i + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY"))
                {
                    TableRef = doc.Tables[i + 1];
                    break;
                }
            }
            // Without a parts table the template cannot take line items, so the error is logged
            // and shown before returning.
            if (TableRef == null)
            {
                if (log != null) log.Error("#FUN.LDSI.026", "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                MessageBox.Show("There was an error loading the template document! Please see the log for details.", "Invoice Template Error");
                object oFalse = false;
                // Closes Word without saving changes, discarding the half-filled document.
                wApp.Quit(ref oFalse, ref MSWord.oNull, ref MSWord.oNull);
                return false;
            }
            
            progress_dlg.set_major("Loading sale details...", 40);

            // AtLeast lets a row grow taller when a long description wraps, which the row-deleting
            // step below relies on.
            TableRef.Rows.HeightRule = WdRowHeightRule.wdRowHeightAtLeast;
            // True if any part of this sale has a discount above zero; when false the discount
            // column stays blank on every row, even for zero values.
            bool show_discounts = data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0;
            // A six-column table is read as Qty, Part, Description, Price, Discount, Total; any
            // other width puts the total in column 5 and writes no discount.
            bool has_discount_column = (TableRef.Columns.Count == 6);

            // Select is given no sort order, so parts print in the order the DataTable returns
            // them.
            SalePartRows = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]);
            for (int i = 0; i < SalePartRows.Length; i++)
            {
                // Spreads the loop over 50 to 69 percent; with 4 parts the bar shows 50, 55, 60
                // and 65. With no parts the loop body never runs, so the division is never
                // reached.
                progress_dlg.set_major("Loading sale details...", i * 20 / SalePartRows.Length + 50);

                DataRow[] StockRow = data.databaseDataSet.Stock.Select("ID = " + SalePartRows[i]["PartID"]);
                // A part whose stock row is missing or duplicated is skipped, but i still
                // advances, so its table row remains empty.
                if (StockRow.Length != 1) continue;

                //Fill the table row for this part

                TableRef.Cell(i + 2, 1).Range.Text = "" + Utilities.Ddb.GetIntValue(SalePartRows[i], "Quantity");
                // Row 1 is the QTY header, so part i goes to table row i + 2.
                TableRef.Cell(i + 2, 2).Range.Text = Utilities.Ddb.GetStrValue(StockRow[0], "PartNumber");
                TableRef.Cell(i + 2, 3).Range.Text = Utilities.Ddb.GetStrValue(SalePartRows[i], "Description");
                // Only when the first cell of the row wraps text is the description measured and
                // blank rows adjusted.
                if (TableRef.Cell(i + 2, 1).WordWrap)
                {
                    // Word reports widths, heights and font sizes in points, so the GDI+
                    // measurement is switched to points to compare like with like.
                    g.PageUnit = GraphicsUnit.Point;
                    SizeF measurement = g.MeasureString(Utilities.Ddb.GetStrValue(SalePartRows[i], "Description"), new System.Drawing.Font(TableRef.Cell(i + 2, 3).Range.Font.Name, TableRef.Cell(i + 2, 3).Range.Font.Size), (int)TableRef.Cell(i + 2, 3).Width);
                    // Integer division of measured text height by the cell height gives how many
                    // table rows the description fills; 40 pt of text in 12 pt cells gives 3.
                    int desc_rows = (int)measurement.Height / (int)TableRef.Cell(i + 2, 3).Height;
                    // If the current row plus the wrapped rows would run into the last two table
                    // rows, blank rows are inserted before row i + 3 first.
                    if (i + 2 + desc_rows > TableRef.Rows.Count - 2)
                    {
                        // Add 48 extra rows if note enough space in the table..
                        for (int j = 0; j < 48; j++) { Object before_row = TableRef.Rows[i + 3]; TableRef.Rows.Add(ref before_row); }
                    }
                    //Delete extra rows that are empty
                    while ((desc_rows > 1) && (i < TableRef.Rows.Count - 3))
                    {
                        // Each pass deletes the row just after the current one, so the current
                        // row, now taller under the AtLeast rule, takes the place of desc_rows - 1
                        // blank rows.
                        if (i < TableRef.Rows.Count - 3)
                        {
                            TableRef.Rows[i + 3].Delete();
                            desc_rows--;
                        }
                    }
                }

                // Price is taken from the sale part, not from the stock row.
                decimal price = Utilities.Ddb.GetDecimalValue(SalePartRows[i], "Price");
                float gst_divisor = 0;
                // A divisor of 1 leaves the price as stored; otherwise 1 + rate removes tax from
                // the stored price.
                if (gstInclusive) gst_divisor = 1;
                else gst_divisor = (float)(1 + gst_rate);
                // With tax_rate 10 and gstInclusive false, the divisor is 1.1, so a price of
                // 110.00 prints as 100.00.
                decimal price_ex_gst = price / (decimal)gst_divisor;
                // Column 4 is the unit price in both table layouts.
                TableRef.Cell(i + 2, 4).Range.Text = Utilities.Strings.Decimal2DollarString(price_ex_gst);

                if (has_discount_column)
                {
                    //Working around a stupid .Net data issue here..
                    decimal discount = Utilities.Ddb.GetDecimalValue(SalePartRows[i], "Discount", (decimal)0.0);
                    // Formatted with one decimal place, so a discount of 5 prints as 5.0.
                    string discount_val = "";
                    if (show_discounts) 
                        discount_val = String.Format("{0:f1}", (double)discount);
                    TableRef.Cell(i + 2, 5).Range.Text = discount_val;
                }

                // The line subtotal comes from the shared GetSalePartSubtotal helper and is then
                // scaled by the same divisor rule as the price.
                decimal subtotal = data.Functions.GetSalePartSubtotal(SalePartRows[i]);
                float gst_divisor2 = 0;
                if (gstInclusive) gst_divisor2 = 1;
                else gst_divisor2 = (float)(1 + gst_rate);
                decimal subtotal_ex_gst = subtotal / (decimal)gst_divisor2;
                // Column 6 in the six-column layout and column 5 otherwise, matching the
                // has_discount_column test above.
                int total_col = 0;
                if (has_discount_column) total_col = 6;
                else total_col = 5;
                TableRef.Cell(i + 2, total_col).Range.Text = Utilities.Strings.Decimal2DollarString(subtotal_ex_gst);
            }

            //Sale total information

            progress_dlg.set_major("Loading sale details...", 80);

            // The sale's stored Subtotal is used rather than a sum of the printed lines, so
            // skipped parts still count toward it.
            decimal subtotal_val = Utilities.Ddb.GetDecimalValue(sale, "Subtotal");
            float subtotal_divisor = 0;
            if (gstInclusive) subtotal_divisor = 1;
            else subtotal_divisor = (float)(1 + gst_rate);
            decimal subtotal_ex_gst_val = subtotal_val / (decimal)subtotal_divisor;
            MSWord.FindAndReplace(wApp, "<Subtotal>", Utilities.Strings.Decimal2DollarString(subtotal_ex_gst_val));

            // Shipping is scaled by the same divisor rule as the prices.
            decimal shipping_val = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            float shipping_divisor = 0;
            if (gstInclusive) shipping_divisor = 1;
            else shipping_divisor = (float)(1 + gst_rate);
            decimal shipping_ex_gst_val = shipping_val / (decimal)shipping_divisor;
            MSWord.FindAndReplace(wApp, "<Shipping>", Utilities.Strings.Decimal2DollarString(shipping_ex_gst_val));

            // Extracts the tax part of the stored Total; with Total 110 and rate 0.1, 110 × 0.1 /
            // 1.1 gives 10.00.
            decimal gst_val = Utilities.Ddb.GetDecimalValue(sale, "Total") * (decimal)gst_rate / (1 + (decimal)gst_rate);
            MSWord.FindAndReplace(wApp, "<GST>", Utilities.Strings.Decimal2DollarString(gst_val));

            decimal total_val = Utilities.Ddb.GetDecimalValue(sale, "Total");
            MSWord.FindAndReplace(wApp, "<Total>", Utilities.Strings.Decimal2DollarString(total_val));

            decimal funds_applied = Utilities.Ddb.GetDecimalValue(sale, "FundsApplied");
            // Balance is Total minus funds already applied; a Total of 110 with 50 applied prints
            // 60.00.
            decimal balance = Utilities.Ddb.GetDecimalValue(sale, "Total") - funds_applied;
            MSWord.FindAndReplace(wApp, "<Balance>", Utilities.Strings.Decimal2DollarString(balance));

            // The comments are inserted as stored on the sale; concatenating with an empty string
            // turns a DBNull value into empty text.
            MSWord.FindAndReplace(wApp, "<Comments>", "" + sale["Comments"]);

            // Reaching here means every placeholder and every part row was processed.
            return true;
        }
        catch (Exception ex)
        {
            // Any COM or data error lands here, is logged with its full text and is shown to the
            // user, and then false is returned.
            if (log != null) log.Error("#FUN.LDSI.100", "Error loading the template document - " + ex.ToString());
            MessageBox.Show("Error loading the template document!\r\nError: " + ex.ToString(), "Invoice Error");
        }
        return false;
    }

    /// <summary>
    /// Quotation version of the invoice loader: it uses the same card, shipping and parts-table
    /// steps, but prints prices and totals as stored with no tax division. It also adds ship date
    /// and ship-via fields and builds the comments from a format string.
    /// </summary>
    internal static bool LoadDocumentSaleInfoQuote(ApplicationClass wApp, Document doc, ProgressDialog progress_dlg, Options options, Database data, Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
    {
        Table TableRef = null;
        DataRow[] SalePartRows = null;

        try
        {
            progress_dlg.set_major("Loading sale details...", 10);

            DataRow[] card_rows = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
            if (card_rows.Length != 1)
            {
                if (log != null) log.Error("#FUN.LDSQ.010", "Card '" + sale["CardID"] + "' not found.");
                MessageBox.Show("Error loading the sale data!", "Create Quotation Error");
                return false;
            }

            progress_dlg.set_major("Loading sale details...", 15);

            DataRow[] ShippingMethodRows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);

            if (ShippingMethodRows.Length != 1)
            {
                if (log != null) log.Error("#FUN.LDSQ.012", "Invalid shipping rows length (" + ShippingMethodRows.Length + ")");
                MessageBox.Show("Error loading the sale data!", "Create Quotation Error");
                return false;
            }

            //Sale invoice data (load from database)

            progress_dlg.set_major("Loading sale details...", 20);
            // The rate is needed here only for the GST line, since no prices are divided in a
            // quote.
            float gst_rate = (float)(options.general.tax_rate / 100.0);

            string invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            string sale_card_name = data.GetCardName(card_rows[0]);

            MSWord.FindAndReplace(wApp, "<Invoice Number>", invoice_number);
            MSWord.FindAndReplace(wApp, "<Date>", Utilities.Ddb.GetDateTimeValue(sale, "Date").ToShortDateString());
            MSWord.FindAndReplace(wApp, "<Customer Address>", data.GetSaleCardAddress(sale, "" + '\v', true));
            MSWord.FindAndReplace(wApp, "<Customer Phone>", Utilities.Ddb.GetStrValue(card_rows[0], "Phone"));
            MSWord.FindAndReplace(wApp, "<Customer Cell>", Utilities.Ddb.GetStrValue(card_rows[0], "CellPhone"));
            MSWord.FindAndReplace(wApp, "<Customer Email>", Utilities.Ddb.GetStrValue(card_rows[0], "Email"));
            MSWord.FindAndReplace(wApp, "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));
            MSWord.FindAndReplace(wApp, "<Shipping Method>", Utilities.Ddb.GetStrValue(ShippingMethodRows[0], "Label"));
            MSWord.FindAndReplace(wApp, "<Payment Method>", "");
            // The ship date is the current date when the quote is produced, not a date stored on
            // the sale.
            MSWord.FindAndReplace(wApp, "<Ship Date>", Time.ShortDateString(DateTime.Now));
            // Ship Via repeats the shipping-method label already used for the Shipping Method tag.
            MSWord.FindAndReplace(wApp, "<Ship Via>", Utilities.Ddb.GetStrValue(ShippingMethodRows[0], "Label"));
            MSWord.FindAndReplace(wApp, "<Page Number>", "1");

            //Loading parts table info

            progress_dlg.set_major("Loading sale details...", 30);

            for (int i = 0; i < doc.Tables.Count; i++)
            {
                // The search matches the invoice one except that three columns are enough for a
                // quotation table.
                if (doc.Tables[i + 1].Rows.Count > 2 && doc.Tables[i + 1].Columns.Count >= 3 && doc.Tables[i + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY"))
                {
                    TableRef = doc.Tables[i + 1];
                    break;
                }
            }
            if (TableRef == null)
            {
                if (log != null) log.Error("#FUN.LDSQ.026", "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                MessageBox.Show("There was an error loading the template document! Please see the log for details.", "Quotation Template Error");
                object oFalse = false;
                wApp.Quit(ref oFalse, ref MSWord.oNull, ref MSWord.oNull);
                return false;
            }
            
            progress_dlg.set_major("Loading sale details...", 40);
            
            TableRef.Rows.HeightRule = WdRowHeightRule.wdRowHeightAtLeast;
            // Same discount rules as in the invoice loader: blank unless some line of the sale has
            // a discount, and written only to a six-column table.
            bool show_discounts = data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0;
            bool has_discount_column = (TableRef.Columns.Count == 6);

            SalePartRows = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]);
            for (int i = 0; i < SalePartRows.Length; i++)
            {
                progress_dlg.set_major("Loading sale details...", i * 20 / SalePartRows.Length + 50);

                DataRow[] StockRow = data.databaseDataSet.Stock.Select("ID = " + SalePartRows[i]["PartID"]);
                if (StockRow.Length != 1) continue;

                //Fill the table row for this part

                TableRef.Cell(i + 2, 1).Range.Text = "" + Utilities.Ddb.GetIntValue(SalePartRows[i], "Quantity");
                TableRef.Cell(i + 2, 2).Range.Text = Utilities.Ddb.GetStrValue(StockRow[0], "PartNumber");
                TableRef.Cell(i + 2, 3).Range.Text = Utilities.Ddb.GetStrValue(SalePartRows[i], "Description");
                if (TableRef.Cell(i + 2, 1).WordWrap)
                {
                    g.PageUnit = GraphicsUnit.Point;
                    SizeF measurement = g.MeasureString(Utilities.Ddb.GetStrValue(SalePartRows[i], "Description"), new System.Drawing.Font(TableRef.Cell(i + 2, 3).Range.Font.Name, TableRef.Cell(i + 2, 3).Range.Font.Size), (int)TableRef.Cell(i + 2, 3).Width);
                    int desc_rows = (int)measurement.Height / (int)TableRef.Cell(i + 2, 3).Height;
                    if (i + 2 + desc_rows > TableRef.Rows.Count - 2)
                    {
                        // Add 48 extra rows if note enough space in the table..
                        for (int j = 0; j < 48; j++) { Object before_row = TableRef.Rows[i + 3]; TableRef.Rows.Add(ref before_row); }
                    }
                    //Delete extra rows that are empty
                    while ((desc_rows > 1) && (i < TableRef.Rows.Count - 1))
                    {
                        // The bound here is Rows.Count - 1, so deleting can continue closer to the
                        // end of the table than in the invoice loader.
                        if (i < TableRef.Rows.Count - 1)
                        {
                            TableRef.Rows[i + 3].Delete();
                            desc_rows--;
                        }
                    }
                }

                // Price prints exactly as stored, with no tax adjustment.
                decimal price = Utilities.Ddb.GetDecimalValue(SalePartRows[i], "Price");
                TableRef.Cell(i + 2, 4).Range.Text = Utilities.Strings.Decimal2DollarString(price);

                if (has_discount_column)
                {
                    //Working around a stupid .Net data issue here..
                    decimal discount = Utilities.Ddb.GetDecimalValue(SalePartRows[i], "Discount", (decimal)0.0);
                    string discount_val = "";
                    if (show_discounts)
                        discount_val = String.Format("{0:f1}", (double)discount);
                    TableRef.Cell(i + 2, 5).Range.Text = discount_val;
                }

                // The line subtotal is printed unscaled in column 6 or 5, using the same column
                // rule as the invoice.
                decimal subtotal = data.Functions.GetSalePartSubtotal(SalePartRows[i]);
                int total_col = 0;
                if (has_discount_column) total_col = 6;
                else total_col = 5;
                TableRef.Cell(i + 2, total_col).Range.Text = Utilities.Strings.Decimal2DollarString(subtotal);
            }

            //Sale total information

            progress_dlg.set_major("Loading sale details...", 80);

            decimal subtotal_val = Utilities.Ddb.GetDecimalValue(sale, "Subtotal");
            MSWord.FindAndReplace(wApp, "<Subtotal>", Utilities.Strings.Decimal2DollarString(subtotal_val));

            decimal shipping_val = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            MSWord.FindAndReplace(wApp, "<Shipping>", Utilities.Strings.Decimal2DollarString(shipping_val));

            // GST is still extracted from the stored Total by rate / (1 + rate), so a Total of 220
            // at 10 percent shows 20.00.
            decimal gst_val = Utilities.Ddb.GetDecimalValue(sale, "Total") * (decimal)gst_rate / (1 + (decimal)gst_rate);
            MSWord.FindAndReplace(wApp, "<GST>", Utilities.Strings.Decimal2DollarString(gst_val));

            decimal total_val = Utilities.Ddb.GetDecimalValue(sale, "Total");
            MSWord.FindAndReplace(wApp, "<Total>", Utilities.Strings.Decimal2DollarString(total_val));

            decimal funds_applied = Utilities.Ddb.GetDecimalValue(sale, "FundsApplied");
            decimal balance = Utilities.Ddb.GetDecimalValue(sale, "Total") - funds_applied;
            MSWord.FindAndReplace(wApp, "<Balance>", Utilities.Strings.Decimal2DollarString(balance));

            // Comments are built by FormatSaleComment from the configured comment format, the sale
            // and its card row, not copied raw.
            MSWord.FindAndReplace(wApp, "<Comments>", FormatSaleComment(options.myob.comment_format, sale, card_rows[0], data, options));

            return true;
        }
        catch (Exception ex)
        {
            if (log != null) log.Error("#FUN.LDSQ.100", "Error loading the template document - " + ex.ToString());
            MessageBox.Show("Error loading the template document!\r\nError: " + ex.ToString(), "Quotation Error");
        }
        return false;
    }

    /// <summary>
    /// Produces a PDF invoice for the sale and returns its path, or null on any failure. Prices
    /// print as stored because true is passed as gstInclusive.
    /// </summary>
    internal static string SaveSaleInvoice(Options options, Database data, Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
    {
        ProgressDialog progress_dlg = new ProgressDialog();
        ApplicationClass wApp = null;
        // Sets up and shows the progress dialog before any work starts, so the finally block can
        // always close it.
        progress_dlg.set_minor("", -1);
        progress_dlg.set_major("Checking template...", 0);
        progress_dlg.Show();
        try
        {
            string save_path = null;
            // An unusable invoice template ends the call before Word is started.
            if (!CheckInvoiceTemplate(progress_dlg, options))
            {
                return null;
            }

            progress_dlg.set_major("Loading template...", 5);

            // Each call starts its own Word instance; the finally block quits it unless it was
            // already quit and cleared below.
            wApp = new ApplicationClass();
            Document doc = MSWord.OpenWordDocument(wApp, options.sales.invoice_template_filename);

            // Passing true keeps stored prices unchanged on this invoice.
            if (!LoadDocumentSaleInfo(wApp, doc, progress_dlg, options, data, log, sale, true, g))
            {
                return null;
            }

            progress_dlg.set_major("Saving temporary file...", 100);

            string invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            string card_name = data.GetCardName(sale.CardID);
            // The file goes to the temp folder under the user path and is named from the invoice
            // number and card name, such as Module temp\INV12 - Smith.pdf.
            save_path = options.files.user_path + "\\temp" + "\\" + invoice_number + " - " + card_name + ".pdf";
            // Slashes and pipes from the number or name are swapped before the validity check, so
            // INV/12 and A|B become INV-12 and A B.
            save_path = save_path.Replace('/', '-').Replace('|', ' ');
            // Any other character not allowed in a path stops the save and asks the user to edit
            // the customer fields.
            if (Files.FilePathHasInvalidChars(save_path))
            {
                if (log != null) log.Error("#FUN.SVSI.019", "File path contains invalid characters '" + save_path + "'.");
                MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                return null;
            }
            // The export needs Word's PDF support; on failure the message points to the Word
            // version and the PDF add-in.
            if (!MSWord.SaveAsPDF(doc, save_path))
            {
                if (log != null) log.Error("#FUN.SVSI.020", "Error saving the file '" + save_path + "'.");
                MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                return null;
            }
            // Quits Word without saving the filled template, then clears the reference so the
            // finally block does not quit it a second time.
            object oFalse = false;
            wApp.Quit(ref oFalse, ref MSWord.oNull, ref MSWord.oNull);
            wApp = null;

            return save_path;

            
        }
        catch (Exception ex)
        {
            // Errors here include those from opening the template; loading errors are already
            // caught inside the loader.
            if (log != null) log.Error("#FUN.SVSI.100", "Error saving the template document - " + ex.ToString());
            MessageBox.Show("Error saving the template document!\r\nError: " + ex.ToString(), "Invoice Error");
        }
        finally
        {
            // Runs on every exit path, including the early null returns, so the dialog is closed
            // and any Word instance still referenced is shut down.
            progress_dlg.Close();
            if (wApp != null) MSWord.Quit(wApp);
        }
        // Only reached after an exception was caught.
        return null;
    }

    /// <summary>
    /// Same flow as SaveSaleInvoice but with the commercial invoice template, its own template
    /// check and its own log codes.
    /// </summary>
    internal static string SaveSaleCommInvoice(Options options, Database data, Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
    {
        ProgressDialog progress_dlg = new ProgressDialog();
        ApplicationClass wApp = null;
        progress_dlg.set_minor("", -1);
        progress_dlg.set_major("Checking template...", 0);
        progress_dlg.Show();
        try
        {
            string save_path = null;
            if (!CheckCommercialInvoiceTemplate(progress_dlg, options))
            {
                return null;
            }

            progress_dlg.set_major("Loading template...", 5);

            wApp = new ApplicationClass();
            Document doc = MSWord.OpenWordDocument(wApp, options.sales.commercial_invoice_template_filename);

            // Passing false divides prices, line subtotals, subtotal and shipping by 1 + rate, so
            // at 10 percent a stored 110.00 prints as 100.00.
            if (!LoadDocumentSaleInfo(wApp, doc, progress_dlg, options, data, log, sale, false, g))
            {
                return null;
            }

            progress_dlg.set_major("Saving temporary file...", 100);

            string invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            string card_name = data.GetCardName(sale.CardID);
            // The name uses the same invoice number and card name as the standard invoice, so both
            // exports of one sale write the same temp file path.
            save_path = options.files.user_path + "\\temp" + "\\" + invoice_number + " - " + card_name + ".pdf";
            save_path = save_path.Replace('/', '-').Replace('|', ' ');
            if (Files.FilePathHasInvalidChars(save_path))
            {
                if (log != null) log.Error("#FUN.SVCI.019", "File path contains invalid characters '" + save_path + "'.");
                MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                return null;
            }
            if (!MSWord.SaveAsPDF(doc, save_path))
            {
                if (log != null) log.Error("#FUN.SVCI.020", "Error saving the file '" + save_path + "'.");
                MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                return null;
            }
            // Word is closed without saving and the reference cleared, as in the standard invoice
            // path.
            object oFalse = false;
            wApp.Quit(ref oFalse, ref MSWord.oNull, ref MSWord.oNull);
            wApp = null;
            
            return save_path;

        }
        catch (Exception ex)
        {
            if (log != null) log.Error("#FUN.SVCI.100", "Error saving the template document - " + ex.ToString());
            MessageBox.Show("Error saving the template document!\r\nError: " + ex.ToString(), "Invoice Error");
        }
        finally
        {
            progress_dlg.Close();
            if (wApp != null) MSWord.Quit(wApp);
        }
        return null;
    }
}
