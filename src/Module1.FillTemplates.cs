/*
 * Fills three kinds of Word template from one sale record: a priced quotation, a packing slip and
 * a service order. Each method looks up the sale's card and shipping method, then replaces
 * angle-bracketed placeholders in the open document through the shared find-and-replace helper. It
 * then finds the first table whose top-left cell starts with "QTY" and writes one row per sale
 * part, starting at row 2. The shared Graphics object measures each description in points, so a
 * wrapped description's row can grow while blank rows below it are deleted. Each method returns
 * true on success and false after logging and a message box; a missing parts table also quits Word
 * without saving.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Fills a quotation in three stages: the fixed customer, shipping and date placeholders; then
    /// the parts table with quantity, part number, description, unit price, an optional discount
    /// and the line subtotal; and finally subtotal, shipping, GST, total, balance and formatted
    /// comments. The progress dialog moves from 10 to 80 along the way. Lookup failures and
    /// exceptions are reported and turned into a false return rather than thrown to the caller.
    /// </summary>
    internal static bool FillQuotationTemplate(Microsoft.Office.Interop.Word.ApplicationClass wApp, Microsoft.Office.Interop.Word.Document doc, AuctionManager.ProgressDialog progress_dlg, Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g)
    {
        Microsoft.Office.Interop.Word.Table loc_table = default;
        System.Data.DataRow[] loc_saleparts_rows_list = default;
        int loc_saleparts_rows_index = 0;
        System.Data.DataRow[] loc_cards_rows_list = null;
        {
            bool _ret = default;
            System.Data.DataRow[] loc_shippingmethods_rows_list = null;
            int j = default, n_lines = default;
            System.Exception ex = default;
            System.Data.DataRow[] loc_partrows = default;
            decimal tmp_line_amount = default;
            int loc_discount_columns = default;
            string tmp_discount_text = default, tmp_card_name = default;
            bool tmp_show_discount = default;
            float loc_tax_rate = default;
            string loc_invoice_number = null;
            decimal loc_balance = default, tmp_sale_gst_amount = default, loc_sale_total = default, tmp_sale_amount_applied_to_invoice = default, tmp_sale_subtotal = default, tmp_shipping_cost = default, loc_discount = default;
            DateTime loc_ship_date = default;
            string loc_card_address = null;
            loc_table = null;
            loc_saleparts_rows_list = null;
            loc_partrows = null;
            ex = null;
            try
            {
                progress_dlg.set_major(text: "Loading sale details...", val: 10);
                // Looks up the sale's card by ID in the in-memory dataset. Anything other than
                // exactly one match, including none, ends the fill with false before any
                // placeholder is touched, so the later uses of element 0 always have a row to
                // read.
                loc_cards_rows_list = data.databaseDataSet.Cards.Select(filterExpression: "ID = " + sale["CardID"]);
                if (loc_cards_rows_list.Length != 1)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSQ.010", message: "Card '" + sale["CardID"] + "' not found.");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "Error loading the sale data!",
                                                                              caption: "Create Quotation Error");
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading sale details...", val: 15);
                // The shipping method must also match exactly one row, because its Label fills
                // both <Shipping Method> and <Ship Via> further down.
                loc_shippingmethods_rows_list = data.databaseDataSet.ShippingMethods.Select(filterExpression: "ID = " + sale["ShippingMethodID"]);
                if (loc_shippingmethods_rows_list.Length != 1)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSQ.012", message: "Invalid shipping rows length (" + loc_shippingmethods_rows_list.Length + ")");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "Error loading the sale data!", caption: "Create Quotation Error");
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading sale details...", val: 20);
                // The option holds a percentage, so a setting of 10 becomes 0.1 here; this float
                // is cast to decimal later for the GST split of the total.
                loc_tax_rate = (float)(options.general.tax_rate / 100d);
                // Set static parts of quotation
                loc_invoice_number = data.getInvoiceNumber(configstr: data.Configuration.SaleInvoiceNumberFormat, c: sale, user_id: options.general.current_user_id);
                tmp_card_name = data.GetCardName(c: loc_cards_rows_list[0]);
                // The replace helper is given wApp rather than doc, so placeholder text goes
                // through the application object, while the table work further down goes through
                // doc directly.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Invoice Number>", replaceText: loc_invoice_number);
                // Reads Date through the generic row helper, whereas the other two fills read the
                // typed sale.Date property; in every case only the short date form is written.
                var loc_date_time = Utilities.Ddb.GetDateTimeValue(r: sale, name: "Date");
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Date>", replaceText: loc_date_time.ToShortDateString());
                // The separator is a vertical tab, which Word shows as a line break inside one
                // paragraph, so the whole address fills one placeholder but spans several lines.
                // The phone number is included in the address text as well.
                loc_card_address = data.GetSaleCardAddress(r: sale, seperator: '\v' + "",
                                                                            include_phone_number: true);
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Address>", replaceText: loc_card_address);
                // Phone, cell and email come from the card row rather than the sale, so they show
                // the card's current values.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Phone>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "Phone"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Cell>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "CellPhone"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Email>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "Email"));
                // The salesperson written is the user currently running the program, taken from
                // the options, not a user stored on the sale.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Salesperson>", replaceText: data.Functions.GetUsername(user_id: options.general.current_user_id));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Shipping Method>", replaceText: Utilities.Ddb.GetStrValue(loc_shippingmethods_rows_list[0], name: "Label"));
                // The payment method placeholder is replaced with an empty string, so it shows
                // blank on the quotation.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Payment Method>", replaceText: "");
                // The ship date is the moment of filling, not any date stored on the sale.
                loc_ship_date = DateTime.Now;
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Ship Date>", replaceText: Utilities.Time.ShortDateString(dt: loc_ship_date));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Ship Via>", replaceText: Utilities.Ddb.GetStrValue(r: loc_shippingmethods_rows_list[0], name: "Label"));
                // The page number is always written as 1, whatever length the finished document
                // turns out to be.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Page Number>", replaceText: "1");
                progress_dlg.set_major(text: "Loading sale details...", val: 30);
                loc_table = null;

                // Find the table in the template doc to put the sale parts into
                for (j = 0; j < doc.Tables.Count; j++)
                {
                    // Word collections are 1-based, hence j + 1. A table qualifies only with more
                    // than two rows, at least three columns and a first cell whose upper-cased
                    // text starts with QTY. The first match wins, so the parts table has to come
                    // before any other table with that heading.
                    if (doc.Tables[j + 1].Rows.Count > 2 && doc.Tables[j + 1].Columns.Count >= 3 && doc.Tables[j + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY"))
                    {
                        loc_table = doc.Tables[j + 1];
                        break;
                    }
                }

                if (loc_table is null)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSQ.026", message: "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "There was an error loading the template document! Please see the log for details.", caption: "Quotation Template Error");
                    // Word's Quit takes its arguments by reference as objects, so false is boxed
                    // into a local to mean close without saving, and Utilities.MSWord.oNull is
                    // passed for the other two arguments.
                    object loc_save_changes = false;
                    wApp.Quit(ref loc_save_changes, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                    // Only this failure path quits Word; the other early returns and the catch
                    // leave the application running.
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading sale details...", val: 40);

                // Get sale parts
                loc_table.Rows.HeightRule = Microsoft.Office.Interop.Word.WdRowHeightRule.wdRowHeightAtLeast;
                // All rows were just set to an "at least" height so a row can grow when its text
                // wraps. The discount flag is decided once for the whole sale: if any part has a
                // Discount above zero, every row shows its discount; otherwise the discount column
                // stays empty on every row.
                tmp_show_discount = data.databaseDataSet.SaleParts.Select(filterExpression: "(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0;
                // A table with exactly six columns is taken to have a discount in column 5, which
                // pushes the line subtotal from column 5 to column 6; any other column count has
                // no discount column.
                loc_discount_columns = loc_table.Columns.Count == 6 ? 1 : 0;
                // The i-th part is written to table row i + 2 because row 1 holds the column
                // headings.
                loc_saleparts_rows_list = data.databaseDataSet.SaleParts.Select(filterExpression: "SaleID = " + sale["ID"]);
                for (loc_saleparts_rows_index = 0; loc_saleparts_rows_index < loc_saleparts_rows_list.Length; loc_saleparts_rows_index++)
                {
                    // Part progress runs from 50 to just below 70 using integer division; with 4
                    // parts it reports 50, 55, 60 and 65. With no parts the loop body never runs,
                    // so the division is never reached.
                    progress_dlg.set_major(text: "Loading sale details...", val: loc_saleparts_rows_index * 20 / loc_saleparts_rows_list.Length + 50);
                    loc_partrows = data.databaseDataSet.Stock.Select(filterExpression: "ID = " + loc_saleparts_rows_list[loc_saleparts_rows_index]["PartID"]);
                    // A part whose PartID does not match exactly one Stock row is skipped, which
                    // leaves its table row blank while later parts still use their own index.
                    if (loc_partrows.Length == 1)
                    {
                        // Quantity is read as an integer and turned into text by concatenating it
                        // with an empty string.
                        loc_table.Cell(loc_saleparts_rows_index + 2, 1).Range.Text = "" + Utilities.Ddb.GetIntValue(loc_saleparts_rows_list[loc_saleparts_rows_index], name: "Quantity");
                        loc_table.Cell(loc_saleparts_rows_index + 2, 2).Range.Text = Utilities.Ddb.GetStrValue(loc_partrows[0], name: "PartNumber");
                        loc_table.Cell(loc_saleparts_rows_index + 2, 3).Range.Text = Utilities.Ddb.GetStrValue(loc_saleparts_rows_list[loc_saleparts_rows_index], name: "Description");

                        // Fix the height of the row if the description requires multiple lines
                        if (loc_table.Cell(loc_saleparts_rows_index + 2, 1).WordWrap)
                        {
                            // Only rows whose first cell has word wrap on are measured. The page
                            // unit is set to points so MeasureString returns sizes in the same
                            // unit Word uses for cell width and height; the setting remains on the
                            // caller's Graphics object.
                            g.PageUnit = System.Drawing.GraphicsUnit.Point;
                            // The description is measured in the third cell's own font name and
                            // size, wrapped at that cell's width truncated to whole points.
                            var loc_desc_size = g.MeasureString(Utilities.Ddb.GetStrValue(loc_saleparts_rows_list[loc_saleparts_rows_index], name: "Description"),
                                                                     new System.Drawing.Font(loc_table.Cell(loc_saleparts_rows_index + 2, 3).Range.Font.Name, loc_table.Cell(loc_saleparts_rows_index + 2, 3).Range.Font.Size),
                                                                     (int)loc_table.Cell(loc_saleparts_rows_index + 2, 3).Width);
                            // The line count is the measured height divided by the cell's current
                            // height, both truncated to integers. For example, 40.7 pt of text in
                            // a 14 pt cell gives 40 / 14 = 2 lines; text no taller than the cell
                            // gives 0 or 1, and then the deletion loop below does not run.
                            n_lines = (int)loc_desc_size.Height / (int)loc_table.Cell(loc_saleparts_rows_index + 2, 3).Height;
                            // When the rows this part would need reach into the last two table
                            // rows, 48 blank rows are inserted first. For example, part index 10
                            // needing 3 lines in a 16-row table gives 10 + 2 + 3 = 15 > 14, so the
                            // table grows to 64 rows.
                            if (loc_saleparts_rows_index + 2 + n_lines > loc_table.Rows.Count - 2)
                            {
                                for (var k = 0; k < 48; k++)
                                {
                                    // Each new row is inserted before the row just below the
                                    // current part, so the added rows sit between this part and
                                    // the rows that followed it.
                                    object loc_before_row = loc_table.Rows[loc_saleparts_rows_index + 3];
                                    loc_table.Rows.Add(ref loc_before_row);
                                }
                            }

                            // One table row is removed for each line beyond the first, which keeps
                            // the table's overall height roughly the same once the "at least"
                            // height rule lets this row grow, while rows are left to delete.
                            while ((n_lines > 1) && (loc_saleparts_rows_index < loc_table.Rows.Count - 1))
                            {
                                if (loc_saleparts_rows_index < loc_table.Rows.Count - 1)
                                {
                                    // Row index + 3 is the row right after the current part's row,
                                    // so each pass removes the row below the part and never the
                                    // part's own row.
                                    loc_table.Rows[loc_saleparts_rows_index + 3].Delete();
                                    n_lines = n_lines - 1;
                                }
                            }
                        }

                        // The unit price is the sale part's stored Price, written as a dollar
                        // string in column 4.
                        tmp_line_amount = Utilities.Ddb.GetDecimalValue(loc_saleparts_rows_list[loc_saleparts_rows_index], name: "Price");
                        loc_table.Cell(loc_saleparts_rows_index + 2, 4).Range.Text = Utilities.Strings.Decimal2DollarString(d: tmp_line_amount);
                        if (loc_discount_columns == 1)
                        {
                            // Discount falls back to 0 when the field holds no value.
                            loc_discount = Utilities.Ddb.GetDecimalValue(loc_saleparts_rows_list[loc_saleparts_rows_index], name: "Discount", def_value: 0m);
                            if (tmp_show_discount)
                            {
                                // The discount is formatted to one decimal place; 12.5 prints as
                                // 12.5 and 10 as 10.0.
                                tmp_discount_text = string.Format(format: "{0:f1}", arg0: (double)loc_discount);
                            }
                            else
                            {
                                tmp_discount_text = "";
                            }

                            loc_table.Cell(loc_saleparts_rows_index + 2, 5).Range.Text = tmp_discount_text;
                        }

                        // The line subtotal comes from the shared subtotal function instead of
                        // being worked out here, so it agrees with the value used elsewhere for a
                        // sale part.
                        tmp_line_amount = data.Functions.GetSalePartSubtotal(row: loc_saleparts_rows_list[loc_saleparts_rows_index]);
                        loc_table.Cell(loc_saleparts_rows_index + 2, 4 + 1 + loc_discount_columns).Range.Text = Utilities.Strings.Decimal2DollarString(d: tmp_line_amount);
                    }
                }

                // Collect results / totals
                progress_dlg.set_major(text: "Loading sale details...", val: 80);
                // Totals are read from the sale row rather than summed from the table rows, so a
                // skipped part does not change them.
                tmp_sale_subtotal = Utilities.Ddb.GetDecimalValue(r: sale, name: "Subtotal");
                tmp_shipping_cost = Utilities.Ddb.GetDecimalValue(r: sale, name: "ShippingCost");
                // GST is taken out of a tax-inclusive Total as Total × rate / (1 + rate). For
                // example, with a 10% rate, a total of 110.00 gives 110 × 0.1 / 1.1 = 10.00.
                tmp_sale_gst_amount = Utilities.Ddb.GetDecimalValue(r: sale, name: "Total") * (decimal)loc_tax_rate / (1 + (decimal)loc_tax_rate);
                // The total is written exactly as stored; GST above is only the portion contained
                // in it, not an amount added on top.
                loc_sale_total = Utilities.Ddb.GetDecimalValue(r: sale, name: "Total");
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Subtotal>", replaceText: Utilities.Strings.Decimal2DollarString(d: tmp_sale_subtotal));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Shipping>", replaceText: Utilities.Strings.Decimal2DollarString(d: tmp_shipping_cost));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<GST>", replaceText: Utilities.Strings.Decimal2DollarString(d: tmp_sale_gst_amount));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Total>", replaceText: Utilities.Strings.Decimal2DollarString(d: loc_sale_total));
                tmp_sale_amount_applied_to_invoice = Utilities.Ddb.GetDecimalValue(r: sale, name: "FundsApplied");
                // Balance is Total minus FundsApplied; for example, 110.00 with 50.00 applied
                // leaves 60.00, and funds above the total give a negative balance.
                loc_balance = Utilities.Ddb.GetDecimalValue(r: sale, name: "Total") - tmp_sale_amount_applied_to_invoice;
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Balance>", replaceText: Utilities.Strings.Decimal2DollarString(d: loc_balance));
                // The comment text is built from the configured MYOB comment format using the
                // sale, the card, the data and the options.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Comments>", replaceText: FormatSaleComment(comment_format: options.myob.comment_format, sale: sale,
                                                                                                                card: loc_cards_rows_list[0], data: data, options: options));
                _ret = true;
                return _ret;
            }
            catch (Exception ex1)
            {
                // Any exception from Word, the dataset or the helpers lands here. The full
                // exception text goes to the log and to the message box, and control falls through
                // to the false return below.
                ex = ex1;
                if (log is object)
                {
                    log.Error(id: "#FUN.LDSQ.100", message: "Error loading the template document - " + ex.ToString());
                }

                System.Windows.Forms.MessageBox.Show(text: "Error loading the template document!" + "\r\n" + "Error: " + ex.ToString(),
                                                                          caption: "Quotation Error");
            }

            // Reached only after the catch, since every successful or early-failure path inside
            // the try has already returned.
            _ret = false;
            return _ret;
        }
    }

    /// <summary>
    /// Fills a packing slip template in the same way as the quotation, but adds the customer order
    /// number. It writes only quantity, part number and description for each part, and puts no
    /// prices or totals in the document.
    /// </summary>
    internal static bool FillPackingSlipTemplate(Microsoft.Office.Interop.Word.ApplicationClass wApp, Microsoft.Office.Interop.Word.Document doc, AuctionManager.ProgressDialog progress_dlg, Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g)
    {
        // i walks the document's tables and j walks the sale parts; both are declared before the
        // try along with the other locals.
        int i;
        Microsoft.Office.Interop.Word.Table loc_table = default;
        int j;
        System.Data.DataRow[] loc_saleparts_rows_list;
        System.Data.DataRow[] loc_cards_rows_list = null;
        {
            bool _ret = default;
            System.Data.DataRow[] loc_shippingmethods_rows_list = null;
            int n_lines = default;
            System.Exception ex = default;
            System.Data.DataRow[] loc_partrows = default;
            string loc_invoice_number = null, loc_card_name = null;
            loc_table = null;
            loc_saleparts_rows_list = null;
            loc_partrows = null;
            ex = null;
            try
            {
                progress_dlg.set_major(text: "Loading sale details...", val: 10);
                // Same card check as the quotation: exactly one card row is required, or the fill
                // stops with false under the "Create Invoice Error" caption.
                loc_cards_rows_list = data.databaseDataSet.Cards.Select(filterExpression: "ID = " + sale["CardID"]);
                if (loc_cards_rows_list.Length != 1)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSP.010", message: "Card '" + sale["CardID"] + "' not found.");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "Error loading the sale data!", caption: "Create Invoice Error");
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading sale details...", val: 15);
                // The shipping method must match exactly one row, because its Label fills <Ship
                // Via> further down.
                loc_shippingmethods_rows_list = data.databaseDataSet.ShippingMethods.Select(filterExpression: "ID = " + sale["ShippingMethodID"]);
                if (loc_shippingmethods_rows_list.Length != 1)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSP.012", message: "Invalid shipping rows length (" + loc_shippingmethods_rows_list.Length + ")");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "Error loading the sale data!", caption: "Create Invoice Error");
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading sale details...", val: 20);

                // Set static parts of invoice
                loc_invoice_number = data.getInvoiceNumber(configstr: data.Configuration.SaleInvoiceNumberFormat, c: sale, user_id: options.general.current_user_id);
                loc_card_name = data.GetCardName(c: loc_cards_rows_list[0]);
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Invoice Number>", replaceText: loc_invoice_number);
                // Reads the typed Date property of the sale row; only the short date form is
                // written.
                var loc_date_time = sale.Date;
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Date>", replaceText: loc_date_time.ToShortDateString());
                // The vertical tab separator makes Word break the address into lines within one
                // paragraph.
                string tmp_card_address = data.GetSaleCardAddress(r: sale, seperator: '\v' + "",
                                                                            include_phone_number: true);
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Address>", replaceText: tmp_card_address);
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Phone>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "Phone"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Cell>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "CellPhone"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Email>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "Email"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Salesperson>", replaceText: data.Functions.GetUsername(user_id: options.general.current_user_id));
                // The purchase order number is concatenated with an empty string, so a DBNull
                // value prints as nothing.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Order Number>", replaceText: "" + sale["PurchaseOrderNumber"]);
                var loc_ship_date = DateTime.Now;
                // As in the quotation, the ship date is the time of filling, not a stored sale
                // date.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Ship Date>", replaceText: Utilities.Time.ShortDateString(dt: loc_ship_date));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Ship Via>", replaceText: Utilities.Ddb.GetStrValue(loc_shippingmethods_rows_list[0], name: "Label"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Page Number>", replaceText: "1");
                progress_dlg.set_major(text: "Loading sale details...", val: 30);
                loc_table = null;

                // Find the table in the template doc to put the sale parts into
                for (i = 0; i < doc.Tables.Count; i++)
                {
                    // Same table test as the quotation: more than two rows, at least three columns
                    // and top-left text starting with QTY, checked in Word's 1-based table order.
                    if (doc.Tables[i + 1].Rows.Count > 2 && doc.Tables[i + 1].Columns.Count >= 3 && doc.Tables[i + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY"))
                    {
                        loc_table = doc.Tables[i + 1];
                        break;
                    }
                }

                if (loc_table is null)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSP.026", message: "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "There was an error loading the template document! Please see the log for details.", caption: "Invoice Template Error");
                    object loc_save_changes = false;
                    // Closes Word without saving; this is the only failure path here that ends the
                    // application.
                    wApp.Quit(ref loc_save_changes, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading sale details...", val: 40);

                // Get sale parts
                loc_table.Rows.HeightRule = Microsoft.Office.Interop.Word.WdRowHeightRule.wdRowHeightAtLeast;
                // Parts are selected by the typed sale.ID. Only the first three columns are
                // written, so any price columns in the template stay empty.
                loc_saleparts_rows_list = data.databaseDataSet.SaleParts.Select(filterExpression: "SaleID = " + sale.ID);
                for (j = 0; j < loc_saleparts_rows_list.Length; j++)
                {
                    // Progress covers 50 to just below 80 here; with 3 parts it reports 50, 60 and
                    // 70.
                    progress_dlg.set_major(text: "Loading sale details...", val: j * 30 / loc_saleparts_rows_list.Length + 50);
                    loc_partrows = data.databaseDataSet.Stock.Select(filterExpression: "ID = " + loc_saleparts_rows_list[j]["PartID"]);
                    // A part with no single matching Stock row is skipped, leaving its row blank.
                    if (loc_partrows.Length == 1)
                    {
                        loc_table.Cell(j + 2, 1).Range.Text = "" + Utilities.Ddb.GetIntValue(loc_saleparts_rows_list[j], name: "Quantity");
                        loc_table.Cell(j + 2, 2).Range.Text = Utilities.Ddb.GetStrValue(loc_partrows[0], name: "PartNumber");
                        loc_table.Cell(j + 2, 3).Range.Text = Utilities.Ddb.GetStrValue(loc_saleparts_rows_list[j], name: "Description");

                        // Fix the height of the row if the description requires multiple lines
                        if (loc_table.Cell(j + 2, 1).WordWrap)
                        {
                            // Points make the measured size comparable with Word's cell width and
                            // height.
                            g.PageUnit = System.Drawing.GraphicsUnit.Point;
                            var loc_desc_size = g.MeasureString(Utilities.Ddb.GetStrValue(loc_saleparts_rows_list[j], name: "Description"),
                                                                     new System.Drawing.Font(loc_table.Cell(j + 2, 3).Range.Font.Name, loc_table.Cell(j + 2, 3).Range.Font.Size),
                                                                     (int)loc_table.Cell(j + 2, 3).Width);
                            // Measured height divided by cell height, both truncated; 30 pt of
                            // text in a 12 pt cell gives 2 lines.
                            n_lines = (int)loc_desc_size.Height / (int)loc_table.Cell(j + 2, 3).Height;
                            // Adds 48 blank rows below the current part when the needed rows would
                            // reach the last two rows of the table.
                            if (j + 2 + n_lines > loc_table.Rows.Count - 2)
                            {
                                for (var k = 0; k < 48; k++)
                                {
                                    object loc_before_row = loc_table.Rows[j + 3];
                                    loc_table.Rows.Add(ref loc_before_row);
                                }
                            }

                            // Deletes one row per extra line, for the same reason as the
                            // quotation.
                            while ((n_lines > 1) && (j < loc_table.Rows.Count - 1))
                            {
                                if (j < loc_table.Rows.Count - 1)
                                {
                                    loc_table.Rows[j + 3].Delete();
                                    n_lines = n_lines - 1;
                                }
                            }
                        }
                    }
                }

                // Success is reported once every part has been handled; skipped parts do not turn
                // the result into false.
                _ret = true;
                return _ret;
            }
            catch (Exception ex1)
            {
                // The full exception text is logged and shown, and the method then returns false.
                ex = ex1;
                if (log is object)
                {
                    log.Error(id: "#FUN.LDSP.100", message: "Error loading the template document - " + ex.ToString());
                }

                System.Windows.Forms.MessageBox.Show(text: "Error loading the template document!" + "\r\n" + "Error: " + ex.ToString(),
                                                                          caption: "Invoice Error");
            }

            _ret = false;
            return _ret;
        }
    }

    /// <summary>
    /// Fills a service order the same way as the packing slip, and also writes the sale's Comments
    /// field as the work required and its Note field as the comments. Only quantity, part number
    /// and description go into the parts table, with no prices or totals. Progress runs from 10 to
    /// just below 80, and the log ids and captions name a service order.
    /// </summary>
    internal static bool FillServiceOrderTemplate(Microsoft.Office.Interop.Word.ApplicationClass wApp, Microsoft.Office.Interop.Word.Document doc, AuctionManager.ProgressDialog progress_dlg, Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g)
    {
        int i;
        Microsoft.Office.Interop.Word.Table loc_table = default;
        int j;
        System.Data.DataRow[] loc_saleparts_rows_list;
        System.Data.DataRow[] loc_cards_rows_list = null;
        {
            bool _ret = default;
            System.Data.DataRow[] loc_shippingmethods_rows_list = null;
            int n_lines = default;
            System.Exception ex = default;
            System.Data.DataRow[] loc_partrows = default;
            string loc_invoice_number = null, loc_card_name = null;
            loc_table = null;
            loc_saleparts_rows_list = null;
            loc_partrows = null;
            ex = null;
            try
            {
                progress_dlg.set_major(text: "Loading service order details...", val: 10);
                // Exactly one card row must match, or the fill stops with false.
                loc_cards_rows_list = data.databaseDataSet.Cards.Select(filterExpression: "ID = " + sale["CardID"]);
                if (loc_cards_rows_list.Length != 1)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSO.010", message: "Card '" + sale["CardID"] + "' not found.");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "Error loading the service order data!", caption: "Create Service Order Error");
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading service order details...", val: 15);
                // Exactly one shipping method must match; its Label fills <Ship Via>.
                loc_shippingmethods_rows_list = data.databaseDataSet.ShippingMethods.Select(filterExpression: "ID = " + sale["ShippingMethodID"]);
                if (loc_shippingmethods_rows_list.Length != 1)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSO.012", message: "Invalid shipping rows length (" + loc_shippingmethods_rows_list.Length + ")");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "Error loading the service order data!", caption: "Create Service Order Error");
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading service order details...", val: 20);

                // Set static parts of invoice
                loc_invoice_number = data.getInvoiceNumber(configstr: data.Configuration.SaleInvoiceNumberFormat, c: sale, user_id: options.general.current_user_id);
                loc_card_name = data.GetCardName(c: loc_cards_rows_list[0]);
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Invoice Number>", replaceText: loc_invoice_number);
                // Reads the typed Date property; only the short date form is written.
                var loc_date_time = sale.Date;
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Date>", replaceText: loc_date_time.ToShortDateString());
                string tmp_card_address = data.GetSaleCardAddress(r: sale, seperator: '\v' + "",
                                                                            include_phone_number: true);
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Address>", replaceText: tmp_card_address);
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Phone>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "Phone"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Cell>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "CellPhone"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Email>", replaceText: Utilities.Ddb.GetStrValue(loc_cards_rows_list[0], name: "Email"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Salesperson>", replaceText: data.Functions.GetUsername(user_id: options.general.current_user_id));
                // Concatenating with an empty string turns a DBNull order number into an empty
                // string.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Customer Order Number>", replaceText: "" + sale["PurchaseOrderNumber"]);
                var loc_ship_date = DateTime.Now;
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Ship Date>", replaceText: Utilities.Time.ShortDateString(dt: loc_ship_date));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Ship Via>", replaceText: Utilities.Ddb.GetStrValue(loc_shippingmethods_rows_list[0], name: "Label"));
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Page Number>", replaceText: "1");
                // Here <Comments> takes the raw Note field, whereas the quotation fills it through
                // FormatSaleComment.
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Work Required>", replaceText: "" + sale["Comments"]);
                Utilities.MSWord.FindAndReplace(app: wApp, findText: "<Comments>", replaceText: "" + sale["Note"]);
                progress_dlg.set_major(text: "Loading service order details...", val: 30);
                loc_table = null;

                // Find the table in the template doc to put the sale parts into
                for (i = 0; i < doc.Tables.Count; i++)
                {
                    // Same test as the other two fills: more than two rows, at least three columns
                    // and top-left text starting with QTY.
                    if (doc.Tables[i + 1].Rows.Count > 2 && doc.Tables[i + 1].Columns.Count >= 3 && doc.Tables[i + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY"))
                    {
                        loc_table = doc.Tables[i + 1];
                        break;
                    }
                }

                if (loc_table is null)
                {
                    if (log is object)
                    {
                        log.Error(id: "#FUN.LDSO.026", message: "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                    }

                    System.Windows.Forms.MessageBox.Show(text: "There was an error loading the template document! Please see the log for details.", caption: "Service Order Template Error");
                    object loc_save_changes = false;
                    // Quits Word without saving before returning false.
                    wApp.Quit(ref loc_save_changes, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
                    _ret = false;
                    return _ret;
                }

                progress_dlg.set_major(text: "Loading service order details...", val: 40);

                // Get sale parts
                loc_table.Rows.HeightRule = Microsoft.Office.Interop.Word.WdRowHeightRule.wdRowHeightAtLeast;
                // The i-th part goes to row i + 2, under the heading row.
                loc_saleparts_rows_list = data.databaseDataSet.SaleParts.Select(filterExpression: "SaleID = " + sale.ID);
                for (j = 0; j < loc_saleparts_rows_list.Length; j++)
                {
                    // With 3 parts progress reports 50, 60 and 70; an empty part list never
                    // reaches the division.
                    progress_dlg.set_major(text: "Loading service order details...", val: j * 30 / loc_saleparts_rows_list.Length + 50);
                    loc_partrows = data.databaseDataSet.Stock.Select(filterExpression: "ID = " + loc_saleparts_rows_list[j]["PartID"]);
                    if (loc_partrows.Length == 1)
                    {
                        loc_table.Cell(j + 2, 1).Range.Text = "" + Utilities.Ddb.GetIntValue(loc_saleparts_rows_list[j], name: "Quantity");
                        loc_table.Cell(j + 2, 2).Range.Text = Utilities.Ddb.GetStrValue(loc_partrows[0], name: "PartNumber");
                        loc_table.Cell(j + 2, 3).Range.Text = Utilities.Ddb.GetStrValue(loc_saleparts_rows_list[j], name: "Description");

                        // Fix the height of the row if the description requires multiple lines
                        if (loc_table.Cell(j + 2, 1).WordWrap)
                        {
                            g.PageUnit = System.Drawing.GraphicsUnit.Point;
                            var loc_desc_size = g.MeasureString(Utilities.Ddb.GetStrValue(loc_saleparts_rows_list[j], name: "Description"),
                                                                     new System.Drawing.Font(loc_table.Cell(j + 2, 3).Range.Font.Name, loc_table.Cell(j + 2, 3).Range.Font.Size),
                                                                     (int)loc_table.Cell(j + 2, 3).Width);
                            // Truncated measured height over truncated cell height; a result of 1
                            // or less leaves the row count alone.
                            n_lines = (int)loc_desc_size.Height / (int)loc_table.Cell(j + 2, 3).Height;
                            // When the needed rows reach the last two rows, 48 blank rows are
                            // inserted below the current part.
                            if (j + 2 + n_lines > loc_table.Rows.Count - 2)
                            {
                                for (var k = 0; k < 48; k++)
                                {
                                    object loc_before_row = loc_table.Rows[j + 3];
                                    loc_table.Rows.Add(ref loc_before_row);
                                }
                            }

                            // One row directly below the current part is deleted for each line
                            // beyond the first, as in the other two fills.
                            while ((n_lines > 1) && (j < loc_table.Rows.Count - 1))
                            {
                                if (j < loc_table.Rows.Count - 1)
                                {
                                    loc_table.Rows[j + 3].Delete();
                                    n_lines = n_lines - 1;
                                }
                            }
                        }
                    }
                }

                // Success does not depend on every part being found in Stock.
                _ret = true;
                return _ret;
            }
            catch (Exception ex1)
            {
                // Logs and shows the full exception text, then falls through to return false.
                ex = ex1;
                if (log is object)
                {
                    log.Error(id: "#FUN.LDSO.100", message: "Error loading the template document - " + ex.ToString());
                }

                System.Windows.Forms.MessageBox.Show(text: "Error loading the template document!" + "\r\n" + "Error: " + ex.ToString(),
                                                                          caption: "Service Order Error");
            }

            _ret = false;
            return _ret;
        }
    }
}
