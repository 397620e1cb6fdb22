/*
 * Builds sale documents from Word templates and fills text templates with sale, customer and
 * company values. GenerateQuotationDocument drives Word through COM: it checks the template, opens
 * it, hands it to a loader that fills in the sale, and saves the result as a PDF under the user's
 * temp folder. FillMacros pairs a list of macro names with values taken from a sale row, a card
 * row and the configuration, and substitutes them into a string. UpdateInvoiceDocument fills an
 * already opened invoice template. It replaces placeholder tags and writes one parts-table row per
 * sale part, then fills in the totals. CheckSaleInvoiceTemplate makes sure an invoice template
 * path exists, asking the user for one if needed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data;

// Utility Libraries
using Utilities;
using Macros;

namespace AuctionManager
{
    // Auction Manager functions for generating quotation documents based on templates.

    partial class Module1
    {
        // ---------- Methods to create Sale related documents ---------- //

        internal static String GenerateQuotationDocument(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
        {
            // Stays empty until the sale is loaded; on success it becomes the full PDF path
            // returned to the caller.
            string SaveAsFilename = "";

            // Held outside the try so the finally block can still quit Word when an early return
            // or exception leaves it running.
            Microsoft.Office.Interop.Word.ApplicationClass wApp = null;
            Microsoft.Office.Interop.Word.Document doc = null;

            // The dialog is closed in finally, so it comes down on every exit path, including the
            // early returns.
            ProgressDialog progress_dlg = new ProgressDialog();
            progress_dlg.set_minor("", -1);
            progress_dlg.set_major("Checking template...", 0);
            progress_dlg.Show();
            try
            { 
                // Ensure we have a quotation template to use.
                if (!check_quotation_template_file(progress_dlg, options))
                    return null;

                // Open the template document.
                progress_dlg.set_major("Loading template...", 5);
                // Word runs as a separate process through COM. It is quit after a successful save,
                // and in finally on the other paths.
                wApp = new Microsoft.Office.Interop.Word.ApplicationClass();
                // Open in read only mode.
                doc = Utilities.MSWord.OpenWordDocument(wApp, options.sales.quotation_template_filename);

                // Build up the request.
                if (!global::Module1.LoadDocumentSaleInfoQuote(wApp, doc, progress_dlg, options, data, log, sale, g))
                    return null;

                // Save the template as the temporary file.
                progress_dlg.set_major("Saving temporary file...", 100);

                // The invoice number doubles as the base of the output file name.
                SaveAsFilename = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);

                String cardname = data.GetCardName(sale.CardID);
                // Gives a name of the form <user_path>\temp\<invoice number> - <card name>.pdf.
                SaveAsFilename = options.files.user_path + @"\temp" + @"\" + SaveAsFilename + " - " + cardname + ".pdf";
                // Data source replacements, can not contain a '/' character
                SaveAsFilename = SaveAsFilename.Replace('/', '-');
                // Pipe characters become spaces. For example an invoice number "Q/12|A" turns into
                // "Q-12 A" after this line and the one above.
                SaveAsFilename = SaveAsFilename.Replace('|', ' ');
                // Other characters that are invalid in a path are not replaced; they stop the save
                // with a message, since they usually come from customer name or contact fields.
                if (Utilities.Files.FilePathHasInvalidChars(SaveAsFilename))
                {
                    if (log != null)
                        log.Error("#FUN.SVSQ.19", "File path contains invalid characters '" + SaveAsFilename + "'.");
                    MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                    return null;
                }
                // A false result covers a locked target file as well as a Word install that cannot
                // export PDF.
                if (!Utilities.MSWord.SaveAsPDF(doc, SaveAsFilename))
                {
                    if (log != null)
                        log.Error("#FUN.SVSQ.020", "Error saving the file '" + SaveAsFilename + "'.");
                    MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                    return null;
                }
                // Close the document.
                object false_value = false;
                // Passing false quits Word without saving changes to the opened template; the PDF
                // has already been written.
                wApp.Quit(ref false_value, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                // Clearing the reference stops the finally block from quitting Word a second time.
                wApp = null;

                return SaveAsFilename;
            }
            catch (Exception ex)
            {
                if (log != null)
                    log.Error("#FUN.SVSQ.100", "Error saving the template document - " + ex.ToString());
                MessageBox.Show("Error saving the template document! Please see the log for details.", "Quotation Error");
            }
            finally
            {
                progress_dlg.Close();
                // Only reached with a live reference on failure paths or early returns, so Word is
                // not left running in the background.
                if (wApp != null) Utilities.MSWord.Quit(wApp);
            }

            // Reached only after the catch block has logged and reported an exception.
            return null;
        }

        /// <summary>
        /// Each value is placed by fixed index and later paired with the macro name at the same
        /// position, so the order of the resource name list must match these indexes. A null card,
        /// sale or options row swaps in fixed sample values for that group, which lets a template
        /// be filled without real data. The returned string is the input with all registered macros
        /// translated.
        /// </summary>
        internal static string FillMacros(System.Data.DataRow sale, System.Data.DataRow card, SqlDatabase.Database data, Options options, string @in)
        {
            string[] macro_names = AuctionManagerResources.Macros.Strings();
            // Sized to the macro name count, so that list needs at least 37 entries for indexes 0
            // to 36. Any extra names are registered with null values.
            string[] vals = new string[macro_names.Length];
            System.Data.DataRow[] source_rows = null;
            System.Data.DataRow[] shipping_rows = null;
            System.Data.DataRow[] user_rows = null;
            if (card != null)
            {
                // Concatenating with "" turns DBNull columns into empty strings instead of
                // throwing.
                vals[0] = "" + card["Business"];
                vals[1] = data.GetCardName(card);
                vals[2] = "" + card["FirstName"];
                vals[3] = "" + card["LastName"];
                vals[4] = "" + card["Alias"];
                vals[5] = "" + card["Contact"];
                // A two-line address: street, a line break, then city and postcode separated by a
                // space.
                vals[6] = "" +
                    "" + card["Address"] + "\r\n" +
                    "" + card["City"] + " " +
                    card["PostCode"];
                vals[7] = "" + card["City"];
                vals[8] = "" + card["Email"];
                vals[9] = "" + card["ContactAccounts"];
                vals[10] = "" + card["EmailAccounts"];
                vals[11] = "" + card["Phone"];
                vals[12] = "" + card["CellPhone"];
                vals[13] = "" + card["Fax"];
            }
            else
            {
                vals[0] = "false";
                vals[1] = "Homer Simpson";
                vals[2] = "Homer";
                vals[3] = "Simpson";
                vals[4] = "dohboy";
                vals[5] = "Marge";
                vals[6] = "742 Evergreen Terrace\r\nSpringfield 0000";
                vals[7] = "Springfield";
                vals[8] = "homer@example.com";
                vals[9] = "Marge Simpson";
                vals[10] = "marge@example.com";
                vals[11] = "08 012 3456";
                vals[12] = "0508 000 0000";
                vals[13] = "08 012 3457";
            }
            // When a sale row is given, options must be non-null too, because the invoice number
            // below reads the current user from it.
            if (sale != null)
            {
                // The direct cast throws if the sale's Date column is DBNull, and this method has
                // no catch of its own.
                vals[14] = Time.ShortDateString((DateTime)sale["Date"]);
                vals[15] = Sale.StatusText.FromStatus(Utilities.Ddb.GetIntValue(sale, "Status"));
                vals[16] = "" + sale["Label"];
                vals[17] = "" + sale["Comments"];
                DateTime SaleDate = Utilities.Ddb.GetDateTimeValue(sale, "Date");
                TimeSpan timespan = DateTime.Now.Subtract(SaleDate);
                // Describes the sale's age. A date in the future gives an empty string. Over 14
                // days reads as weeks plus days, for example 20 days gives "2 weeks and 6 days".
                // Over 36 hours reads as whole days, so 72 hours gives "3 days". Anything shorter
                // reads as whole hours, so 30 hours gives "30 hours".
                if (timespan.TotalHours < 0)
                    vals[18] = "";
                else if (timespan.TotalDays > 14)
                    vals[18] = string.Format("{0:D}", (int)(timespan.TotalDays / 7)) + " weeks and " + string.Format("{0:D}", (int)timespan.TotalDays % 7) + " days";
                else if (timespan.TotalHours > 36)
                    vals[18] = string.Format("{0:D}", (int)timespan.TotalDays) + " days";
                else
                    vals[18] = string.Format("{0:D}", (int)timespan.TotalHours) + " hours";
                vals[19] = Utilities.Ddb.GetStrValue(sale, "Number");
                vals[20] = Utilities.Ddb.GetStrValue(sale, "PurchaseOrderNumber");
                vals[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
                // Sales Source
                source_rows = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
                // A missing source row leaves the value empty instead of failing.
                if (source_rows.Length > 0)
                    vals[22] = "" + source_rows[0]["Label"];
                else
                    vals[22] = "";
                vals[23] = Utilities.Ddb.GetStrValue(sale, "TrackingNumber");
                // Shipping Method
                shipping_rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
                if (shipping_rows.Length > 0)
                    vals[24] = Utilities.Ddb.GetStrValue(shipping_rows[0], "Label");
                else
                    vals[24] = "";
                decimal ShippingCost = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
                vals[25] = Utilities.Strings.Decimal2DollarString(ShippingCost);
                decimal Subtotal = Utilities.Ddb.GetDecimalValue(sale, "Subtotal");
                // Same column as ShippingCost above, read again for the discount arithmetic.
                decimal ShippingTotal = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
                decimal GrandTotal = Utilities.Ddb.GetDecimalValue(sale, "Total");
                // The discount is whatever is left after taking shipping and subtotal out of the
                // grand total. A total of 80.00 with shipping 5.00 and subtotal 85.00 gives
                // -10.00, so a discount shows as a negative amount.
                decimal DiscountTotal = GrandTotal - ShippingTotal - Subtotal;
                vals[26] = Utilities.Strings.Decimal2DollarString(DiscountTotal);
                vals[27] = Utilities.Strings.Decimal2DollarString(GrandTotal);
                // GST
                float tax_rate;
                // Converts the percentage setting to a fraction, for example 15 becomes 0.15.
                tax_rate = (float)(options.general.tax_rate / 100.0);
                // The GST contained in a GST-inclusive total, found as total × rate / (1 + rate).
                // With a tax rate of 15, tax_rate is 0.15, so a total of 115.00 gives 115 × 0.15 /
                // 1.15 = 15.00.
                decimal gst_total = Utilities.Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
                vals[28] = Utilities.Strings.Decimal2DollarString(gst_total);
            }
            else
            {
                vals[14] = "DD/MM/YYYY";
                vals[15] = "The Sale Status";
                vals[16] = "The Sale Label";
                vals[17] = "Customer Comment";
                vals[18] = "X days";
                vals[19] = "123";
                vals[20] = "PO1234";
                vals[21] = "00001";
                vals[22] = "The Sale Source";
                vals[23] = "AB015982349XY";
                vals[24] = "Some Courier Company";
                vals[25] = "$5.00";
                vals[26] = "$0.00";
                vals[27] = "$80.00";
                vals[28] = "$10.00";
            }
            // Company and user values require options. The company values come from the database
            // configuration, so data must be non-null here as well.
            if (options != null)
            {
                vals[29] = data.Configuration.WebshopName;
                vals[30] = data.Configuration.CompanyBankAccount;
                vals[31] = data.Configuration.CompanyPhone;
                vals[32] = data.Configuration.CompanyAddress;

                // The current user is looked up first. If no row has that ID, the row with
                // username Admin is used instead.
                user_rows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
                if (user_rows.Length == 0)
                    user_rows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
                // Real user values are used only when exactly one row matched; zero or several
                // matches fall back to the sample names.
                if (user_rows.Length == 1)
                {
                    vals[33] = "" + user_rows[0]["FirstName"];
                    vals[34] = "" + user_rows[0]["LastName"];
                    vals[35] = "" + user_rows[0]["Title"];
                    vals[36] = "" + user_rows[0]["Phone"];
                }
                else
                {
                    vals[33] = "Bob";
                    vals[34] = "Smith";
                    vals[35] = "Dr";
                    vals[36] = "555 789123";
                }
            }
            else
            {
                vals[29] = "Webshop";
                vals[30] = "123-4567889-00";
                vals[31] = "555 9123589";
                vals[32] = "9 Long Lane, Someplace, Somewhere";
                vals[33] = "Bob";
                vals[34] = "Smith";
                vals[35] = "Dr";
                vals[36] = "555 789123";
            }
            Macros.MacroData data_macro = new Macros.MacroData();
            for (int i = 0; i < macro_names.Length; i++)
            {
                // Names are registered on MacroData's static state, so values from earlier calls
                // are overwritten by name before translate runs.
                Macros.MacroData.add_macro(macro_names[i], vals[i]);
            }
            return Macros.MacroData.translate(@in);
        }
        /// <summary>
        /// Fills the comment template through FillMacros and then flattens it to one line.
        /// </summary>
        internal static string FillTradeMeComment(string comment_format, System.Data.DataRow sale, System.Data.DataRow card, SqlDatabase.Database data, Options options)
        {
            string result = FillMacros(sale, card, data, options, comment_format);
            // Multi-line values such as the address in vals[6] contain CRLF pairs; each pair
            // becomes a single space, so the result stays on one line.
            return result.Replace("\r\n", " ");
        }

        /// <summary>
        /// Returns true when the configured invoice template path is usable. Otherwise it asks the
        /// user to pick a file, writing the choice into options only when the dialog returns OK. It
        /// returns false if the path is still shorter than 3 characters or does not exist. A
        /// cancelled dialog leaves the old path in place, so it fails the same checks again.
        /// </summary>
        internal static bool CheckSaleInvoiceTemplate(ProgressDialog progress_dlg, Options options)
        {
            OpenFileDialog fileprompt;
            bool result = true;
            // Ensure we have a template to use.
            if (options.sales.invoice_template_filename.Length < 3 || !System.IO.File.Exists(options.sales.invoice_template_filename))
            {
                // The progress dialog is hidden while the file dialog is open and shown again
                // afterwards; progress_dlg may be null.
                if (progress_dlg != null)
                    progress_dlg.Hide();

                fileprompt = new OpenFileDialog();
                fileprompt.Title = "Select Sale Invoice Template File";
                fileprompt.FileName = "*.doc";
                fileprompt.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";

                // Starts browsing in the folder of the previous template when a path is set, even
                // one that no longer exists.
                if (options.sales.invoice_template_filename.Length > 0)
                    fileprompt.InitialDirectory = Path.GetDirectoryName(options.sales.invoice_template_filename);

                if (fileprompt.ShowDialog() == DialogResult.OK)
                    options.sales.invoice_template_filename = fileprompt.FileName;
                if (options.sales.invoice_template_filename.Length < 3)
                {
                    MessageBox.Show("No template file is selected!", "Invoice Template Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }
                else if (!System.IO.File.Exists(options.sales.invoice_template_filename))
                {
                    MessageBox.Show("The selected template file does not exist.\r\n'" + options.sales.invoice_template_filename + "'", 
                        "Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }
                if (progress_dlg != null)
                    progress_dlg.Show();
            }
            return result;
        }

        

        /// <summary>
        /// Fills an open invoice template in place and returns false on any failure after logging
        /// and showing a message. When gstInclusive is false, prices, line totals, subtotal and
        /// shipping are divided by 1 + tax rate, so they show without GST. The GST line and the
        /// grand total always come from the stored Total. The parts table is the first table with
        /// more than 2 rows, at least 5 columns, and a first cell starting with "QTY".
        /// </summary>
        internal static bool UpdateInvoiceDocument(Microsoft.Office.Interop.Word.ApplicationClass wApp, Microsoft.Office.Interop.Word.Document doc, ProgressDialog progress_dlg, Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, bool gstInclusive, Graphics g)
        {
            // Column positions are 1-based Word cell indexes. The total column moves to 5 when the
            // table has no discount column.
            const int ourprice_column = 4;
            const int discount_column = 5;
            const int total_column = 6;

            // Number of blank rows inserted when a wrapped description would reach past the end of
            // the table.
            const int max_lines_per_item = 48;

            int default_discount = 0;

            Microsoft.Office.Interop.Word.Table table = null;
            System.Data.DataRow[] card_rows = null, shipping_rows = null;
            System.Data.DataRow[] stock_rows = null;
            int c, i;
            Exception ex = null;
            try
            {
                progress_dlg.set_major("Loading sale details...", 10);
                card_rows = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
                // Exactly one card and one shipping method row must match; zero or several stops
                // the invoice before Word is changed.
                if (card_rows.Length != 1)
                {
                    if (log != null)
                        log.Error("#FUN.LDSI.010", "Card '" + sale["CardID"] + "' not found.");
                    MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                    return false;
                }
                progress_dlg.set_major("Loading sale details...", 15);
                shipping_rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
                if (shipping_rows.Length != 1)
                {
                    if (log != null)
                        log.Error("#FUN.LDSI.012", "Invalid shipping rows length (" + shipping_rows.Length + ")");
                    MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                    return false;
                }
                // Sale
                progress_dlg.set_major("Loading sale details...", 20);
                float tax_rate;
                tax_rate = (float)(options.general.tax_rate / 100.0);
                String Invoice_No = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
                String Customer_Name = data.GetCardName(card_rows[0]);
                // The vertical tab character is Word's manual line break, so the address lines
                // stay in the same paragraph as the placeholder.
                String Customer_Address = data.GetSaleCardAddress(sale, "" + '\u000B', true);
                String Customer_EMail = Utilities.Ddb.GetStrValue(card_rows[0], "Email");
                String Customer_Telephone = Utilities.Ddb.GetStrValue(card_rows[0], "Phone");
                String Customer_Cellphone = Utilities.Ddb.GetStrValue(card_rows[0], "CellPhone");
                String Customer_OrderNumber = "" + sale["PurchaseOrderNumber"];
                String Shipping_Method = Utilities.Ddb.GetStrValue(shipping_rows[0], "Label");
                DateTime sale_date = Utilities.Ddb.GetDateTimeValue(sale, "Date");

                Utilities.MSWord.FindAndReplace(wApp, "<Invoice Number>", Invoice_No);
                Utilities.MSWord.FindAndReplace(wApp, "<Date>", sale_date.ToShortDateString());
                Utilities.MSWord.FindAndReplace(wApp, "<Customer Address>", Customer_Address);
                Utilities.MSWord.FindAndReplace(wApp, "<Customer Phone>", Customer_Telephone);
                Utilities.MSWord.FindAndReplace(wApp, "<Customer Cell>", Customer_Cellphone);
                Utilities.MSWord.FindAndReplace(wApp, "<Customer Email>", Customer_EMail);
                Utilities.MSWord.FindAndReplace(wApp, "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));
                Utilities.MSWord.FindAndReplace(wApp, "<Customer Order Number>", Customer_OrderNumber);
                Utilities.MSWord.FindAndReplace(wApp, "<Shipping Method>", Shipping_Method);
                Utilities.MSWord.FindAndReplace(wApp, "<Payment Method>", "");
                // The page number is written as a fixed "1"; it is not computed from the layout.
                Utilities.MSWord.FindAndReplace(wApp, "<Page Number>", "1");
                // Parts table
                progress_dlg.set_major("Loading sale details...", 30);
                table = null;
                // Word's Tables collection is 1-based, hence the i + 1 indexing. The
                // case-insensitive "QTY" test on the first cell marks the parts table.
                for (i = 0; i < doc.Tables.Count; i++)
                {
                    if (doc.Tables[i + 1].Rows.Count > 2 && doc.Tables[i + 1].Columns.Count >= 5 &&
                        doc.Tables[i + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY"))
                    {
                        table = doc.Tables[i + 1];
                        break;
                    }
                }
                if (table == null)
                {
                    if (log != null)
                        log.Error("#FUN.LDSI.026", "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                    MessageBox.Show("There was an error loading the template document! Please see the log for details.", "Invoice Template Error");
                    object false_value = false;
                    // Word is quit here without saving before returning false, so the caller must
                    // not use wApp or doc afterwards.
                    wApp.Quit(ref false_value, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                    return false;
                }
                // Build sale summary.
                progress_dlg.set_major("Loading sale details...", 40);
                // Rows may grow past their set height, so a wrapped description enlarges its row
                // instead of being clipped.
                table.Rows.HeightRule = Microsoft.Office.Interop.Word.WdRowHeightRule.wdRowHeightAtLeast;
                Boolean discount_active = false;
                // The discount column shows numbers only if at least one part of this sale has a
                // discount above zero; otherwise every discount cell is left blank.
                if (data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0)
                    discount_active = true;
                Boolean has_discount_column = (table.Columns.Count == 6);
                DataRow[] part_rows;
                part_rows = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]);
                // Row c + 2 holds part c, because row 1 is the header and Word rows are 1-based.
                // Parts whose stock row is not exactly one match are skipped, which leaves their
                // row blank.
                for (c = 0; c < part_rows.Length; c++)
                {
                    // Progress moves from 50 to 70 across the parts; the division is safe because
                    // the loop body only runs when part_rows is non-empty.
                    progress_dlg.set_major("Loading sale details...", (c * 20 / part_rows.Length) + 50);
                    stock_rows = data.databaseDataSet.Stock.Select("ID = " + part_rows[c]["PartID"]);
                    if (stock_rows.Length == 1)
                    {
                        // Quantity
                        table.Cell(c + 2, 1).Range.Text = "" + Utilities.Ddb.GetIntValue(part_rows[c], "Quantity");
                        // Part Number
                        table.Cell(c + 2, 2).Range.Text = Utilities.Ddb.GetStrValue(stock_rows[0], "PartNumber");
                        // Description
                        table.Cell(c + 2, 3).Range.Text = Utilities.Ddb.GetStrValue(part_rows[c], "Description");
                        if (table.Cell(c + 2, 1).WordWrap)
                        {
                            // Measuring in points keeps the text size comparable to Word's cell
                            // width and height, which are also in points.
                            g.PageUnit = GraphicsUnit.Point;
                            SizeF desc_size = g.MeasureString(Utilities.Ddb.GetStrValue(part_rows[c], "Description"),
                                new Font(table.Cell(c + 2, 3).Range.Font.Name, table.Cell(c + 2, 3).Range.Font.Size), (int)table.Cell(c + 2, 3).Width);
                            // Estimates how many rows the description needs. With a measured
                            // height of 40 points and a cell height of 13, integer division gives
                            // 40 / 13 = 3. This reuses i from the table search, which is finished
                            // by this point.
                            i = (int)desc_size.Height / (int)table.Cell(c + 2, 3).Height;
                            // If the wrapped text would run into the last two rows of the table,
                            // blank rows are inserted after the current row so the remaining rows
                            // move down.
                            if (c + 2 + i > table.Rows.Count - 2)
                            {
                                // Splits accross next page, so move to end of page.
                                for (int j = 0; j < max_lines_per_item; j++)
                                {
                                    object obj = table.Rows[c + 3];
                                    table.Rows.Add(ref obj);
                                }
                            }
                            // Loop and remove rows for description 
                            while ((i > 1) && (c < table.Rows.Count - 3))
                            {
                                if (c < table.Rows.Count - 3)
                                {
                                    table.Rows[c + 3].Delete();
                                    i--;
                                }
                            }
                        }
                        // Our Price
                        decimal price = Utilities.Ddb.GetDecimalValue(part_rows[c], "Price");
                        // For example, with a tax rate of 15 and gstInclusive false, a stored
                        // price of 23.00 is shown as 23.00 / 1.15 = 20.00.
                        price = price / (decimal)(gstInclusive ? 1.0f : (float)(1 + tax_rate));
                        table.Cell(c + 2, ourprice_column).Range.Text = Utilities.Strings.Decimal2DollarString(price);
                        // Discount
                        if (has_discount_column)
                        {
                            // A missing discount value reads as default_discount, which is 0.
                            decimal discount = Utilities.Ddb.GetDecimalValue(part_rows[c], "Discount", default_discount);
                            // Shown with one decimal place, so 12.5 prints as "12.5" and 10 as
                            // "10.0".
                            String discount_str = (discount_active) ? String.Format("{0:f1}", (double)discount) : "";
                            table.Cell(c + 2, discount_column).Range.Text = discount_str;
                        }
                        // Total
                        decimal line_total = data.Functions.GetSalePartSubtotal(part_rows[c]);
                        line_total = line_total / (decimal)(gstInclusive ? 1.0f : (float)(1 + tax_rate));

                        // In a 5-column table the total is written to column 5, after the price.
                        int column = has_discount_column ? total_column : ourprice_column + 1;
                        table.Cell(c + 2, column).Range.Text = Utilities.Strings.Decimal2DollarString(line_total);
                    }
                }
                progress_dlg.set_major("Loading sale details...", 80);
                // Sale totals
                decimal SaleSubTotal = Utilities.Ddb.GetDecimalValue(sale, "Subtotal");
                SaleSubTotal = SaleSubTotal / (decimal)(gstInclusive ? 1.0f : (float)(1 + tax_rate));
                Utilities.MSWord.FindAndReplace(wApp, "<Subtotal>", Utilities.Strings.Decimal2DollarString(SaleSubTotal));
                decimal SaleShipping = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
                SaleShipping = SaleShipping / (decimal)(gstInclusive ? 1.0f : (float)(1 + tax_rate));
                Utilities.MSWord.FindAndReplace(wApp, "<Shipping>", Utilities.Strings.Decimal2DollarString(SaleShipping));
                // GST is taken out of the GST-inclusive Total as total × rate / (1 + rate)
                // whatever gstInclusive says. A total of 80.00 at a rate of 15 gives about 10.43.
                decimal SaleGST = Utilities.Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
                Utilities.MSWord.FindAndReplace(wApp, "<GST>", Utilities.Strings.Decimal2DollarString(SaleGST));
                decimal SaleTotal = Utilities.Ddb.GetDecimalValue(sale, "Total");
                Utilities.MSWord.FindAndReplace(wApp, "<Total>", Utilities.Strings.Decimal2DollarString(SaleTotal));
                decimal SaleFundsApplied = Utilities.Ddb.GetDecimalValue(sale, "FundsApplied");
                // The balance is what remains of the total after funds applied, so a 80.00 total
                // with 50.00 applied shows 30.00.
                decimal SaleBalance = Utilities.Ddb.GetDecimalValue(sale, "Total") - SaleFundsApplied;
                Utilities.MSWord.FindAndReplace(wApp, "<Balance>", Utilities.Strings.Decimal2DollarString(SaleBalance));
                Utilities.MSWord.FindAndReplace(wApp, "<Comments>", "" + sale["Comments"]);
                return true;
            }
            catch (Exception ex2)
            {
                // The exception is logged and its full text is shown to the user; the method then
                // returns false.
                ex = ex2;
                if (log != null)
                    log.Error("#FUN.LDSI.100", "Error loading the template document - " + ex.ToString());
                MessageBox.Show("Error loading the template document!\r\nError: " + ex.ToString(), "Invoice Error");
            }
            return false;
        }
    }
}
