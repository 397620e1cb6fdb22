/*
 * Builds sale text and fills Word sale documents. TranslateSaleMacros pairs each macro name from
 * the resources with a value taken from a sale, its customer card and the settings, then hands the
 * pairs to MacroData to translate a string. FormatSaleComment flattens that result onto one line,
 * and FormatCardNumber pads a card ID into bracketed hash placeholders. The Check...Template
 * methods confirm that a template path in options names an existing file; when it does not, they
 * ask the user through a file dialog and store the choice back in options. LoadSaleInvoice takes
 * an open Word application and document, replaces their placeholders and fills the parts table row
 * by row, reporting progress as it goes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

using Microsoft.Office.Interop.Word;

using Utilities;                                // Ddb, MSWord, Strings, Time, Logging
using SqlDatabase;
using AuctionManager;                           // ProgressDialog
using Macros;

/// <summary>
/// A general repository for functions that do not fit in any particular class.
/// </summary>
internal partial class Module1
    {
    /// <summary>
    /// Value i goes with macro name i, so the resource name list must hold at least 37 names in the
    /// order the indices below assume; any names past index 36 keep a null value. A null card, sale
    /// or options gets fixed sample values instead, so a template can be translated with no real
    /// sale. data is read whenever card, sale or options is given, and a non-null sale also reads
    /// options.
    /// </summary>
    static internal string TranslateSaleMacros(  DataRow sale, DataRow card, Database data
                            , Options options, string inp)
        {
        string[] m_strings = null, m_values = null;
        DataRow[] rows;
        int i;

        m_strings = AuctionManagerResources.Macros.Strings();
        // The value array has the same length as the name array, so the final loop can index both
        // with the same i.
        m_values = new string[m_strings.Length];

        if (card != null)
            {
            // Prefixing "" turns a DBNull field into an empty string.
            m_values[0] = "" + card["Business"];
            m_values[1] = data.GetCardName(card);
            m_values[2] = "" + card["FirstName"];
            m_values[3] = "" + card["LastName"];
            m_values[4] = "" + card["Alias"];
            m_values[5] = "" + card["Contact"];
            // The full address puts the street on one line and "City PostCode" on the next, joined
            // by CRLF; FormatSaleComment later turns that CRLF into a space.
            m_values[6] = "" + card["Address"] + "\r\n"
                             + card["City"] + " " + card["PostCode"];
            m_values[7] = "" + card["City"];
            m_values[8] = "" + card["Email"];
            m_values[9] = "" + card["ContactAccounts"];
            m_values[10] = "" + card["EmailAccounts"];
            m_values[11] = "" + card["Phone"];
            m_values[12] = "" + card["CellPhone"];
            m_values[13] = "" + card["Fax"];
            }
        else
            {
            // Fixed sample customer values fill slots 0 to 13 when no card is given.
            m_values[0] = "false";
            m_values[1] = "Homer Simpson";
            m_values[2] = "Homer";
            m_values[3] = "Simpson";
            m_values[4] = "dohboy";
            m_values[5] = "Marge";
            m_values[6] = "742 Evergreen Terrace\r\nSpringfield 0000";
            m_values[7] = "Springfield";
            m_values[8] = "chunkylover53@aol.com";
            m_values[9] = "Marge Simpson";
            m_values[10] = "marge@email.com";
            m_values[11] = "08 012 3456";
            m_values[12] = "0508 000 0000";
            m_values[13] = "08 012 3457";
            }

        if (sale != null)
            {
            // The Date column is cast directly, so it must hold a DateTime; a DBNull here would
            // throw.
            m_values[14] = Time.ShortDateString((DateTime)(sale["Date"]));
            m_values[15] = Sale.StatusText.FromStatus(Ddb.GetIntValue(sale, "Status"));
            m_values[16] = "" + sale["Label"];
            m_values[17] = "" + sale["Comments"];
            DateTime sale_datetime = Ddb.GetDateTimeValue(sale, "Date");
            TimeSpan age = DateTime.Now.Subtract(sale_datetime);
            // Age runs from the sale date to now, and a future-dated sale gets empty text.
            // Examples: 20 days gives "2 weeks and 6 days", 40 hours (1.67 days) gives "1 days",
            // and 10 hours gives "10 hours".
            if (age.TotalHours < 0)
                m_values[18] = "";
            else if (age.TotalDays > 14)
                m_values[18] = string.Format("{0:D}", (int)(age.TotalDays / 7)) + " weeks and "
                    + string.Format("{0:D}", (int)(age.TotalDays) % 7) + " days";
            else if (age.TotalHours > 36)
                m_values[18] = string.Format("{0:D}", (int)(age.TotalDays)) + " days";
            else
                m_values[18] = string.Format("{0:D}", (int)(age.TotalHours)) + " hours";
            m_values[19] = Ddb.GetStrValue(sale, "Number"); 
            m_values[20] = Ddb.GetStrValue(sale, "PurchaseOrderNumber");
            // LoadSaleInvoice makes the same call, so this macro and the invoice's <Invoice
            // Number> show the same text.
            m_values[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat
                                                , sale, options.general.current_user_id);
            // The filter is built from the raw Source value, so Source should hold a number. When
            // no row matches, the source text is empty.
            rows = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
            string source;
            if (rows.Length > 0) source = "" + rows[0]["Label"]; else source = "";
            m_values[22] = source;
            m_values[23] = Ddb.GetStrValue(sale, "TrackingNumber");
            // The shipping method is looked up the same way, and a missing method gives empty
            // text.
            rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            string shipping_method;
            if (rows.Length != 0)
                shipping_method = Ddb.GetStrValue(rows[0], "Label");
            else
                shipping_method = "";
            m_values[24] = shipping_method;
            decimal shipping_cost = Ddb.GetDecimalValue(sale, "ShippingCost");
            m_values[25] = Strings.Decimal2DollarString(shipping_cost);
            decimal sale_subtotal = Ddb.GetDecimalValue(sale, "Subtotal");
            decimal sale_shipping_cost = Ddb.GetDecimalValue(sale, "ShippingCost");
            // Whatever the total does not cover as subtotal plus shipping is shown as the
            // discount, so a real discount comes out negative. A subtotal of $100, shipping of $10
            // and a total of $105 give -$5.00.
            decimal discount_amount = Ddb.GetDecimalValue(sale, "Total") - sale_shipping_cost - sale_subtotal;
            m_values[26] = Strings.Decimal2DollarString(discount_amount);
            decimal total = Ddb.GetDecimalValue(sale, "Total");
            m_values[27] = Strings.Decimal2DollarString(total);
            float tax_rate;
            // tax_rate is stored as a percentage, so 15 becomes 0.15 here.
            tax_rate = (float)(options.general.tax_rate / 100.0);
            // The sale total already includes tax, so the tax part is total × r / (1 + r). At a
            // 15% rate a $115.00 total gives $15.00.
            decimal total_tax = Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
            m_values[28] = Strings.Decimal2DollarString(total_tax);
            }
        else
            {
            // Fixed sample sale values fill slots 14 to 28 when no sale is given.
            m_values[14] = "DD/MM/YYYY";
            m_values[15] = "The Sale Status";
            m_values[16] = "The Sale Label";
            m_values[17] = "Customer Comment";
            m_values[18] = "X days";
            m_values[19] = "123";
            m_values[20] = "PO1234";
            m_values[21] = "00001";
            m_values[22] = "The Sale Source";
            m_values[23] = "AB015982349XY";
            m_values[24] = "Some Courier Company";
            m_values[25] = "$5.00";
            m_values[26] = "$0.00";
            m_values[27] = "$80.00";
            m_values[28] = "$10.00";
            }

        if (options != null)
            {
            // Company details come from data.Configuration, so data must be non-null whenever
            // options is given.
            m_values[29] = data.Configuration.WebshopName;
            m_values[30] = data.Configuration.CompanyBankAccount;
            m_values[31] = data.Configuration.CompanyPhone;
            m_values[32] = data.Configuration.CompanyAddress;
            // The current user is looked up by ID, with the user named Admin as the fallback. The
            // user's name, title and phone are used only when exactly one row comes back;
            // otherwise the sample user values are used.
            rows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
            if (rows.Length == 0)
                rows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
            if (rows.Length == 1)
                {
                m_values[33] = "" + rows[0]["FirstName"];
                m_values[34] = "" + rows[0]["LastName"];
                m_values[35] = "" + rows[0]["Title"];
                m_values[36] = "" + rows[0]["Phone"];
                }
            else
                {
                m_values[33] = "Bob";
                m_values[34] = "Smith";
                m_values[35] = "Dr";
                m_values[36] = "555 789123";
                }
            }
        else
            {
            m_values[29] = "Webshop";
            m_values[30] = "123-4567889-00";
            m_values[31] = "555 9123589";
            m_values[32] = "9 Long Lane, Someplace, Somewhere";
            m_values[33] = "Bob";
            m_values[34] = "Smith";
            m_values[35] = "Dr";
            m_values[36] = "555 789123";
            }

        MacroData md = new MacroData();
        // Each name is registered with the value at the same index before translate is run on inp.
        for (i = 0; i < m_strings.Length; i = i + 1)
            MacroData.add_macro(m_strings[i], m_values[i]);

        return MacroData.translate(inp);
        }
    /// <summary>
    /// Upper-cases the format, then replaces each bracketed run of one to ten hashes with card_id
    /// zero-padded to that many digits. For example, "c-[####]" with 42 gives "C-0042". An ID wider
    /// than its placeholder is not cut, so "[##]" with 123 gives "123". Letters outside the
    /// placeholders also come out upper-case.
    /// </summary>
    static internal string FormatCardNumber(string format, int card_id)
        {
        int i;
        string hashes = null;
        string result = null;

        result = format.ToUpper();

        hashes = "";
        // Each pass makes the hash run one longer. Because each pattern is closed by brackets on
        // both sides, "[#]" never matches inside "[##]", so the passes do not interfere.
        for (i = 1; i < 11; i = i + 1)
            {
            hashes = hashes + "#";
            result = result.Replace("[" + hashes + "]", string.Format("{0:D" + i + "}", card_id));
            }

        return result;
        }
    /// <summary>
    /// Each CRLF becomes a space, so multi-line macro values such as the full address land on one
    /// line.
    /// </summary>
    static internal string FormatSaleComment(string comment_format, DataRow sale, DataRow card
                                , Database data, Options options)
        {
        return TranslateSaleMacros(sale, card, data, options, comment_format).Replace("\r\n", " ");
        }
    /// <summary>
    /// Returns true at once when the invoice template path has at least three characters and names
    /// an existing file. Otherwise it hides the progress dialog while the file dialog is open and
    /// stores a confirmed pick in options. It returns false when the path is still under three
    /// characters or does not exist. Cancelling keeps the previous path, which is then checked
    /// again.
    /// </summary>
    static internal bool CheckInvoiceTemplate(ProgressDialog progress_dlg, Options options)
        {
        OpenFileDialog open_file_dlg = null;
        bool rv = true;
        if (options.sales.invoice_template_filename.Length < 3 ||
                !File.Exists(options.sales.invoice_template_filename))
            {
            if (progress_dlg != null) progress_dlg.Hide();
            open_file_dlg = new OpenFileDialog();
            open_file_dlg.Title = "Select Sale Invoice Template File";
            open_file_dlg.FileName = "*.doc";
            open_file_dlg.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";
            // When a previous path is set, the dialog opens in that path's folder.
            if (options.sales.invoice_template_filename.Length > 0)
                {
                open_file_dlg.InitialDirectory = Path.GetDirectoryName(options.sales.invoice_template_filename);
                }
            if (open_file_dlg.ShowDialog() == DialogResult.OK)
                {
                options.sales.invoice_template_filename = open_file_dlg.FileName;
                }
            // These checks look at whatever path options now holds, whether the user picked a file
            // or cancelled.
            if (options.sales.invoice_template_filename.Length < 3)
                {
                MessageBox.Show("No template file is selected!"
                        , "Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rv = false;
                    }
            else if (!File.Exists(options.sales.invoice_template_filename))
                {
                MessageBox.Show("The selected template file does not exist.\r\n"
                        + "'" + options.sales.invoice_template_filename + "'"
                        , "Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rv = false;
                }
            // The progress dialog is shown again whatever the outcome, so it always comes back
            // after being hidden.
            if (progress_dlg != null) progress_dlg.Show();
            }
            return(rv);
        }
    /// <summary>
    /// Works like CheckInvoiceTemplate, but for the commercial invoice path and with its own dialog
    /// and error titles.
    /// </summary>
    static internal bool CheckCommercialInvoiceTemplate(ProgressDialog progress_dlg, Options options)
        {
            OpenFileDialog open_file_dlg = null;
            bool rv = true;
            if (options.sales.commercial_invoice_template_filename.Length < 3 ||
                    !File.Exists(options.sales.commercial_invoice_template_filename))
                {
                if (progress_dlg != null) progress_dlg.Hide();
                open_file_dlg = new OpenFileDialog();
                open_file_dlg.Title = "Select Sale CommercialInvoice Template File";
                open_file_dlg.FileName = "*.doc";
                open_file_dlg.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";
                if (options.sales.commercial_invoice_template_filename.Length > 0)
                    {
                    open_file_dlg.InitialDirectory = Path.GetDirectoryName(options.sales.commercial_invoice_template_filename);
                    }
                if (open_file_dlg.ShowDialog() == DialogResult.OK)
                    {
                    options.sales.commercial_invoice_template_filename = open_file_dlg.FileName;
                    }
                if (options.sales.commercial_invoice_template_filename.Length < 3)
                    {
                    MessageBox.Show("No template file is selected!"
                            , "Commercial Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    rv = false;
                        }
                else if (!File.Exists(options.sales.commercial_invoice_template_filename))
                    {
                    MessageBox.Show("The selected template file does not exist.\r\n"
                            + "'" + options.sales.commercial_invoice_template_filename + "'"
                            , "Commercial Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    rv = false;
                    }
                if (progress_dlg != null) progress_dlg.Show();
                }
            return(rv); 
        }
    /// <summary>
    /// Unlike the two invoice checks, the first test treats only an empty path as missing, so an
    /// existing path of one or two characters skips the dialog. After the dialog, a path under
    /// three characters is rejected.
    /// </summary>
    static internal bool CheckPackingListTemplate(ProgressDialog progress_dlg, Options options)
        {
        OpenFileDialog open_file_dlg = null;
        bool rv = true;
        if (options.sales.packing_list_template_filename.Length == 0 ||
                !File.Exists(options.sales.packing_list_template_filename))
            {
            if (progress_dlg != null) progress_dlg.Hide();
            open_file_dlg = new OpenFileDialog();
            open_file_dlg.Title = "Select Sale Packing Slip Template File";
            open_file_dlg.FileName = "*.doc";
            open_file_dlg.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";
            if (options.sales.packing_list_template_filename.Length > 0)
                {
                open_file_dlg.InitialDirectory = Path.GetDirectoryName(options.sales.packing_list_template_filename);
                }
            if (open_file_dlg.ShowDialog() == DialogResult.OK)
                {
                options.sales.packing_list_template_filename = open_file_dlg.FileName;
                }
            if (options.sales.packing_list_template_filename.Length < 3)
                {
                MessageBox.Show("No template file is selected!"
                        , "Packing List Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rv = false;
                    }
            else if (!File.Exists(options.sales.packing_list_template_filename))
                {
                MessageBox.Show("The selected template file does not exist.\r\n"
                        + "'" + options.sales.packing_list_template_filename + "'"
                        , "Packing List Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rv = false;
                }
            if (progress_dlg != null) progress_dlg.Show();
            }
        return(rv);
        }
    /// <summary>
    /// Follows the same rules as CheckPackingListTemplate, but for the quotation template path.
    /// </summary>
    static internal bool CheckQuotationTemplate(ProgressDialog progress_dlg, Options options)
        {
        OpenFileDialog open_file_dlg = null;
        bool rv = true;
        if (options.sales.quotation_template_filename.Length == 0 ||
                !File.Exists(options.sales.quotation_template_filename))
            {
            if (progress_dlg != null) progress_dlg.Hide();
            open_file_dlg = new OpenFileDialog();
            open_file_dlg.Title = "Select Sale Quotation Template File";
            open_file_dlg.FileName = "*.doc";
            open_file_dlg.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";
            if (options.sales.quotation_template_filename.Length > 0)
                {
                open_file_dlg.InitialDirectory = Path.GetDirectoryName(options.sales.quotation_template_filename);
                }
            if (open_file_dlg.ShowDialog() == DialogResult.OK)
                {
                options.sales.quotation_template_filename = open_file_dlg.FileName;
                }
            if (options.sales.quotation_template_filename.Length < 3)
                {
                MessageBox.Show("No template file is selected!"
                        , "Quotation Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rv = false;
                    }
            else if (!File.Exists(options.sales.quotation_template_filename))
                {
                MessageBox.Show("The selected template file does not exist.\r\n"
                        + "'" + options.sales.quotation_template_filename + "'"
                        , "Quotation Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rv = false;
                }
            if (progress_dlg != null) progress_dlg.Show();
            }
        return(rv);
        }
    /// <summary>
    /// Follows the same rules as CheckPackingListTemplate, but for the service order template path.
    /// </summary>
    static internal bool CheckServiceOrderTemplate(ProgressDialog progress_dlg, Options options)
        {
        OpenFileDialog open_file_dlg = null;
        bool rv = true;
        if (options.sales.service_order_template_filename.Length == 0 ||
                !File.Exists(options.sales.service_order_template_filename))
            {
            if (progress_dlg != null) progress_dlg.Hide();
            open_file_dlg = new OpenFileDialog();
            open_file_dlg.Title = "Select Service Order Template File";
            open_file_dlg.FileName = "*.doc";
            open_file_dlg.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";
            if (options.sales.service_order_template_filename.Length > 0)
                {
                open_file_dlg.InitialDirectory = Path.GetDirectoryName(options.sales.service_order_template_filename);
                }
            if (open_file_dlg.ShowDialog() == DialogResult.OK)
                {
                options.sales.service_order_template_filename = open_file_dlg.FileName;
                }
            if (options.sales.service_order_template_filename.Length < 3)
                {
                MessageBox.Show("No template file is selected!"
                        , "Service Order Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rv = false;
                    }
            else if (!File.Exists(options.sales.service_order_template_filename))
                {
                MessageBox.Show("The selected template file does not exist.\r\n"
                        + "'" + options.sales.service_order_template_filename + "'"
                        , "Service Order Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                rv = false;
                }
            if (progress_dlg != null) progress_dlg.Show();
            }
        return(rv);
        }
    /// <summary>
    /// Fills an already opened invoice document in three stages: header placeholders, then one
    /// parts-table row per sale part, then totals and comments. When gstInclusive is true, prices
    /// are shown as stored; when it is false, part prices, line subtotals, the subtotal and
    /// shipping are divided by one plus the tax rate. g is used only to measure description text. A
    /// missing card, shipping method or parts table, or any exception, makes the method log (when
    /// log is set), show a message and return false. progress_dlg is used without a null check.
    /// </summary>
    static internal bool LoadSaleInvoice( Microsoft.Office.Interop.Word.ApplicationClass wApp
                        , Microsoft.Office.Interop.Word.Document doc
                        , ProgressDialog progress_dlg, Options options
                        , Database data, Logging log
                        , SqlDatabase.databaseDataSet.SalesRow sale
                        , bool gstInclusive
                        , System.Drawing.Graphics g)
        {
        // This is the fallback value passed with each part's Discount read.
        int defaultDiscount = 0;
        int i;
        bool rv;
        Microsoft.Office.Interop.Word.Table parts_table = null;
        DataRow[] parts;
        int j;
        float tax_rate, gstDivisor;
        DataRow[] sale_customer_rows = null;
        bool showDiscounts;
        int k, numLinesInDescription;
        DataRow[] shipping_rows = null;
        int subtotalColumn;
        Exception err = null;
        string sInvoiceNumber;
        DataRow[] part_row = null;
        string discountStr;
        decimal displayPrice;
        bool hasDiscountColumn;
        string cardName = null;
        decimal discountDecimal, saleSubtotal, saleShippingCost, subtotal, shipping, tax, total, funds_applied, balance;


        try
            {
            progress_dlg.set_major("Loading sale details...", 10);
            // The sale's card must match exactly one row; no match or a duplicate stops the
            // invoice.
            sale_customer_rows = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
            if (sale_customer_rows.Length != 1)
                {
                if (log != null)
                    log.Error("#FUN.LDSI.010"
                            , "Card '" + sale["CardID"] + "' not found.");
                MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                rv = false;
                return rv;
                }

            progress_dlg.set_major("Loading sale details...", 15);
            // The sale's shipping method must also match exactly one row.
            shipping_rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (shipping_rows.Length != 1)
                {
                if (log != null)
                    log.Error("#FUN.LDSI.012"
                            , "Invalid shipping rows length (" + shipping_rows.Length + ")");
                MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                rv = false;
                return rv;
                }

            progress_dlg.set_major("Loading sale details...", 20);

            tax_rate = (float)(options.general.tax_rate / 100.0);
            sInvoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat
                                                    , sale, options.general.current_user_id);
            cardName = data.GetCardName(sale_customer_rows[0]);
            // Each placeholder is replaced through wApp. <Payment Method> is blanked, and <Page
            // Number> is always set to 1.
            MSWord.FindAndReplace(wApp, "<Invoice Number>", sInvoiceNumber);
            MSWord.FindAndReplace(wApp, "<Date>", Ddb.GetDateTimeValue(sale, "Date").ToShortDateString());
            // Character 11 is Word's manual line break, so each address line starts a new line
            // within the same paragraph.
            MSWord.FindAndReplace(wApp, "<Customer Address>", data.GetSaleCardAddress(sale, "" + (char)11, true));
            MSWord.FindAndReplace(wApp, "<Customer Phone>", Ddb.GetStrValue(sale_customer_rows[0], "Phone"));
            MSWord.FindAndReplace(wApp, "<Customer Cell>", Ddb.GetStrValue(sale_customer_rows[0], "CellPhone"));
            MSWord.FindAndReplace(wApp, "<Customer Email>", Ddb.GetStrValue(sale_customer_rows[0], "Email"));
            MSWord.FindAndReplace(wApp, "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));
            MSWord.FindAndReplace(wApp, "<Customer Order Number>", "" + sale["PurchaseOrderNumber"]);
            MSWord.FindAndReplace(wApp, "<Shipping Method>", Ddb.GetStrValue(shipping_rows[0], "Label"));
            MSWord.FindAndReplace(wApp, "<Payment Method>", "");
            MSWord.FindAndReplace(wApp, "<Page Number>", "" + 1);

            progress_dlg.set_major("Loading sale details...", 30);
            parts_table = null;
            // Word's Tables collection is 1-based, hence i + 1. The parts table is the first table
            // with more than two rows, at least five columns and a top-left cell starting with
            // "QTY" in any letter case.
            for (i = 0; i < doc.Tables.Count; i += 1)
                {
                if (doc.Tables[i + 1].Rows.Count > 2
                        && doc.Tables[i + 1].Columns.Count >= 5
                        && doc.Tables[i + 1].Cell(1,1).Range.Text.ToUpper().StartsWith("QTY"))
                    {
                    parts_table = doc.Tables[i + 1];
                    break;
                    }
                }
            if (parts_table == null)
                {
                if (log != null)
                    log.Error("#FUN.LDSI.026"
                            , "The parts table could not be found from " + doc.Tables.Count 
                                            + " tables in the template document.");
                MessageBox.Show("There was an error loading the template document!"
                        + " Please see the log for details.", "Invoice Template Error");
                // Word is quit with false for the save argument, so nothing is saved. The earlier
                // failure returns leave wApp open for the caller.
                Object to_false = false;
                wApp.Quit(ref to_false, ref MSWord.oNull, ref MSWord.oNull);
                rv = false;
                return rv;
                }

            progress_dlg.set_major("Loading sale details...", 40);
            // "At least" heights let a row grow taller for a wrapped description instead of
            // clipping it.
            parts_table.Rows.HeightRule = WdRowHeightRule.wdRowHeightAtLeast;
            // showDiscounts is true when any part of this sale has a discount above zero;
            // otherwise the discount column stays blank on every row.
            showDiscounts = data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"]
                        + ") AND (Discount > 0)").Length > 0;
            // A six column parts table carries an extra discount column.
            hasDiscountColumn = parts_table.Columns.Count == 6;
            parts = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]); // This selects the parts of the sale
            // Part j goes to table row j + 2, below the header. A part whose PartID does not match
            // exactly one stock row is skipped: its row stays empty but still uses up that row
            // number.
            for (j = 0; j < parts.Length; j = j + 1)
                {
                // Progress runs from 50 toward 70 across the parts; with 4 parts it shows 50, 55,
                // 60 and 65.
                progress_dlg.set_major("Loading sale details...", (j * 20 / parts.Length) + 50);
                part_row = data.databaseDataSet.Stock.Select("ID = " + parts[j]["PartID"]);
                if (part_row.Length == 1)
                    {
                    parts_table.Cell(j + 2, 1).Range.Text = "" + Ddb.GetIntValue(parts[j],"Quantity");
                    parts_table.Cell(j + 2, 2).Range.Text = Ddb.GetStrValue(part_row[0], "PartNumber");
                    parts_table.Cell(j + 2, 3).Range.Text = Ddb.GetStrValue(parts[j], "Description");
                    if (parts_table.Cell(j + 2, 1).WordWrap) // Did the cell wrap words at its original width, will there be more lines?
                        {// measure description string vs description cell width
                        g.PageUnit = GraphicsUnit.Point;
                        // The description is measured in points with the cell's font and wrapped
                        // to the cell's width. Its height divided by the cell height gives the
                        // line count; for example, 36 pt of text in a 12 pt cell gives 3 lines.
                        // Both values are truncated to whole points before the division.
                        SizeF descSize = g.MeasureString(Ddb.GetStrValue(parts[j], "Description"),
                                new System.Drawing.Font(parts_table.Cell(j + 2, 3).Range.Font.Name, 
                                         parts_table.Cell(j + 2, 3).Range.Font.Size),
                                (int)parts_table.Cell(j + 2, 3).Width);
                        numLinesInDescription = (int)descSize.Height / (int)parts_table.Cell(j + 2, 3).Height;
                        // This test is true when this row plus its description lines would reach
                        // the table's last two rows. For example, in a 10-row table with j = 5 and
                        // 3 lines, 5 + 2 + 3 = 10 is greater than 8, so 48 blank rows are inserted
                        // below this part's row.
                        if (j + 2 + numLinesInDescription > parts_table.Rows.Count - 2)
                            {
                            for (k = 0; k < 48; k = k + 1)
                                {
                                object before_row = parts_table.Rows[j + 3];
                                parts_table.Rows.Add(ref before_row);
                                }
                            }

                        // The extra lines already make this row taller, so one blank row below it
                        // is deleted per extra line to keep the table about the same length.
                        // Because j + 3 stays below Rows.Count, the table's last row is never
                        // deleted.
                        while ((numLinesInDescription > 1) && (j < parts_table.Rows.Count - 3))
                            {// delete 1 row at a time until the description fits ok.
                            if (j < parts_table.Rows.Count - 3)
                                {
                                parts_table.Rows[j + 3].Delete();
                                numLinesInDescription = numLinesInDescription - 1;
                                }
                            }
                        }

                    Decimal partPrice = Ddb.GetDecimalValue(parts[j], "Price");
                    if (gstInclusive == true)
                        {
                        gstDivisor = 1.0f;
                        }
                    else
                        {
                        gstDivisor = (float)(1 + tax_rate);
                        }
                    // At a 15% rate with gstInclusive false, a stored price of $115.00 is shown as
                    // $100.00.
                    displayPrice = partPrice / (decimal)gstDivisor;
                    parts_table.Cell(j + 2, 4).Range.Text = Strings.Decimal2DollarString(displayPrice);

                    if (hasDiscountColumn) 
                        {
                        discountStr = "";
                        discountDecimal = Ddb.GetDecimalValue(parts[j], "Discount", defaultDiscount);
                        // "f1" shows one decimal place, so a discount of 12.5 shows as "12.5" and
                        // 10 shows as "10.0".
                        if (showDiscounts) discountStr = ((double)discountDecimal).ToString("f1");
                        parts_table.Cell(j + 2, 5).Range.Text = discountStr;
                        }

                    // The line subtotal comes from GetSalePartSubtotal and is then divided by the
                    // same divisor as the price.
                    decimal displaySubtotal = data.Functions.GetSalePartSubtotal(parts[j]);
                    if (gstInclusive == true)
                        {
                        gstDivisor = 1.0f;
                        }
                    else
                        {
                        gstDivisor = (float)(1 + tax_rate);
                        }
                    displaySubtotal = displaySubtotal / (decimal)gstDivisor;
                    // In a five-column table the subtotal goes in column 5, where the six-column
                    // layout puts the discount.
                    if (hasDiscountColumn) subtotalColumn = 6; else subtotalColumn = 5;
                    parts_table.Cell(j + 2, subtotalColumn).Range.Text = Strings.Decimal2DollarString(displaySubtotal);
                    }
                }

            progress_dlg.set_major("Loading sale details...", 80);

            saleSubtotal = Ddb.GetDecimalValue(sale, "Subtotal");
            if (gstInclusive == true)
                {
                gstDivisor = 1.0f;
                }
            else
                {
                gstDivisor = (float)(1 + tax_rate);
                }
            // The subtotal and shipping are divided by the divisor, while the tax and total below
            // use the stored Total unchanged in both modes.
            subtotal = saleSubtotal / (decimal)gstDivisor;
            MSWord.FindAndReplace(wApp, "<Subtotal>", Strings.Decimal2DollarString(subtotal));


            saleShippingCost = Ddb.GetDecimalValue(sale, "ShippingCost");
            if (gstInclusive == true)
                {
                gstDivisor = 1.0f;
                }
            else
                {
                gstDivisor = (float)(1 + tax_rate);
                }
            shipping = saleShippingCost / (decimal)gstDivisor;
            MSWord.FindAndReplace(wApp, "<Shipping>", Strings.Decimal2DollarString(shipping));

            // The total already includes tax, so the tax part is total × r / (1 + r). At 15%,
            // $115.00 gives $15.00. The same formula is used for sale macros.
            tax = Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
            MSWord.FindAndReplace(wApp, "<GST>", Strings.Decimal2DollarString(tax));

            total = Ddb.GetDecimalValue(sale, "Total");
            MSWord.FindAndReplace(wApp, "<Total>", Strings.Decimal2DollarString(total));
            
            funds_applied = Ddb.GetDecimalValue(sale, "FundsApplied");
            // For example, a total of $115.00 with $50.00 of funds applied leaves a balance of
            // $65.00.
            balance = total - funds_applied;
            MSWord.FindAndReplace(wApp, "<Balance>", Strings.Decimal2DollarString(balance));
            
            MSWord.FindAndReplace(wApp, "<Comments>", "" + sale["Comments"]);
            rv = true;
            return rv;
            }
        catch (Exception e)
            {
            // Any exception from the steps above, including errors raised through Word, ends up
            // here. The full exception text is logged and shown, and then the method falls through
            // to return false.
            err = e;
            if (log != null)
                log.Error("#FUN.LDSI.100"
                        , "Error loading the template document - " + err.ToString());
            MessageBox.Show("Error loading the template document!\r\nError: " + err.ToString()
                    , "Invoice Error");
            }
        rv = false;
        return rv;
        }
    }
