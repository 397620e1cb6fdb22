/*
 * Fills Word sale templates with one sale's data and, for invoices, saves the result as a PDF.
 * SaveSaleInvoicePdf and SaveSaleCommInvoicePdf each check their template, start a Word instance,
 * open the template and pass the application, document and a shared ProgressDialog to
 * LoadSaleInvoiceDocument, with tax-inclusive figures for the first and tax-exclusive figures for
 * the second. LoadSaleInvoiceDocument and LoadSaleQuotation follow the same path: look up the
 * sale's card and shipping method in the dataset, replace angle-bracket placeholders throughout
 * the document, find the line-item table by its "QTY" header, write a row for each sale part whose
 * part is found in Stock while making room for long descriptions, then replace the totals
 * placeholders. Each failure is logged with a code when a Logging object is given, shown in a
 * message box, and reported to the caller as false or null.
 */
using System;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Utilities;
using AuctionManager;
using SqlDatabase;

internal partial class Module1
{
    /// <summary>
    /// Returns true only once every placeholder, line item and total has been written, and false
    /// after any lookup failure or exception, each already shown to the user. The caller must have
    /// opened doc in wApp. g is used only to measure description text. gstInclusive changes just
    /// the per-line price and subtotal and the document's subtotal and shipping: when false, each
    /// is divided by 1 + tax rate. GST, total and balance always come from the stored Total.
    /// </summary>
    internal static bool LoadSaleInvoiceDocument(ApplicationClass wApp,
        Document doc,
        ProgressDialog progress_dlg,
        Options options,
        Database data,
        Logging log,
        databaseDataSet.SalesRow sale,
        bool gstInclusive,
        Graphics g)
    {
        DataRow[] card_row = null;
        DataRow[] shipping_rows = null;

        Table tab = null;

        DataRow[] rows = null;

        int count_index;
        int count;
        int row;

        Exception excep = null;
        try
        {
            string customerName;

            // The major progress value climbs through the method, from 10 here to 80 before the
            // totals, and continues the 0 and 5 that the save methods set.
            progress_dlg.set_major("Loading sale details...", 10);
            // The filter is built by string concatenation. A DBNull CardID concatenates as an
            // empty string, leaving "ID = " with no value, and Select throws on that expression,
            // which ends in the catch below.
            card_row = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
            // Exactly one card must match. Both zero matches and duplicate IDs stop here, before
            // any placeholder in the document has been touched.
            if (card_row.Length != 1)
            {
                if (!(log == null))
                {
                    log.Error("#FUN.LDSI.010", "Card '" + sale["CardID"] + "' not found.");
                }
                MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                return false;
            }
            progress_dlg.set_major("Loading sale details...", 15);
            // Like the card, the shipping method must match exactly one row. Its Label later fills
            // the shipping placeholder.
            shipping_rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (shipping_rows.Length != 1)
            {
                if (!(log == null))
                {
                    log.Error("#FUN.LDSI.012", "Invalid shipping rows length (" + shipping_rows.Length + ")");
                }

                MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                return false;
            }
            progress_dlg.set_major("Loading sale details...", 20);
            float tax_rate;

            // The option holds a percentage, so 10 becomes 0.1.
            tax_rate = (float)(options.general.tax_rate / 100.0);
            string invoice_number;
            // The same call with the same arguments is made again by the save methods to name the
            // PDF file.
            invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            customerName = data.GetCardName(card_row[0]);
            // FindAndReplace works through the Word application, so every occurrence of the
            // placeholder text in the open document is replaced. This happens before the table is
            // filled, so placeholder text in the line items is not affected.
            MSWord.FindAndReplace(wApp, "<Invoice Number>", invoice_number);

            MSWord.FindAndReplace(wApp, "<Date>", Ddb.GetDateTimeValue(sale, "Date").ToShortDateString());

            // The address lines are joined with a vertical tab, which Word treats as a line break
            // inside the same paragraph.
            MSWord.FindAndReplace(wApp, "<Customer Address>", data.GetSaleCardAddress(sale,
                                      "" + '\u000B', true));

            // Phone, cell and email are read straight from the card row found above, not from the
            // sale.
            MSWord.FindAndReplace(wApp, "<Customer Phone>", Ddb.GetStrValue(card_row[0], "Phone"));
            MSWord.FindAndReplace(wApp, "<Customer Cell>", Ddb.GetStrValue(card_row[0], "CellPhone"));
            MSWord.FindAndReplace(wApp, "<Customer Email>", Ddb.GetStrValue(card_row[0], "Email"));

            MSWord.FindAndReplace(wApp, "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));
            // Concatenating with an empty string turns a DBNull order number into empty text,
            // since DBNull's ToString returns an empty string.
            MSWord.FindAndReplace(wApp, "<Customer Order Number>", "" + sale["PurchaseOrderNumber"]);
            MSWord.FindAndReplace(wApp, "<Shipping Method>", Ddb.GetStrValue(shipping_rows[0], "Label"));
            // The payment method is always written as empty text and the page number is always
            // "1", whatever the document's length.
            MSWord.FindAndReplace(wApp, "<Payment Method>", "");
            MSWord.FindAndReplace(wApp, "<Page Number>", "1");

            progress_dlg.set_major("Loading sale details...", 30);
            tab = null;

            count_index = 0;
            // The search stops at the first table that matches. A template with an earlier
            // matching table puts the line items there.
            while (count_index < doc.Tables.Count)
            {
                // The line item table is the first table with more than two rows, at least five
                // columns and a first cell starting with "QTY". Word tables are 1-based, hence
                // count_index + 1.
                if (((doc.Tables[count_index + 1].Rows.Count > 2) &&
                    (doc.Tables[count_index + 1].Columns.Count >= 5)) &&
                    doc.Tables[count_index + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY"))
                {
                    tab = doc.Tables[count_index + 1];
                    break;
                }
                count_index = count_index + 1;
            }
            // This point is reached when no table in the document passes all three tests,
            // including a document with no tables at all.
            if (tab == null)
            {
                if (!(log == null))
                {
                    log.Error("#FUN.LDSI.026", "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                }
                MessageBox.Show("There was an error loading the template document! Please see the log for details.", "Invoice Template Error");
                object no_save_changes = false;
                // Word is closed here without saving, but the caller still goes on to use the
                // document, so its later calls fail into the caller's catch.
                wApp.Quit(ref no_save_changes, ref MSWord.oNull, ref MSWord.oNull);
                return false;
            }
            //Loads Sale Details ... 
            progress_dlg.set_major("Loading sale details...", 40);
            // With the "at least" height rule, a row grows to fit its text instead of clipping it,
            // which the row deletion below depends on.
            tab.Rows.HeightRule = WdRowHeightRule.wdRowHeightAtLeast;
            // Discount figures are written only when at least one line of the sale has a discount
            // above zero; otherwise the discount column is left blank for every line.
            bool show_discounts = data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0;
            // A six-column table is taken to have a discount column at 5, which moves the subtotal
            // from column 5 to column 6.
            bool has_discount_column = (tab.Columns.Count == 6);
            // These are all parts of the sale, including those whose PartID has no Stock row. The
            // loop index into this array also sets the table row, so the array's order decides the
            // order of the lines on the page.
            rows = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]);

            // Table row row + 2 belongs to sale part row. Rows added or deleted below it shift
            // only the rows under the current item, so later items still go into row + 2 of their
            // own index.
            row = 0;
            while (row < rows.Length)
            {
                // Progress goes from 50 up to just under 70 across the line items; with 4 lines it
                // shows 50, 55, 60, 65.
                progress_dlg.set_major("Loading sale details...", ((row * 20) / rows.Length) + 50);
                // A part is identified by ID. Zero or duplicate Stock rows both cause the line to
                // be skipped.
                DataRow[] part_row = data.databaseDataSet.Stock.Select("ID = " + rows[row]["PartID"]);
                if (part_row.Length == 1)
                {
                    // Line items start at table row 2, under the header row. Lines whose part is
                    // not found in Stock are skipped, and their table row stays empty.
                    tab.Cell(row + 2, 1).Range.Text = "" + Ddb.GetIntValue(rows[row], "Quantity");
                    tab.Cell(row + 2, 2).Range.Text = Ddb.GetStrValue(part_row[0], "PartNumber");
                    tab.Cell(row + 2, 3).Range.Text = Ddb.GetStrValue(rows[row], "Description");
                    // The wrap setting is read from the quantity cell of the row, while the
                    // measuring below uses the description cell's font and width.
                    if (tab.Cell(row + 2, 1).WordWrap)
                    {
                        // Points are the unit Word uses for cell width and height, so the measured
                        // height can be compared with the cell height directly.
                        g.PageUnit = GraphicsUnit.Point;

                        SizeF desc_size;
                        // Because the width is limited to the cell width, the text wraps as it
                        // would in the cell and the returned height covers every wrapped line.
                        // Example: a measured height of 42 points in a cell 14 points high gives
                        // desc_rows 3, so the loop below deletes two rows under the item.
                        desc_size = g.MeasureString(
                            Ddb.GetStrValue(rows[row], "Description"),
                            new System.Drawing.Font(
                                tab.Cell(row + 2, 3).Range.Font.Name,
                                tab.Cell(row + 2, 3).Range.Font.Size),
                            (int)tab.Cell(row + 2, 3).Width
                            );

                        // The description's measured height is divided by one cell's height to
                        // give the number of table rows the wrapped text covers. Both values are
                        // cast to int first, so a cell under one point high divides by zero and
                        // the catch below reports it.
                        int desc_rows = (int)desc_size.Height / (int)tab.Cell(row + 2, 3).Height;

                        // If the wrapped description would reach past the last two table rows, 48
                        // rows are added before row + 3, so the deletions below and the later line
                        // items still have rows to write into.
                        if (row + 2 + desc_rows > tab.Rows.Count - 2)
                        {
                            // The 48 rows are added in one go, not one per wrapped line, so the
                            // check above is met again only by a later description that reaches
                            // past the enlarged table.
                            count = 0;
                            while (count < 48)
                            {
                                // Rows[row + 3] is read again on each pass, so each new row goes
                                // in above the one added just before, directly under the current
                                // item.
                                object before_row = tab.Rows[row + 3];
                                tab.Rows.Add(ref before_row);
                                count = count + 1;
                            }

                        }
                        // Each row deleted below the current item lets the description's cell
                        // grow, since the height rule was set to "at least". The loop stops when
                        // no row is left to delete.
                        while ((desc_rows > 1) && (row < tab.Rows.Count - 3))
                        {
                            // The invoice keeps the last three rows of the table. The quotation's
                            // guard in LoadSaleQuotation leaves only one row, so a maintainer
                            // changing one should check the other.
                            if (row < tab.Rows.Count - 3)
                            {
                                // Deleting the row directly under the item lets that row's
                                // description cell take its space. desc_rows counts down to 1, so
                                // one fewer row is deleted than the number of rows the text
                                // covers.
                                tab.Rows[row + 3].Delete();
                                desc_rows = desc_rows - 1;
                            }
                        }
                        //Extend the table to make the description longer...

                    }
                    decimal price;
                    // The price is read from the sale part, not from the Stock row, so the price
                    // stored with the sale is the one shown.
                    price = Ddb.GetDecimalValue(rows[row], "Price");

                    float gst_divisor;
                    if (gstInclusive)
                    {
                        gst_divisor = 1.0f;
                    }
                    else
                    {
                        // tax_rate is a float, so the divisor is a float that is then cast to
                        // decimal for the division below. At a 10% rate it is 1.1.
                        gst_divisor = 1.0f + tax_rate;
                    }

                    decimal parts_price;
                    // Example at a 10% tax rate: a price of 110.00 shows as 100.00 when tax is
                    // excluded.
                    parts_price = price / (decimal)gst_divisor;



                    // Column 4 is always the unit price, whatever the table's column count.
                    tab.Cell(row + 2, 4).Range.Text = Strings.Decimal2DollarString(parts_price);
                    // In a five-column table no discount is written, even when show_discounts is
                    // true.
                    if (has_discount_column)
                    {
                        decimal discount_level;
                        decimal discount_level_default;
                        discount_level_default = 0;

                        // 0 is passed as the fallback value for the Discount column.
                        discount_level = Ddb.GetDecimalValue(rows[row], "Discount", discount_level_default);

                        string discount_text;
                        if (show_discounts)
                        {
                            // One decimal place is shown: a discount of 12.5 becomes "12.5" and 10
                            // becomes "10.0". Lines without a discount show "0.0" when another
                            // line of the sale has one.
                            discount_text = String.Format("{0:f1}", (double)discount_level);
                        }
                        else
                        {
                            discount_text = "";
                        }

                        tab.Cell(row + 2, 5).Range.Text = discount_text;
                    }
                    decimal subtotal;
                    // The line subtotal comes from GetSalePartSubtotal, not from price times
                    // quantity here, so any discount rule lives in that method.
                    subtotal = data.Functions.GetSalePartSubtotal(rows[row]);

                    // The divisor is worked out again in the same way, so the price and the
                    // subtotal of a line are always divided by the same value.
                    if (gstInclusive)
                    {
                        gst_divisor = 1.0f;
                    }
                    else
                    {
                        gst_divisor = 1.0f + tax_rate;
                    }

                    decimal parts_subtotal;
                    parts_subtotal = subtotal / (decimal)gst_divisor;

                    int subtotal_column;
                    if (has_discount_column)
                    {
                        subtotal_column = 6;
                    }
                    else
                    {
                        subtotal_column = 5;
                    }

                    // Example: in a six-column table, a line subtotal of 220.00 at 10% tax
                    // excluded goes into column 6 as 200.00.
                    tab.Cell(row + 2, subtotal_column).Range.Text = Strings.Decimal2DollarString(parts_subtotal);
                }
                row = row + 1;
            }
            //Loads Totals Info...
            progress_dlg.set_major("Loading sale details...", 80);

            decimal sale_subtotal;
            // The subtotal printed is the sale's stored Subtotal, not a sum of the line subtotals
            // written above, so the two can differ if the stored value does.
            sale_subtotal = Ddb.GetDecimalValue(sale, "Subtotal");

            float subtotal_gst_divisor;
            if (gstInclusive)
            {
                subtotal_gst_divisor = 1.0f;
            }
            else
            {
                subtotal_gst_divisor = 1.0f + tax_rate;
            }

            decimal actual_subtotal;
            actual_subtotal = sale_subtotal / (decimal)subtotal_gst_divisor;

            MSWord.FindAndReplace(wApp, "<Subtotal>", Strings.Decimal2DollarString(actual_subtotal));

            decimal sale_shipping_cost;
            // Shipping follows the same rule as the subtotal: divided by 1 + tax rate only when
            // gstInclusive is false.
            sale_shipping_cost = Ddb.GetDecimalValue(sale, "ShippingCost");


            float shipping_gst_divisor;
            if (gstInclusive)
            {
                shipping_gst_divisor = 1.0f;
            }
            else
            {
                shipping_gst_divisor = 1.0f + tax_rate;
            }

            decimal actual_shipping_cost;
            actual_shipping_cost = sale_shipping_cost / (decimal)shipping_gst_divisor;

            MSWord.FindAndReplace(wApp, "<Shipping>", Strings.Decimal2DollarString(actual_shipping_cost));

            decimal sale_total_raw;
            // Total is never divided, so the commercial invoice shows the same GST and Total as
            // the tax-inclusive one.
            sale_total_raw = Ddb.GetDecimalValue(sale, "Total");

            decimal sale_gst;
            // GST is taken out of the tax-inclusive total as total × rate / (1 + rate). At 10%, a
            // total of 110.00 gives 10.00.
            sale_gst = sale_total_raw * (decimal)tax_rate / (1 + (decimal)tax_rate);

            MSWord.FindAndReplace(wApp, "<GST>", Strings.Decimal2DollarString(sale_gst));

            decimal sale_total;
            // The same Total is read a second time here and once more for the balance.
            sale_total = Ddb.GetDecimalValue(sale, "Total");
            MSWord.FindAndReplace(wApp, "<Total>", Strings.Decimal2DollarString(sale_total));

            decimal sale_funds_applied;
            decimal sale_balance;
            sale_funds_applied = Ddb.GetDecimalValue(sale, "FundsApplied");
            // Balance is the stored total less funds applied. If more was paid than the total, it
            // comes out negative.
            sale_balance = Ddb.GetDecimalValue(sale, "Total") - sale_funds_applied;
            MSWord.FindAndReplace(wApp, "<Balance>", Strings.Decimal2DollarString(sale_balance));

            // As with the order number, a DBNull comment becomes empty text.
            MSWord.FindAndReplace(wApp, "<Comments>", "" + sale["Comments"]);
            // Word is not closed here. The caller saves the document and quits Word.
            return true;
        }
        catch (Exception e2)
        {
            // Any exception from Word, the dataset or text measuring ends here. The full exception
            // text goes to both the log and the message box, and the method falls through to
            // return false.
            excep = e2;
            if (!(log == null))
            {
                log.Error("#FUN.LDSI.100", "Error loading the template document - " + excep.ToString());
            }
            MessageBox.Show("Error loading the template document!\r\nError: " + excep.ToString(), "Invoice Error");
        }
        return false;
    }
    /// <summary>
    /// LoadSaleQuotation fills a quotation template. Prices, subtotals and shipping are always shown
    /// as stored, with no tax taken off. The parts table needs only three columns, and the comments
    /// come from FormatSaleComment with the comment format option.
    /// </summary>
    internal static bool LoadSaleQuotation(ApplicationClass wApp,
        Document doc,
        ProgressDialog progress_dlg,
        Options options,
        Database data,
        Logging log,
        databaseDataSet.SalesRow sale,
        Graphics g)
    {
        DataRow[] card_row = null;
        DataRow[] shipping_rows = null;

        Table tab = null;

        DataRow[] rows = null;

        int count_index;
        int count;
        int row;

        Exception excep = null;
        try
        {
            string customerName;

            // Progress values and lookups follow LoadSaleInvoiceDocument, with "LDSQ" log codes in
            // place of "LDSI".
            progress_dlg.set_major("Loading sale details...", 10);
            // The same rule applies as for invoices: a DBNull CardID gives an incomplete filter
            // that Select throws on, and anything other than exactly one card stops the method.
            card_row = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
            if (card_row.Length != 1)
            {
                if (!(log == null))
                {
                    log.Error("#FUN.LDSQ.010", "Card '" + sale["CardID"] + "' not found.");
                }
                MessageBox.Show("Error loading the sale data!", "Create Quotation Error");
                return false;
            }
            progress_dlg.set_major("Loading sale details...", 15);
            shipping_rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (shipping_rows.Length != 1)
            {
                if (!(log == null))
                {
                    log.Error("#FUN.LDSQ.012", "Invalid shipping rows length (" + shipping_rows.Length + ")");
                }

                MessageBox.Show("Error loading the sale data!", "Create Quotation Error");
                return false;
            }
            progress_dlg.set_major("Loading sale details...", 20);
            float tax_rate;

            tax_rate = (float)(options.general.tax_rate / 100.0);
            string invoice_number;
            invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            customerName = data.GetCardName(card_row[0]);
            // The quotation uses the sale invoice number format too, so it carries the same number
            // the invoice would.
            MSWord.FindAndReplace(wApp, "<Invoice Number>", invoice_number);

            MSWord.FindAndReplace(wApp, "<Date>", Ddb.GetDateTimeValue(sale, "Date").ToShortDateString());

            MSWord.FindAndReplace(wApp, "<Customer Address>", data.GetSaleCardAddress(sale,
                                      "" + '\u000B', true));

            MSWord.FindAndReplace(wApp, "<Customer Phone>", Ddb.GetStrValue(card_row[0], "Phone"));
            MSWord.FindAndReplace(wApp, "<Customer Cell>", Ddb.GetStrValue(card_row[0], "CellPhone"));
            MSWord.FindAndReplace(wApp, "<Customer Email>", Ddb.GetStrValue(card_row[0], "Email"));
            // No customer order number placeholder is replaced here, so such text in a quotation
            // template stays as it is.
            MSWord.FindAndReplace(wApp, "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));

            // The shipping method label fills both <Shipping Method> and <Ship Via>.
            MSWord.FindAndReplace(wApp, "<Shipping Method>", Ddb.GetStrValue(shipping_rows[0], "Label"));
            MSWord.FindAndReplace(wApp, "<Payment Method>", "");
            DateTime shipDate;
            // On a quotation, the ship date is the date the document is made.
            shipDate = System.DateTime.Now;

            // Time.ShortDateString formats the ship date, where the sale date above uses
            // DateTime.ToShortDateString.
            MSWord.FindAndReplace(wApp, "<Ship Date>", Time.ShortDateString(shipDate));
            MSWord.FindAndReplace(wApp, "<Ship Via>", Ddb.GetStrValue(shipping_rows[0], "Label"));
            MSWord.FindAndReplace(wApp, "<Page Number>", "1");

            progress_dlg.set_major("Loading sale details...", 30);
            tab = null;

            count_index = 0;
            while (count_index < doc.Tables.Count)
            {
                // Only three columns are required to match, but each line item below writes to
                // columns 4 and 5, so a matching table with fewer than five columns makes Cell
                // throw, and the catch reports it.
                if (((doc.Tables[count_index + 1].Rows.Count > 2) &&
                    (doc.Tables[count_index + 1].Columns.Count >= 3)) &&
                    doc.Tables[count_index + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY"))
                {
                    tab = doc.Tables[count_index + 1];
                    break;
                }
                count_index = count_index + 1;
            }
            if (tab == null)
            {
                if (!(log == null))
                {
                    log.Error("#FUN.LDSQ.026", "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
                }
                MessageBox.Show("There was an error loading the template document! Please see the log for details.", "Quotation Template Error");
                object no_save_changes = false;
                // As in the invoice method, Word is closed without saving before returning false.
                wApp.Quit(ref no_save_changes, ref MSWord.oNull, ref MSWord.oNull);
                return false;
            }
            //Loads Sale Details ... 
            progress_dlg.set_major("Loading sale details...", 40);
            tab.Rows.HeightRule = WdRowHeightRule.wdRowHeightAtLeast;
            bool show_discounts = data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0;
            bool has_discount_column = (tab.Columns.Count == 6);
            rows = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]);

            row = 0;
            while (row < rows.Length)
            {
                // Progress runs from 50 up to just under 70 across the lines, as in the invoice
                // method.
                progress_dlg.set_major("Loading sale details...", ((row * 20) / rows.Length) + 50);
                DataRow[] part_row = data.databaseDataSet.Stock.Select("ID = " + rows[row]["PartID"]);
                if (part_row.Length == 1)
                {
                    tab.Cell(row + 2, 1).Range.Text = "" + Ddb.GetIntValue(rows[row], "Quantity");
                    tab.Cell(row + 2, 2).Range.Text = Ddb.GetStrValue(part_row[0], "PartNumber");
                    tab.Cell(row + 2, 3).Range.Text = Ddb.GetStrValue(rows[row], "Description");
                    if (tab.Cell(row + 2, 1).WordWrap)
                    {
                        g.PageUnit = GraphicsUnit.Point;

                        SizeF desc_size;
                        desc_size = g.MeasureString(
                            Ddb.GetStrValue(rows[row], "Description"),
                            new System.Drawing.Font(
                                tab.Cell(row + 2, 3).Range.Font.Name,
                                tab.Cell(row + 2, 3).Range.Font.Size),
                            (int)tab.Cell(row + 2, 3).Width
                            );

                        // As in the invoice method, both values are cast to int before dividing,
                        // so a cell under one point high makes this division throw.
                        int desc_rows = (int)desc_size.Height / (int)tab.Cell(row + 2, 3).Height;

                        if (row + 2 + desc_rows > tab.Rows.Count - 2)
                        {
                            count = 0;
                            while (count < 48)
                            {
                                object before_row = tab.Rows[row + 3];
                                tab.Rows.Add(ref before_row);
                                count = count + 1;
                            }

                        }
                        while ((desc_rows > 1) && (row < tab.Rows.Count - 1))
                        {
                            if (row < tab.Rows.Count - 1)
                            {
                                // Each deletion removes the row directly under the current item
                                // and reduces desc_rows by one, so the loop ends once desc_rows
                                // reaches 1.
                                tab.Rows[row + 3].Delete();
                                desc_rows = desc_rows - 1;
                            }
                        }
                        //Extend the table to make the description longer...

                    }
                    decimal price;
                    price = Ddb.GetDecimalValue(rows[row], "Price");
                    // The stored price is written with no tax adjustment.
                    tab.Cell(row + 2, 4).Range.Text = Strings.Decimal2DollarString(price);
                    if (has_discount_column)
                    {
                        decimal discount_level;
                        decimal discount_level_default;
                        discount_level_default = 0;

                        discount_level = Ddb.GetDecimalValue(rows[row], "Discount", discount_level_default);

                        string discount_text;
                        if (show_discounts)
                        {
                            discount_text = String.Format("{0:f1}", (double)discount_level);
                        }
                        else
                        {
                            discount_text = "";
                        }

                        tab.Cell(row + 2, 5).Range.Text = discount_text;
                    }
                    decimal subtotal;
                    subtotal = data.Functions.GetSalePartSubtotal(rows[row]);

                    int subtotal_column;
                    if (has_discount_column)
                    {
                        subtotal_column = 6;
                    }
                    else
                    {
                        subtotal_column = 5;
                    }

                    // The line subtotal from GetSalePartSubtotal is written as stored, in column 6
                    // or 5 by the same rule as the invoice.
                    tab.Cell(row + 2, subtotal_column).Range.Text = Strings.Decimal2DollarString(subtotal);
                }
                row = row + 1;
            }
            //Loads Totals Info...
            progress_dlg.set_major("Loading sale details...", 80);

            MSWord.FindAndReplace(wApp, "<Subtotal>", Strings.Decimal2DollarString(Ddb.GetDecimalValue(sale, "Subtotal")));
            MSWord.FindAndReplace(wApp, "<Shipping>", Strings.Decimal2DollarString(Ddb.GetDecimalValue(sale, "ShippingCost")));
            // GST is still taken out of the stored Total as total × rate / (1 + rate), so at 10% a
            // total of 220.00 shows GST 20.00.
            MSWord.FindAndReplace(wApp, "<GST>", Strings.Decimal2DollarString(Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate)));
            MSWord.FindAndReplace(wApp, "<Total>", Strings.Decimal2DollarString(Ddb.GetDecimalValue(sale, "Total")));
            decimal sale_funds_applied;
            decimal sale_balance;
            sale_funds_applied = Ddb.GetDecimalValue(sale, "FundsApplied");
            // If more was paid than the total, the balance comes out negative.
            sale_balance = Ddb.GetDecimalValue(sale, "Total") - sale_funds_applied;
            MSWord.FindAndReplace(wApp, "<Balance>", Strings.Decimal2DollarString(sale_balance));

            // The card row found at the start is passed on with the sale to build the comment
            // text.
            MSWord.FindAndReplace(wApp, "<Comments>", FormatSaleComment(options.myob.comment_format, sale, card_row[0], data, options));
            return true;
        }
        catch (Exception e2)
        {
            excep = e2;
            if (!(log == null))
            {
                log.Error("#FUN.LDSQ.100", "Error loading the template document - " + excep.ToString());
            }
            MessageBox.Show("Error loading the template document!\r\nError: " + excep.ToString(), "Quotation Error");
        }
        return false;
    }
    /// <summary>
    /// SaveSaleInvoicePdf builds the tax-inclusive invoice and returns the PDF path, or null on any
    /// failure, a failure while filling the template included.
    /// </summary>
    internal static string SaveSaleInvoicePdf(Options options, Database data, Logging log, databaseDataSet.SalesRow sale, Graphics g)
    {
        ProgressDialog progress_dlg = null;

        ApplicationClass wApp = null;
        Exception excep;
        Document doc = null;
        string customerName;
        string output_file;

        string invoice_number = null;
        customerName = null;
        output_file = null;

        excep = null;
        // The dialog is created and shown before the try, so the finally block can always close
        // it, early returns included.
        progress_dlg = new ProgressDialog();
        progress_dlg.set_minor("", -1);
        progress_dlg.set_major("Checking template...", 0);
        progress_dlg.Show();
        try
        {
            // A failed template check returns null before Word is started, so the finally block
            // has no Word instance to quit.
            if (!CheckInvoiceTemplate(progress_dlg, options))
            {
                return null;
            }
            progress_dlg.set_major("Loading template...", 5);
            // Each call starts its own Word instance. It stays in wApp until it is quit, so any
            // exit before the end leaves it for the finally block.
            wApp = new ApplicationClass();
            // The document is opened from the tax-inclusive invoice template set in the sales
            // options.
            doc = MSWord.OpenWordDocument(wApp, options.sales.invoice_template_filename);
            // The value true asks LoadSaleInvoiceDocument to show every figure with tax included.
            if (!LoadSaleInvoiceDocument(wApp, doc, progress_dlg, options, data, log, sale, true, g))
            {
                return null;
            }

            progress_dlg.set_major("Saving temporary file...", 100);

            // The invoice number is worked out again with the same arguments
            // LoadSaleInvoiceDocument used for the <Invoice Number> placeholder.
            invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            customerName = data.GetCardName(sale.CardID);
            // The file goes in a temp folder under the user path, named "<invoice number> -
            // <customer name>.pdf".
            output_file = options.files.user_path + "\\temp" + "\\" + invoice_number + " - " + customerName + ".pdf";
            // Slashes and pipes in the invoice number or customer name would break the file name,
            // so they are replaced before the remaining characters are checked.
            output_file = output_file.Replace('/', '-').Replace('|', ' ');
            // Only characters left after the replacements above are checked. Example: an invoice
            // number "S/12" and a name "A|B" give "S-12 - A B.pdf", which passes this test. The
            // replacements run over the whole path, the user folder included.
            if (Files.FilePathHasInvalidChars(output_file))
            {
                if (!(log == null))
                {
                    log.Error("#FUN.SVSI.019", "File path contains invalid characters '" + output_file + "'.");
                }
                MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                return null;
            }
            // On this return and the one above, wApp is still set, so the finally block quits Word
            // without the document being saved.
            if (!MSWord.SaveAsPDF(doc, output_file))
            {
                if (!(log == null))
                {
                    log.Error("#FUN.SVSI.020", "Error saving the file '" + output_file + "'.");
                }
                MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                return null;
            }
            // Word is quit directly and wApp is cleared, so the finally block does not quit it a
            // second time.
            object no_save_changes = false;
            wApp.Quit(ref no_save_changes, ref MSWord.oNull, ref MSWord.oNull);
            wApp = null;
            return output_file;
        }
        catch (Exception e2)
        {
            excep = e2;
            if (!(log == null))
            {
                log.Error("#FUN.SVSI.100", "Error saving the template document - " + excep.ToString());
            }
            MessageBox.Show("Error saving the template document!\r\nError: " + excep.ToString(), "Invoice Error");
        }
        finally
        {
            // The progress dialog is closed on every path, including the early returns.
            progress_dlg.Close();
            // This is reached with wApp still set after every early return and after an exception,
            // which is how Word is closed on those paths.
            if (wApp != null) MSWord.Quit(wApp);
        }
        // Only the catch path reaches this line. Every other path has already returned.
        return null;
    }
    /// <summary>
    /// SaveSaleCommInvoicePdf builds the tax-exclusive commercial invoice from its own template, checked with CheckCommercialInvoiceTemplate, and
    /// otherwise follows SaveSaleInvoicePdf step for step.
    /// </summary>
    internal static string SaveSaleCommInvoicePdf(Options options, Database data, Logging log, databaseDataSet.SalesRow sale, Graphics g)
    {
        ProgressDialog progress_dlg = null;

        ApplicationClass wApp = null;
        Exception excep;
        Document doc = null;
        string customerName;
        string output_file;

        string invoice_number = null;
        customerName = null;
        output_file = null;
        excep = null;
        progress_dlg = new ProgressDialog();
        progress_dlg.set_minor("", -1);
        progress_dlg.set_major("Checking template...", 0);
        progress_dlg.Show();
        try
        {
            // The commercial template has its own check, and a failure returns null before Word is
            // started.
            if (!CheckCommercialInvoiceTemplate(progress_dlg, options))
            {
                return null;
            }
            progress_dlg.set_major("Loading template...", 5);
            wApp = new ApplicationClass();
            // The commercial template path is read from its own sales option, not the invoice
            // template's.
            doc = MSWord.OpenWordDocument(wApp, options.sales.commercial_invoice_template_filename);
            // The value false asks LoadSaleInvoiceDocument to divide the figures by (1 + tax rate).
            if (!LoadSaleInvoiceDocument(wApp, doc, progress_dlg, options, data, log, sale, false, g))
            {
                return null;
            }

            progress_dlg.set_major("Saving temporary file...", 100);

            invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            customerName = data.GetCardName(sale.CardID);
            // The name is built from the same parts as in SaveSaleInvoicePdf, including the temp
            // folder and the character replacements, so both invoice kinds for one sale are named
            // alike.
            output_file = options.files.user_path + "\\temp" + "\\" + invoice_number + " - " + customerName + ".pdf";
            output_file = output_file.Replace('/', '-').Replace('|', ' ');
            if (Files.FilePathHasInvalidChars(output_file))
            {
                if (!(log == null))
                {
                    log.Error("#FUN.SVCI.019", "File path contains invalid characters '" + output_file + "'.");
                }
                MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
                return null;
            }
            // If the save fails, Word is left running until the finally block quits it.
            if (!MSWord.SaveAsPDF(doc, output_file))
            {
                if (!(log == null))
                {
                    log.Error("#FUN.SVCI.020", "Error saving the file '" + output_file + "'.");
                }
                MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
                return null;
            }
            object no_save_changes = false;
            // Clearing wApp after quitting keeps the finally block from quitting the same instance
            // again.
            wApp.Quit(ref no_save_changes, ref MSWord.oNull, ref MSWord.oNull);
            wApp = null;
            return output_file;
        }
        catch (Exception e2)
        {
            excep = e2;
            if (!(log == null))
            {
                log.Error("#FUN.SVCI.100", "Error saving the template document - " + excep.ToString());
            }
            MessageBox.Show("Error saving the template document!\r\nError: " + excep.ToString(), "Invoice Error");
        }
        finally
        {
            progress_dlg.Close();
            // The dialog is closed and any Word instance still held is quit, whichever way the try
            // ended.
            if (wApp != null) MSWord.Quit(wApp);
        }
        // Only reached after the catch, so the caller sees null for any exception while building
        // or saving.
        return null;
    }
}
