/*
 * Turns template text into finished sale text by filling named macros with values taken from a
 * sale row, a customer card row, the shared configuration and the current user. It also checks
 * that the .doc template files for invoices, commercial invoices and quotations exist. The macro
 * translators build one value per entry of the macro name list, in the same order, register each
 * name and value pair with the MacroData helper, and then translate the input through it. The
 * comment variants run the same translation and flatten its line breaks. The template checks
 * prompt for a file only when the stored one is unusable, write the chosen path back into the
 * options, and hide a given progress dialog while they prompt.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using SqlDatabase ;
using Utilities ;

namespace AuctionManager
{
    partial class Module1
    {
        //----------------------------------------------------------------------------------------------
        static internal string translate_macros ( DataRow sale , DataRow card , Database data , Options options , string in_str )
        {
            // Builds a values array parallel to the macro name list, so values[i] is what
            // strings[i] expands to. Slots 0–13 come from the card, 14–28 from the sale, and 29–36
            // from the configuration and the user. The list must hold at least 37 names or the
            // fixed-index writes throw IndexOutOfRangeException, and any slot past 36 stays null.
            // When card, sale or options is null, its slots get fixed literal text, so a template
            // can still be rendered without real records.
            string [] strings = null ;
            string [] values = null ;
            DataRow[] user_rows = null ; 
            DataRow[] rows = null ;
            string shipping_method ;
            string source ;
            decimal subtotal ;
            decimal shipping_cost ;
            decimal other_costs ;
            decimal total ;
            decimal tax;
            float tax_rate;
            DateTime sale_date;
            Macros.MacroData macros = null ;
            int idx;

            // The macro names come from resources, and their order fixes which slot each value
            // below belongs to.
            strings = AuctionManagerResources.Macros.Strings() ;
            values = new string [strings.Length] ;
            if (card != null)
            {
                // Prefixing with the empty string turns a DBNull field into empty text instead of
                // failing.
                values[0] = "" + card["Business"];
                values[1] = data.GetCardName( card );
                values[2] = "" + card["FirstName"];
                values[3] = "" + card["LastName"];
                values[4] = "" + card["Alias"];
                values[5] = "" + card["Contact"];
                // Joins the address and "City PostCode" with CRLF so they sit on two lines; the
                // comment variants below turn that CRLF into a space.
                values[6] = "" + card["Address"] + "\r\n" + card["City"] + " " + card["PostCode"];
                values[7] = "" + card["City"];
                values[8] = "" + card["Email"];
                values[9] = "" + card["ContactAccounts"];
                values[10] = "" + card["EmailAccounts"];
                values[11] = "" + card["Phone"];
                values[12] = "" + card["CellPhone"];
                values[13] = "" + card["Fax"];
            }
            else
            {
                // With no card, fixed literal text fills the card slots, and slot 0 gets the text
                // false.
                values[0] = "false" ;
                values[1] = "Homer Simpson" ;
                values[2] = "Homer" ;
                values[3] = "Simpson" ;
                values[4] = "dohboy" ;
                values[5] = "Marge" ;
                values[6] = "742 Evergreen Terrace\r\nSpringfield 0000" ;
                values[7] = "Springfield" ;
                values[8] = "dohboy@mail.example" ;
                values[9] = "Marge Simpson" ;
                values[10] = "marge@mail.example" ;
                values[11] = "08 012 3456" ;
                values[12] = "0508 000 0000" ;
                values[13] = "08 012 3457" ;
            }

            // This branch reads options.general and data, so a non-null sale needs non-null
            // options and data, even though options is tested only further down.
            if (sale != null)
            {
                // The direct cast needs Date to hold a DateTime; DBNull in that column makes it
                // throw.
                values[14] = Time.ShortDateString((DateTime)sale["Date"]);
                values[15] = Sale.StatusText.FromStatus(Ddb.GetIntValue(sale, "Status")) ;
                values[16] = "" + sale["Label"] ;
                values[17] = "" + sale["Comments"] ;
                //Elapsed time since sale created
                {
                    TimeSpan elapsed ;
                    sale_date = Ddb.GetDateTimeValue(sale, "Date");
                    // Age is measured against local DateTime.Now when the translation runs, so the
                    // same template gives different text on later runs.
                    elapsed = DateTime.Now.Subtract(sale_date);
                    // A future date (negative span) gives empty text. Over 14 days gives weeks and
                    // remaining days: 17.5 days is 2 weeks and 3 days, because the cast to int
                    // happens before % 7. Over 36 hours up to 14 days gives whole days, so 40
                    // hours is 1 days. Anything shorter gives whole hours, so 20.9 hours is 20
                    // hours.
                    if (elapsed.TotalHours < 0) { values[18] = "" ; }
                    else if (elapsed.TotalDays > 14) { values[18] = "" + String.Format("{0:D}", (int)(elapsed.TotalDays / 7)) + " weeks and " + String.Format("{0:D}", (int)elapsed.TotalDays % 7) + " days" ; }
                    else if (elapsed.TotalHours > 36) { values[18] = "" + String.Format("{0:D}", (int)elapsed.TotalDays) + " days" ; }
                    else { values[18] = "" + String.Format("{0:D}", (int)elapsed.TotalHours) + " hours" ; }
                }
                values[19] = Ddb.GetStrValue(sale, "Number");
                values[20] = Ddb.GetStrValue(sale, "PurchaseOrderNumber");
                // The invoice number is produced by Database from the configured format, the sale
                // row and the current user id.
                values[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
                // Looks up the source label by the sale's Source id in the in-memory table; no
                // matching row leaves the slot empty.
                rows = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
                if (rows.Length > 0)
                {
                    source = "" + rows[0]["Label"] ;
                }
                else
                {
                    source = "";
                }
                values[22] = source;
                values[23] = Ddb.GetStrValue(sale, "TrackingNumber");
                // Uses the same lookup pattern for the shipping method label, which is empty when
                // the id has no row.
                rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
                if (rows.Length > 0)
                {
                    shipping_method = Ddb.GetStrValue(rows[0], "Label");
                }
                else
                {
                    shipping_method = "";
                }
                values[24] = shipping_method;
                shipping_cost = Ddb.GetDecimalValue(sale, "ShippingCost");
                values[25] = Strings.Decimal2DollarString(shipping_cost);
                subtotal = Ddb.GetDecimalValue(sale, "Subtotal");
                other_costs = Ddb.GetDecimalValue(sale, "ShippingCost");
                total = Ddb.GetDecimalValue(sale, "Total");
                // Other costs are whatever Total holds beyond Subtotal and shipping. Total 80.00,
                // Subtotal 70.00 and ShippingCost 5.00 give 5.00, and a Total below their sum
                // gives a negative amount.
                other_costs = total - other_costs - subtotal;
                values[26] = Strings.Decimal2DollarString(other_costs);
                total = Ddb.GetDecimalValue(sale, "Total");
                values[27] = Strings.Decimal2DollarString(total);
                // The option holds a percentage, so dividing by 100.0 gives the fraction used in
                // the formula below.
                tax_rate = (float)(options.general.tax_rate / 100.0);
                // The configured rate is treated as already included in Total, so the tax is taken
                // back out as Total * r / (1 + r). For example, a 15% rate and a total of 115.00
                // gives 115 * 0.15 / 1.15 = 15.00.
                tax = Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
                values[28] = Strings.Decimal2DollarString(tax);
            }
            else
            {
                // With no sale, fixed literal text fills the sale slots, including amounts already
                // written as dollar text.
                values[14] = "DD/MM/YYYY";
                values[15] = "The Sale Status";
                values[16] = "The Sale Label";
                values[17] = "Customer Comment";
                values[18] = "X days";
                values[19] = "123";
                values[20] = "PO1234";
                values[21] = "00001";
                values[22] = "The Sale Source";
                values[23] = "AB015982349XY";
                values[24] = "Some Courier Company";
                values[25] = "$5.00";
                values[26] = "$0.00";
                values[27] = "$80.00";
                values[28] = "$10.00";
            }

            // Company fields are read from data.Configuration, so data must be non-null whenever
            // options is.
            if (options != null)
            {
                values[29] = data.Configuration.WebshopName ;
                values[30] = data.Configuration.CompanyBankAccount;
                values[31] = data.Configuration.CompanyPhone;
                values[32] = data.Configuration.CompanyAddress;
                // Prefers the current user's row; if that id has no row, it falls back to the row
                // whose Username is Admin.
                user_rows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
                if (user_rows.Length == 0)
                {
                    user_rows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
                }
                // Exactly one row is required; zero rows, or several Admin rows, fall through to
                // fixed literal values.
                if (user_rows.Length == 1)
                {
                    values[33] = "" + user_rows[0]["FirstName"];
                    values[34] = "" + user_rows[0]["LastName"];
                    values[35] = "" + user_rows[0]["Title"];
                    values[36] = "" + user_rows[0]["Phone"];
                }
                else
                {
                    values[33] = "Bob" ;
                    values[34] = "Smith" ;
                    values[35] = "Dr" ;
                    values[36] = "555 789123" ;
                }
            }
            else
            {
                // With no options, the configuration and user slots get fixed literal text and
                // data is not read here.
                values[29] = "Webshop" ;
                values[30] = "123-4567889-00" ;
                values[31] = "555 9123589" ;
                values[32] = "9 Long Lane, Someplace, Somewhere" ;
                values[33] = "Bob" ;
                values[34] = "Smith" ;
                values[35] = "Dr" ;
                values[36] = "555 789123" ;
            }

            macros = new Macros.MacroData();
            // Every name is paired with the value at the same index through static MacroData
            // calls, and translate runs only after all pairs are added, so the expansion sees the
            // full table.
            for (idx = 0; idx < strings.Length; idx += 1) {
               Macros.MacroData.add_macro(strings[idx], values[idx]);
            }

            return Macros.MacroData.translate(in_str);
        }
        //-------------------------------------------------------------------------------
        static internal string format_card_number(string format, int card_id)
        {
            // Replaces bracketed hash tokens with the card id zero-padded to the token's width,
            // for widths 1 to 10, so format "C-[####]" with id 42 gives "C-0042". The whole format
            // is upper-cased first, so lower-case literal text also comes out in capitals. Padding
            // never truncates: id 123456 in "[###]" stays 123456. Tokens of more than ten hashes
            // are left as they are.
            int i;
            string result = null;
            string hashes = null;
            result = format.ToUpper() ;
            hashes = "";
            for (i = 1; i < 11; i += 1)
            {
                hashes += "#" ;
                // Each pass grows the token by one hash. "[##]" does not contain "[#]", so a
                // shorter token never eats part of a longer one.
                result = result.Replace("[" + hashes + "]", String.Format("{0:D" + i + "}", card_id));
            }
            return result;
        }
        //----------------------------------------------------------------------------------------------
        // translate macros to card information.
        static internal string translate_comment_macros(string comment_format, DataRow sale, DataRow card, Database data, Options options)
        {
            string str;

            // Runs the full translation first, then flattens every CRLF, such as the one inside
            // the address macro, to a space so the result fits on one line.
            str = translate_macros(sale, card, data, options, comment_format);
            str = str.Replace("\r\n", " ");
            return str;
        }
        //----------------------------------------------------------------------------------------------
        static internal string translate_sale_macros(DataRow sale, DataRow card, Database data, Options options, string in_str)
        {
            // Fills the same 37 slots from the same sources, with the same literal values, as
            // translate_macros, then translates in_str the same way, so both give the same text
            // for the same inputs.
            string [] strings = null ;
            string [] values = null ;
            DataRow[] user_rows = null ; 
            DataRow[] rows = null ;
            string shipping_method ;
            string source ;
            decimal subtotal ;
            decimal shipping_cost ;
            decimal other_costs ;
            decimal total ;
            decimal tax;
            float tax_rate;
            DateTime sale_date;
            Macros.MacroData macros = null ;
            int idx;

            strings = AuctionManagerResources.Macros.Strings() ;
            values = new string [strings.Length] ;
            if (card != null)
            {
                values[0] = "" + card["Business"];
                values[1] = data.GetCardName( card );
                values[2] = "" + card["FirstName"];
                values[3] = "" + card["LastName"];
                values[4] = "" + card["Alias"];
                values[5] = "" + card["Contact"];
                values[6] = "" + card["Address"] + "\r\n" + card["City"] + " " + card["PostCode"];
                values[7] = "" + card["City"];
                values[8] = "" + card["Email"];
                values[9] = "" + card["ContactAccounts"];
                values[10] = "" + card["EmailAccounts"];
                values[11] = "" + card["Phone"];
                values[12] = "" + card["CellPhone"];
                values[13] = "" + card["Fax"];
            }
            else
            {
                values[0] = "false" ;
                values[1] = "Homer Simpson" ;
                values[2] = "Homer" ;
                values[3] = "Simpson" ;
                values[4] = "dohboy" ;
                values[5] = "Marge" ;
                values[6] = "742 Evergreen Terrace\r\nSpringfield 0000" ;
                values[7] = "Springfield" ;
                values[8] = "dohboy@mail.example" ;
                values[9] = "Marge Simpson" ;
                values[10] = "marge@mail.example" ;
                values[11] = "08 012 3456" ;
                values[12] = "0508 000 0000" ;
                values[13] = "08 012 3457" ;
            }

            if (sale != null)
            {
                // As above, a non-null sale requires Date to be a DateTime and options to be
                // non-null.
                values[14] = Time.ShortDateString((DateTime)sale["Date"]);
                values[15] = Sale.StatusText.FromStatus(Ddb.GetIntValue(sale, "Status")) ;
                values[16] = "" + sale["Label"] ;
                values[17] = "" + sale["Comments"] ;
                //Elapsed time since sale created
                {
                    TimeSpan elapsed ;
                    sale_date = Ddb.GetDateTimeValue(sale, "Date");
                    elapsed = DateTime.Now.Subtract(sale_date);
                    // Uses the same age tiers as translate_macros: empty when in the future, weeks
                    // and days past 14 days, days past 36 hours, otherwise hours.
                    if (elapsed.TotalHours < 0) { values[18] = "" ; }
                    else if (elapsed.TotalDays > 14) { values[18] = "" + String.Format("{0:D}", (int)(elapsed.TotalDays / 7)) + " weeks and " + String.Format("{0:D}", (int)elapsed.TotalDays % 7) + " days" ; }
                    else if (elapsed.TotalHours > 36) { values[18] = "" + String.Format("{0:D}", (int)elapsed.TotalDays) + " days" ; }
                    else { values[18] = "" + String.Format("{0:D}", (int)elapsed.TotalHours) + " hours" ; }
                }
                values[19] = Ddb.GetStrValue(sale, "Number");
                values[20] = Ddb.GetStrValue(sale, "PurchaseOrderNumber");
                values[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
                rows = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
                if (rows.Length > 0)
                {
                    source = "" + rows[0]["Label"] ;
                }
                else
                {
                    source = "";
                }
                values[22] = source;
                values[23] = Ddb.GetStrValue(sale, "TrackingNumber");
                rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
                if (rows.Length > 0)
                {
                    shipping_method = Ddb.GetStrValue(rows[0], "Label");
                }
                else
                {
                    shipping_method = "";
                }
                values[24] = shipping_method;
                shipping_cost = Ddb.GetDecimalValue(sale, "ShippingCost");
                values[25] = Strings.Decimal2DollarString(shipping_cost);
                subtotal = Ddb.GetDecimalValue(sale, "Subtotal");
                other_costs = Ddb.GetDecimalValue(sale, "ShippingCost");
                total = Ddb.GetDecimalValue(sale, "Total");
                // Computes Total minus shipping minus subtotal, the same remainder as in
                // translate_macros.
                other_costs = total - other_costs - subtotal;
                values[26] = Strings.Decimal2DollarString(other_costs);
                total = Ddb.GetDecimalValue(sale, "Total");
                values[27] = Strings.Decimal2DollarString(total);
                // The configured rate is a percentage, so 15 becomes 0.15. The tax is then taken
                // back out of Total as Total * r / (1 + r).
                tax_rate = (float)(options.general.tax_rate / 100.0);
                // With tax_rate 12.5, r is 0.125, and a Total of 112.50 gives 112.50 * 0.125 /
                // 1.125 = 12.50; the rate passes through float before becoming decimal.
                tax = Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
                values[28] = Strings.Decimal2DollarString(tax);
            }
            else
            {
                values[14] = "DD/MM/YYYY";
                values[15] = "The Sale Status";
                values[16] = "The Sale Label";
                values[17] = "Customer Comment";
                values[18] = "X days";
                values[19] = "123";
                values[20] = "PO1234";
                values[21] = "00001";
                values[22] = "The Sale Source";
                values[23] = "AB015982349XY";
                values[24] = "Some Courier Company";
                values[25] = "$5.00";
                values[26] = "$0.00";
                values[27] = "$80.00";
                values[28] = "$10.00";
            }

            if (options != null)
            {
                values[29] = data.Configuration.WebshopName ;
                values[30] = data.Configuration.CompanyBankAccount;
                values[31] = data.Configuration.CompanyPhone;
                values[32] = data.Configuration.CompanyAddress;
                // Uses the same user lookup and Admin fallback as above, and a single matching row
                // is required.
                user_rows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
                if (user_rows.Length == 0)
                {
                    user_rows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
                }
                if (user_rows.Length == 1)
                {
                    values[33] = "" + user_rows[0]["FirstName"];
                    values[34] = "" + user_rows[0]["LastName"];
                    values[35] = "" + user_rows[0]["Title"];
                    values[36] = "" + user_rows[0]["Phone"];
                }
                else
                {
                    values[33] = "Bob" ;
                    values[34] = "Smith" ;
                    values[35] = "Dr" ;
                    values[36] = "555 789123" ;
                }
            }
            else
            {
                values[29] = "Webshop" ;
                values[30] = "123-4567889-00" ;
                values[31] = "555 9123589" ;
                values[32] = "9 Long Lane, Someplace, Somewhere" ;
                values[33] = "Bob" ;
                values[34] = "Smith" ;
                values[35] = "Dr" ;
                values[36] = "555 789123" ;
            }

            macros = new Macros.MacroData();
            for (idx = 0; idx < strings.Length; idx += 1) {
               Macros.MacroData.add_macro(strings[idx], values[idx]);
            }

            return Macros.MacroData.translate(in_str);
        }
        //-----------------------------------------------------------------------------

        static internal string translate_sale_comment_macros(string comment_format, DataRow sale, DataRow card, Database data, Options options)
        {
            string str;

            // Uses translate_sale_macros rather than translate_macros, then replaces each CRLF
            // with a space.
            str = translate_sale_macros(sale, card, data, options, comment_format);
            str = str.Replace("\r\n", " ");
            return str;
        }
        //-----------------------------------------------------------------------------

        // Returns True if the template file from options exists or an existing one
        //   was selected, otherwise False.
        //   Doesn't try to open the file to see if it is a proper word file.
        internal static bool check_invoice_template_file(ProgressDialog progress_dlg, Options options)
        {
            // The dialog opens only when the stored name is under three characters or names no
            // existing file; otherwise true is returned at once without any UI.
            OpenFileDialog fdlg = null ;
            bool ok = true;

            if ((options.sales.invoice_template_filename.Length < 3) ||
                !System.IO.File.Exists(options.sales.invoice_template_filename))
            {
                if (progress_dlg != null)
                {
                    // The progress dialog is hidden so it does not cover the file dialog and
                    // message boxes, and it is shown again before returning on either outcome.
                    progress_dlg.Hide();
                }
                fdlg = new OpenFileDialog();
                fdlg.Title = "Select Sale Invoice Template File";
                fdlg.FileName = "*.doc";
                fdlg.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";
                // The start folder is set only when some name is stored, since an empty name has
                // no directory to start from.
                if (options.sales.invoice_template_filename.Length > 0)
                {
                    fdlg.InitialDirectory = Path.GetDirectoryName(options.sales.invoice_template_filename);
                }
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling leaves the old name in place, and the checks below then report on
                    // that old name. A chosen name is written into options and kept even when the
                    // later check fails.
                    options.sales.invoice_template_filename = fdlg.FileName;
                }
                // Re-checks after the dialog: a short name and a missing file each give their own
                // error message and false.
                if (options.sales.invoice_template_filename.Length < 3)
                {
                    MessageBox.Show("No template file is selected!", "Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ok = false;
                }
                else if (!System.IO.File.Exists(options.sales.invoice_template_filename))
                {
                    MessageBox.Show("The selected template file does not exist.\r\n" +
                        "'" + options.sales.invoice_template_filename + "'", "Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ok = false;
                }
                if (progress_dlg != null)
                {
                    progress_dlg.Show();
                }
            }
            return ok;
        }
        //-----------------------------------------------------------------------------

        // Returns True if the template file from options exists or an existing one
        //   was selected, otherwise False.
        //   Doesn't try to open the file to see if it is a proper word file.
        internal static bool check_commercial_invoice_template_file(ProgressDialog progress_dlg, Options options)
        {
            // Follows the same flow as check_invoice_template_file, working on
            // commercial_invoice_template_filename and reporting under the commercial invoice
            // title.
            OpenFileDialog fdlg = null ;
            bool ok = true;

            if ((options.sales.commercial_invoice_template_filename.Length < 3) ||
                !File.Exists(options.sales.commercial_invoice_template_filename))
            {
                if (progress_dlg != null)
                {
                    progress_dlg.Hide();
                }
                fdlg = new OpenFileDialog();
                fdlg.Title = "Select Sale CommercialInvoice Template File";
                fdlg.FileName = "*.doc";
                fdlg.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";
                if (options.sales.commercial_invoice_template_filename.Length > 0)
                {
                    fdlg.InitialDirectory = Path.GetDirectoryName(options.sales.commercial_invoice_template_filename);
                }
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path stays in options.sales for later calls.
                    options.sales.commercial_invoice_template_filename = fdlg.FileName;
                }
                if (options.sales.commercial_invoice_template_filename.Length < 3)
                {
                    MessageBox.Show("No template file is selected!", "Commercial Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ok = false;
                }
                else if (!System.IO.File.Exists(options.sales.commercial_invoice_template_filename))
                {
                    MessageBox.Show("The selected template file does not exist.\r\n" +
                        "'" + options.sales.commercial_invoice_template_filename + "'", "Commercial Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ok = false;
                }
                if (progress_dlg != null)
                {
                    progress_dlg.Show();
                }
            }
            return ok;
        }
        internal static bool check_quotation_template_file(ProgressDialog progress_dlg, Options options)
        {
            // Follows the same prompt-and-recheck flow for quotation_template_filename, but the
            // first test rejects only an empty name. A one- or two-character name of an existing
            // file is therefore accepted without the dialog, while after the dialog the
            // under-three-character test applies as in the other checks.
            OpenFileDialog fdlg = null ;
            bool ok = true;

            if ((options.sales.quotation_template_filename.Length == 0) ||
                !File.Exists(options.sales.quotation_template_filename))
            {
                if (progress_dlg != null)
                {
                    progress_dlg.Hide();
                }
                fdlg = new OpenFileDialog();
                fdlg.Title = "Select Sale Quotation Template File";
                fdlg.FileName = "*.doc";
                fdlg.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";
                if (options.sales.quotation_template_filename.Length > 0)
                {
                    fdlg.InitialDirectory = Path.GetDirectoryName(
                        options.sales.quotation_template_filename);
                }
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    options.sales.quotation_template_filename = fdlg.FileName;
                }
                if (options.sales.quotation_template_filename.Length < 3)
                {
                    MessageBox.Show("No template file is selected!", "Quotation Template Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ok = false;
                }
                else if (!File.Exists(options.sales.quotation_template_filename))
                {
                    MessageBox.Show("The selected template file does not exist.\r\n" +
                        "'" + options.sales.quotation_template_filename + "'", "Quotation Template Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ok = false;
                }
                if (progress_dlg != null)
                {
                    progress_dlg.Show();
                }
            }
            // Returns true when no prompt was needed, or when the name left after the dialog is
            // long enough and exists.
            return ok;
        }
        //-----------------------------------------------------------------------------
    }
}
