/*
 * Fills Microsoft Word templates with sale data for quotations and invoices, and expands macro
 * text for sale comments. SaveQuotationAsPdf checks the quotation template, opens it in a new Word
 * instance and hands it to a loader that writes the sale into it. It then saves the result as a
 * PDF under the user's temp folder and closes Word on every path. WriteWordDocument replaces the
 * template's angle-bracket placeholders and fills the first table whose header cell starts with
 * "QTY", one row per sale part. TranslateMacros builds a name-to-value list from the sale, card,
 * configuration and current user, and TranslateComment flattens its output to one line.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data;
using System.Web;

using Microsoft.Office.Interop.Word;

using Utilities;

using SaleItem = SqlDatabase.databaseDataSet.SalePartsRow;
using Stock = SqlDatabase.databaseDataSet.StockRow;

using AuctionManager;
using SqlDatabase;

using Macros;

namespace AuctionManager
{
    partial class Module1
    {
		// Functions ///////////////////////////////////////////////////////////////////////

		internal static string SaveQuotationAsPdf(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
		{
			// Stays null until the PDF is saved, so the finally block can tell success from any
			// failure or early return.
			string new_filename;

			ProgressDialog progress_dlg = null;

			ApplicationClass wApp;
			Document doc;

			string inv_num;
			string card_name;
			string doc_name;

			Exception ex;

			new_filename = null;

			wApp = null;
			doc = null;

			card_name = null;
			doc_name = null;

			ex = null;

			// The progress dialog is shown before the template check, because the check hides it
			// while a file dialog is open and shows it again afterwards.
			progress_dlg = new ProgressDialog();

			progress_dlg.set_minor("", -1);

			progress_dlg.set_major("Checking template...", 0);
			progress_dlg.Show();

			try
			{
				// Returning here still runs the finally block, which closes the progress dialog;
				// Word has not been started yet.
				if (CheckQuotationTemplate(progress_dlg, options) == false)
					return (null);

				// loading template02 (quotation)
				progress_dlg.set_major("Loading template...", 5);

				// Each call starts its own Word instance, which must be closed on every path or it
				// stays running.
				wApp = new ApplicationClass();

				doc = Utilities.MSWord.OpenWordDocument(wApp, options.sales.quotation_template_filename);

				// The quotation loader fills the document; on false, the finally block quits Word
				// because new_filename is still null.
				if (global::Module1.LoadDocumentSaleInfoQuote(wApp, doc, progress_dlg, options, data, log, sale, g) == false)
					return (null);

				progress_dlg.set_major("Saving temporary file...", 100);

				inv_num = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
				card_name = data.GetCardName(sale.CardID);

				// The PDF is named "<invoice number> - <card name>.pdf" inside the temp folder
				// below the user path.
				doc_name = options.files.user_path + "\\temp" + "\\" + inv_num + " - " + card_name + ".pdf";
				// Slashes and pipes from the invoice number or card name would break the file
				// name, so they are swapped: "INV/12" becomes "INV-12" and "A|B" becomes "A B".
				doc_name = doc_name.Replace('/', '-').Replace('|', ' ');

				// Other characters that are not allowed in a path are not replaced; the user is
				// told to edit the customer fields instead.
				if (Files.FilePathHasInvalidChars(doc_name) == true)
				{
					if (log != null)
						log.Error("#FUN.SVSQ.19", "File path contains invalid characters '" + doc_name + "'.");

					MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");

					return (null);
				}				

				// A false result is reported to the user and returns null, leaving the finally
				// block to close Word.
				if (MSWord.SaveAsPDF(doc, doc_name) == false)
				{
					if (log != null)
						log.Error("#FUN.SVSQ.020", "Error saving the file '" + doc_name + "'.");
					MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");

					return (null);
				}

				// Quit takes its arguments by reference, so the false value is boxed first; false
				// tells Word not to save changes to the opened template.
				object obj = false;
				wApp.Quit(ref obj, ref MSWord.oNull, ref MSWord.oNull);

				// Setting the result only after Quit means the finally block does not try to close
				// Word a second time on success.
				new_filename = doc_name;
			}
			catch (Exception exc)
			{
				// Any COM or file error ends here; the method then returns null and the finally
				// block shuts down Word if it was started.
				ex = exc;

				if (log != null)
					log.Error("#FUN.SVSQ.100", "Error saving the template document - " + ex.ToString());
				MessageBox.Show("Error saving the template document! Please see the log for details.", "Quotation Error");
			}
			finally
			{
				progress_dlg.Close();

				// Word is quit here only on failure paths, since success already called Quit
				// above.
				if ((new_filename == null) && (wApp != null)) MSWord.Quit(wApp);
			}

			return (new_filename);
		}

		/// <summary>
		/// Builds the values for every macro, pairs each value with the macro name at the same
		/// index, and expands them in the given text.
		/// </summary>
		internal static string TranslateMacros(DataRow sale, DataRow card, SqlDatabase.Database data, Options options, string @in)
		{
			string[] macros = null;
			string[] macro_values;
			DataRow[] rows;
			decimal subtotal, total;
			float tax_rate;

			int n;

			string ship_method = null;

			// Values are matched to names by position, so entries 0 to 36 of this list must line
			// up with the assignments below, and the list needs at least 37 entries.
			macros = AuctionManagerResources.Macros.Strings();
			macro_values = new string[macros.Length];

			// get macro values

			if (card != null)
			{
				// Concatenating with "" turns a DBNull column into an empty string rather than
				// throwing.
				macro_values[0] = ("" + card["Business"]);
				macro_values[1] = data.GetCardName(card);
				macro_values[2] = ("" + card["FirstName"]);
				macro_values[3] = ("" + card["LastName"]);
				macro_values[4] = ("" + card["Alias"]);
				macro_values[5] = ("" + card["Contact"]);
				// The full address macro joins street, city and post code on two lines;
				// TranslateComment later turns the CRLF into a space.
				macro_values[6] = ("" + card["Address"]) + "\r\n" + card["City"] + " " + card["PostCode"];
				macro_values[7] = ("" + card["City"]);
				macro_values[8] = ("" + card["Email"]);
				macro_values[9] = ("" + card["ContactAccounts"]);
				macro_values[10] = ("" + card["EmailAccounts"]);
				macro_values[11] = ("" + card["Phone"]);
				macro_values[12] = ("" + card["CellPhone"]);
				macro_values[13] = ("" + card["Fax"]);
			}
			else
			{
				// Without a card, fixed sample values are used so the text still expands.
				macro_values[0] = ("false");
				macro_values[1] = ("Homer Simpson");
				macro_values[2] = ("Homer");
				macro_values[3] = ("Simpson");
				macro_values[4] = ("dohboy");
				macro_values[5] = ("Marge");
				macro_values[6] = ("742 Evergreen Terrace\r\nSpringfield 0000");
				macro_values[7] = ("Springfield");
				macro_values[8] = ("chunkylover53@aol.com");
				macro_values[9] = ("Marge Simpson");
				macro_values[10] = ("marge@email.com");
				macro_values[11] = ("08 012 3456");
				macro_values[12] = ("0508 000 0000");
				macro_values[13] = ("08 012 3457");
			}

			if (sale != null)
			{
				// The Date column is cast directly, so it must hold a DateTime here.
				macro_values[14] = Time.ShortDateString((DateTime)sale["Date"]);
				macro_values[15] = Sale.StatusText.FromStatus(Ddb.GetIntValue(sale, "Status"));
				macro_values[16] = ("" + sale["Label"]);
				macro_values[17] = ("" + sale["Comments"]);

				// days

				DateTime sale_date = Ddb.GetDateTimeValue(sale, "Date");

				TimeSpan timespan;
				// The age of the sale is measured against the local clock.
				timespan = DateTime.Now - sale_date;

				// A date in the future gives an empty age text.
				if (timespan.TotalHours < 0)
				{
					macro_values[18] = "";
				}
				else if (timespan.TotalDays > 14)
				{
					// Ages over 14 days are split into weeks and days: 20.5 days gives 2 weeks
					// (20.5 / 7 = 2.93) and 20 % 7 = 6 days, so "2 weeks and 6 days".
					macro_values[18] = string.Format("{0:D}", (int)(timespan.TotalDays / 7)) + " weeks and " + string.Format("{0:D}", (int)timespan.TotalDays % 7) + " days";
				}
				else if (timespan.TotalHours > 36)
				{
					// From 36 hours up to exactly 14 days the age shows in whole days, so 14.0
					// days gives "14 days".
					macro_values[18] = string.Format("{0:D}", (int)(timespan.TotalDays)) + " days";
				}
				else
				{
					// Ages of 36 hours or less show in whole hours, for example 30.7 hours gives
					// "30 hours".
					macro_values[18] = string.Format("{0:D}", (int)(timespan.TotalHours)) + " hours";
				}

				// other

				macro_values[19] = Ddb.GetStrValue(sale, "Number"); // invoice number

				macro_values[20] = Ddb.GetStrValue(sale, "PurchaseOrderNumber");

				// The formatted invoice number is produced with the same call that
				// SaveQuotationAsPdf uses to name the PDF.
				macro_values[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);

				rows = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
				// A source ID with no matching row gives an empty label.
				macro_values[22] = (rows.Length > 0) ? ("" + rows[0]["Label"]) : "";

				macro_values[23] = Ddb.GetStrValue(sale, "TrackingNumber");

				rows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);

				ship_method = (rows.Length != 0) ? Ddb.GetStrValue(rows[0], "Label") : "";
				macro_values[24] = ship_method;

				decimal shipping;
				shipping = Ddb.GetDecimalValue(sale, "ShippingCost");

				macro_values[25] = Strings.Decimal2DollarString(shipping);

				subtotal = Ddb.GetDecimalValue(sale, "Subtotal");
				shipping = Ddb.GetDecimalValue(sale, "ShippingCost");
				// The discount is whatever Total leaves after shipping and subtotal: a subtotal of
				// $100, shipping of $10 and a Total of $95 give -$15.00.
				decimal discount = Ddb.GetDecimalValue(sale, "Total") - shipping - subtotal;
				macro_values[26] = Strings.Decimal2DollarString(discount);

				total = Ddb.GetDecimalValue(sale, "Total");
				macro_values[27] = Strings.Decimal2DollarString(total);

				// calculate gst

				tax_rate = (float)(options.general.tax_rate / 100.0);
				// GST is taken out of a tax-inclusive Total as Total * r / (1 + r). With a 15%
				// rate and a Total of $115.00, that is 115 * 0.15 / 1.15 = $15.00.
				decimal gst = Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
				macro_values[28] = Strings.Decimal2DollarString(gst);
			}
			else
			{
				macro_values[14] = ("DD/MM/YYYY");
				macro_values[15] = ("The Sale Status");
				macro_values[16] = ("The Sale Label");
				macro_values[17] = ("Customer Comment");
				macro_values[18] = ("X days");
				macro_values[19] = ("123");
				macro_values[20] = ("PO1234");
				macro_values[21] = ("00001");
				macro_values[22] = ("The Sale Source");
				macro_values[23] = ("AB015982349XY");
				macro_values[24] = ("Some Courier Company");
				macro_values[25] = ("$5.00");
				macro_values[26] = ("$0.00");
				macro_values[27] = ("$80.00");
				macro_values[28] = ("$10.00");
			}

			// Company details come from the database configuration, although the test is on
			// options; the user details need options for the current user ID.
			if (options != null)
			{
				macro_values[29] = data.Configuration.WebshopName;
				macro_values[30] = data.Configuration.CompanyBankAccount;
				macro_values[31] = data.Configuration.CompanyPhone;
				macro_values[32] = data.Configuration.CompanyAddress;

				rows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);

				if (rows.Length == 0)
				{
					// When the current user ID has no row, the user named "Admin" is used instead.
					rows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
				}

				// Only exactly one matching user row is used; none or several fall back to the
				// sample person.
				if (rows.Length == 1)
				{
					macro_values[33] = ("" + rows[0]["FirstName"]);
					macro_values[34] = ("" + rows[0]["LastName"]);
					macro_values[35] = ("" + rows[0]["Title"]);
					macro_values[36] = ("" + rows[0]["Phone"]);
				}
				else
				{
					macro_values[33] = ("Bob");
					macro_values[34] = ("Smith");
					macro_values[35] = ("Dr");
					macro_values[36] = ("555 789123");
				}
            }
            else
            {
                macro_values[29] = ("Webshop");
                macro_values[30] = ("123-4567889-00");
                macro_values[31] = ("555 9123589");
                macro_values[32] = ("9 Long Lane, Someplace, Somewhere");
                macro_values[33] = ("Bob");
                macro_values[34] = ("Smith");
                macro_values[35] = ("Dr");
                macro_values[36] = ("555 789123");
            }

			Macros.MacroData macro_data;

			macro_data = new Macros.MacroData();

			// Each macro name is registered with the value at the same index before translation.
			for (n = 0; n < macros.Length; n++)
				Macros.MacroData.add_macro(macros[n], macro_values[n]);

			// The registration and translation calls go through static MacroData members, so
			// macro_data itself takes no part in them.
			return (Macros.MacroData.translate(@in));
		}

		/// <summary>
		/// Expands the macros, then joins every CRLF with a space so multi-line values such as the
		/// address fit on one line.
		/// </summary>
		static internal string TranslateComment(string comment_format, DataRow sale, DataRow card, Database data, Options options)
		{
			string comment;

			comment = TranslateMacros(sale, card, data, options, comment_format);

			comment = comment.Replace("\r\n", " ");
			
			return (comment);
		}

		// External Functions //////////////////////////////////////////////////////////////

		static internal bool CheckInvoiceTemplate(ProgressDialog progress_dlg, Options options)
		{
			OpenFileDialog openFile = null;
			bool retval = true;

			// Check sales template file (invoice)

			if ((options.sales.invoice_template_filename.Length < 3) || (File.Exists(options.sales.invoice_template_filename) == false))
			{
				// The progress dialog is hidden so the file dialog is not covered, and shown again
				// at the end.
				if (progress_dlg != null)
					progress_dlg.Hide();

				openFile = new OpenFileDialog();

				openFile.Title = "Select Sale Invoice Template File";
				openFile.FileName = "*.doc";
				openFile.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";

				// The picker starts in the folder of the previous setting, when there is one.
				if (options.sales.invoice_template_filename.Length > 0)
					openFile.InitialDirectory = Path.GetDirectoryName(options.sales.invoice_template_filename);

				// On cancel the old path is kept, so the checks below fail again and report the
				// error.
				if (openFile.ShowDialog() == DialogResult.OK)
					options.sales.invoice_template_filename = openFile.FileName;

				if (options.sales.invoice_template_filename.Length < 3)
				{
					MessageBox.Show("No template file is selected!", "Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					retval = false;
				}
				else if (File.Exists(options.sales.invoice_template_filename) == false)
				{
					MessageBox.Show("The selected template file does not exist.\r\n'" + options.sales.invoice_template_filename + "'", "Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

					retval = false;
				}

				if (progress_dlg != null)
					progress_dlg.Show();
			}

			return (retval);
			
		}

		/// <summary>
		/// Works like CheckInvoiceTemplate, but reads and writes the commercial invoice template
		/// setting.
		/// </summary>
		static internal bool CheckCommercialInvoiceTemplate(ProgressDialog progress_dlg, Options options)
		{
			OpenFileDialog openFile = null;
			bool retval = true;

			// Check sales template file (commercial invoice)

			if ((options.sales.commercial_invoice_template_filename.Length < 3) || (File.Exists(options.sales.commercial_invoice_template_filename) == false))
			{
				if (progress_dlg != null)
					progress_dlg.Hide();

				openFile = new OpenFileDialog();

				openFile.Title = "Select Sale CommercialInvoice Template File";
				openFile.FileName = "*.doc";
				openFile.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";

				if (options.sales.commercial_invoice_template_filename.Length > 0)
                    openFile.InitialDirectory = Path.GetDirectoryName(options.sales.commercial_invoice_template_filename);

				if (openFile.ShowDialog() == DialogResult.OK)
					options.sales.commercial_invoice_template_filename = openFile.FileName;

				if (options.sales.commercial_invoice_template_filename.Length < 3)
				{
					MessageBox.Show("No template file is selected!", "Commercial Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					retval = false;
				}
				else if (File.Exists(options.sales.commercial_invoice_template_filename) == false)
				{
					MessageBox.Show("The selected template file does not exist.\r\n'" + options.sales.commercial_invoice_template_filename + "'", "Commercial Invoice Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

					retval = false;
				}

				if (progress_dlg != null)
					progress_dlg.Show();
			}

			return (retval);

		}

		/// <summary>
		/// Works like CheckInvoiceTemplate for the quotation template setting, except that on entry
		/// only an empty path counts as unset; the three-character minimum applies after the
		/// picker.
		/// </summary>
		static internal bool CheckQuotationTemplate(ProgressDialog progress_dlg, Options options)
		{
			OpenFileDialog openFile = null;
			bool retval = true;

			// Check sales template file (quotation)

			if ((options.sales.quotation_template_filename.Length == 0) || (File.Exists(options.sales.quotation_template_filename) == false))
			{
				if (progress_dlg != null)
					progress_dlg.Hide();

				openFile = new OpenFileDialog();

				openFile.Title = "Select Sale Quotation Template File";
				openFile.FileName = "*.doc";
				openFile.Filter = "Word Files (*.doc)|*.doc|All Files (*.*)|*.*";

				if (options.sales.quotation_template_filename.Length > 0)
					openFile.InitialDirectory = Path.GetDirectoryName(options.sales.quotation_template_filename);

				if (openFile.ShowDialog() == DialogResult.OK)
					options.sales.quotation_template_filename = openFile.FileName;

				if (options.sales.quotation_template_filename.Length < 3)
				{
					MessageBox.Show("No template file is selected!", "Quotation Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					retval = false;
				}
				else if (File.Exists(options.sales.quotation_template_filename) == false)
				{
					MessageBox.Show("The selected template file does not exist.\r\n'" + options.sales.quotation_template_filename + "'", "Quotation Template Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

					retval = false;
				}

				if (progress_dlg != null)
					progress_dlg.Show();
			}

			return (retval);

		}

		// Internal Functions //////////////////////////////////////////////////////////////

		// Load Sale into template

		internal static bool WriteWordDocument(ApplicationClass wApp, Document doc, ProgressDialog progress_dlg, Options options, Database data, Logging log, SqlDatabase.databaseDataSet.SalesRow sale, bool gstInclusive, Graphics g)
		{
			int i;

			Table table = null;

			// general sale data

			DataRow[] card = null;
			DataRow[] shipping_methods = null;
			float tax_rate;
			float gst_divisor;

			string invoice_number;
			string card_name;

			decimal shipping, gst, total;

			// individual parts

			DataRow[] parts = null;

			int subtotal_column;
			int n;

			float desc_rows;

			DataRow[] stock_part;

			string discount_str;

			DateTime sale_date;

			Exception ex = null;

			try
			{
				// Getting general sale data

				progress_dlg.set_major("Loading sale details...", 10);

				// get items

				card = data.databaseDataSet.Cards.Select("ID = " + sale["CardID"]);
				
				// Exactly one card must match the sale; otherwise the method reports an error and
				// stops before changing the document.
				if (card.Length != 1)
				{
					if (log != null)
						log.Error("#FUN.LDSI.010", "Card '" + sale["CardID"] + "' not found.");
                    MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
                    return (false);
				}

				progress_dlg.set_major("Loading sale details...", 15);

				shipping_methods = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);

				// Exactly one shipping method row is also needed, because its label fills the
				// shipping placeholder.
				if (shipping_methods.Length != 1)
				{
					if (log != null)
						log.Error("#FUN.LDSI.012", "Invalid shipping rows length (" + shipping_methods.Length + ")");
					MessageBox.Show("Error loading the sale data!", "Create Invoice Error");
					return (false);
				}

				progress_dlg.set_major("Loading sale details...", 20);

				// The tax option is a percentage, so 15 becomes 0.15.
				tax_rate = (float)(options.general.tax_rate / 100.0);

				invoice_number = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
				card_name = data.GetCardName(card[0]);

				// Cover sheet

				// Invoice number
				MSWord.FindAndReplace(wApp, "<Invoice Number>", invoice_number);

				// Invoice date
				sale_date = Ddb.GetDateTimeValue(sale, "Date");
				MSWord.FindAndReplace(wApp, "<Date>", sale_date.ToShortDateString());

				// Customer / address
				MSWord.FindAndReplace(wApp, "<Customer Address>", data.GetSaleCardAddress(sale, "" + (char)(11), true));
				MSWord.FindAndReplace(wApp, "<Customer Phone>", Ddb.GetStrValue(card[0], "Phone"));
				MSWord.FindAndReplace(wApp, "<Customer Cell>", Ddb.GetStrValue(card[0], "CellPhone"));
				MSWord.FindAndReplace(wApp, "<Customer Email>", Ddb.GetStrValue(card[0], "Email"));

				MSWord.FindAndReplace(wApp, "<Salesperson>", data.Functions.GetUsername(options.general.current_user_id));

				// Other data

				MSWord.FindAndReplace(wApp, "<Customer Order Number>", "" + sale["PurchaseOrderNumber"]);

				MSWord.FindAndReplace(wApp, "<Shipping Method>", Ddb.GetStrValue(shipping_methods[0], "Label"));
				// The payment method placeholder is always cleared.
				MSWord.FindAndReplace(wApp, "<Payment Method>", "");

				MSWord.FindAndReplace(wApp, "<Page Number>", "1");

				// find the parts table

				progress_dlg.set_major("Loading sale details...", 30);
				// Word collections are 1-based, hence n + 1; the first table with more than two
				// rows, at least five columns and a header cell starting with "QTY" is used.
				for (n = 0, table = null; n < doc.Tables.Count; n++)
				{
					if ((doc.Tables[n + 1].Rows.Count > 2) && (doc.Tables[n + 1].Columns.Count >= 5) && (doc.Tables[n + 1].Cell(1, 1).Range.Text.ToUpper().StartsWith("QTY")))
					{
						table = doc.Tables[n + 1];
						break;
					}
				}
				if (table == null)
				{
					if (log != null)
						log.Error("#FUN.LDSI.026", "The parts table could not be found from " + doc.Tables.Count + " tables in the template document.");
					MessageBox.Show("There was an error loading the template document! Please see the log for details.", "Invoice Template Error");
					// When no parts table is found, Word is quit here without saving, before
					// returning false.
					object obj = false;
					wApp.Quit(ref obj, ref MSWord.oNull, ref MSWord.oNull);
					return (false);
				}

				progress_dlg.set_major("Loading sale details...", 40);
				// Rows may grow taller than their set height, so wrapped descriptions are not cut
				// off.
				table.Rows.HeightRule = WdRowHeightRule.wdRowHeightAtLeast;

				// test if any part of the sale has a discount

				if (data.databaseDataSet.SaleParts.Select("(SaleID = " + sale["ID"] + ") AND (Discount > 0)").Length > 0)
					discount_str = "1";
				else
					discount_str = "";

				int discount_columns;

				// A six-column table has a discount column at position 5 and the line total at 6;
				// any other width puts the line total at 5.
				if (table.Columns.Count == 6)
					discount_columns = 1;
				else
					discount_columns = 0;

				parts = data.databaseDataSet.SaleParts.Select("SaleID = " + sale["ID"]);

				// Part i goes into table row i + 2, below the header row.
				for (i = 0; i < parts.Length; i++)
				{
					// Progress moves from 50 to just under 70 over the parts: with 4 parts, i = 3
					// gives 60 / 4 + 50 = 65.
					progress_dlg.set_major("Loading sale details...", ((i * 20) / parts.Length) + 50);

					stock_part = data.databaseDataSet.Stock.Select("ID = " + parts[i]["PartID"]);

					// A part whose stock ID does not match exactly one stock row is skipped,
					// leaving its table row blank.
					if (stock_part.Length == 1)
					{
						// quantity

						table.Cell(i + 2, 1).Range.Text = "" + Ddb.GetIntValue(parts[i], "Quantity");

						// part number

						table.Cell(i + 2, 2).Range.Text = Ddb.GetStrValue(stock_part[0], "PartNumber");

						// description

						table.Cell(i + 2, 3).Range.Text = Ddb.GetStrValue(parts[i], "Description");
						
						if (table.Cell(i + 2, 1).WordWrap == true)
						{
							g.PageUnit = GraphicsUnit.Point;
							// The description is measured in points with the cell's font, at the
							// cell's width, to find its height once wrapped.
							SizeF size = g.MeasureString(Ddb.GetStrValue(parts[i], "Description"), new System.Drawing.Font(table.Cell(i + 2, 3).Range.Font.Name, table.Cell(i + 2, 3).Range.Font.Size), (int)table.Cell(i + 2, 3).Width);

							// Both heights are truncated to whole points before dividing, so the
							// row count is a whole number: 42 points of text in a 14-point cell
							// gives 3.
							desc_rows = (int)size.Height / (int)table.Cell(i + 2, 3).Height;

							// When the description would reach the last two rows, 48 blank rows
							// are inserted before row i + 3 so later parts still have rows.
							if ((i + 2 + (int)desc_rows) > (table.Rows.Count - 2))
							{
								for (int k = 0; k < 48; k++)
								{
									object location = table.Rows[i + 3];
									table.Rows.Add(ref location);
								}
							}
							
							// For each extra row the description spans, one row below it is
							// deleted, while rows are left below it.
							while((desc_rows > 1) && (i < table.Rows.Count - 3))
							{
								if(i < table.Rows.Count - 3)
								{
									table.Rows[i + 3].Delete();
									desc_rows = desc_rows - 1;
								}
							}
						}
						

						// unit price
						decimal unit_price;

						// The stored price is taken as tax-inclusive.
						unit_price = Ddb.GetDecimalValue(parts[i], "Price");
						if (gstInclusive)
							gst_divisor = 1.0f;
						else
							gst_divisor = 1.0f + tax_rate;
						// When prices are shown exclusive of tax, the stored tax-inclusive price
						// is divided by (1 + rate). With a 15% rate, $11.50 becomes $10.00. When
						// gstInclusive is set, the divisor is 1 and the price is left unchanged.
						unit_price = unit_price / (decimal)gst_divisor;
						table.Cell(i + 2, 4).Range.Text = Strings.Decimal2DollarString(unit_price);
						
						// discount
						if (discount_columns == 1)
						{
							decimal default_discount = 0;
							decimal discount;

							discount = Ddb.GetDecimalValue(parts[i], "Discount", default_discount);

							// Once the flag is set, it is replaced with this part's discount to
							// one decimal place, for example 12.5 gives "12.5"; that text stays
							// non-empty, so every later part also shows its discount, including
							// "0.0".
							if (discount_str.Length > 0)
								discount_str = discount.ToString("F1");
							else
								discount_str = "";

							table.Cell(i + 2, 5).Range.Text = discount_str;
						}

						// total
						decimal part_subtotal;

						// The line subtotal comes from the shared data functions and goes through
						// the same tax divisor as the unit price.
						part_subtotal = data.Functions.GetSalePartSubtotal(parts[i]);

						if (gstInclusive)
							gst_divisor = 1.0f;
						else
							gst_divisor = 1.0f + tax_rate;
						part_subtotal = part_subtotal / (decimal)gst_divisor;

						if (discount_columns == 1)
							subtotal_column = 6;
						else
							subtotal_column = 5;

						table.Cell(i + 2, subtotal_column).Range.Text = Strings.Decimal2DollarString(part_subtotal);
					}
				}

            	// totals

				progress_dlg.set_major("Loading sale details...", 80);

				// subtotals / totals

				decimal sale_subtotal = Ddb.GetDecimalValue(sale, "Subtotal");

				if (gstInclusive)
					gst_divisor = 1.0f;
				else
					gst_divisor = 1.0f + tax_rate;

				// With tax-exclusive output, a stored subtotal of $115.00 at 15% shows as $100.00.
				sale_subtotal = sale_subtotal / (decimal)gst_divisor;

				Utilities.MSWord.FindAndReplace(wApp, "<Subtotal>", Strings.Decimal2DollarString(sale_subtotal));

				shipping = Ddb.GetDecimalValue(sale, "ShippingCost");
				// Shipping is shown on the same tax basis as the subtotal.
				shipping = shipping / (decimal)gst_divisor;
				MSWord.FindAndReplace(wApp, "<Shipping>", Strings.Decimal2DollarString(shipping));

				// GST is always taken out of the tax-inclusive Total, whichever way the line
				// prices are shown.
				gst = Ddb.GetDecimalValue(sale, "Total") * (decimal)tax_rate / (1 + (decimal)tax_rate);
				MSWord.FindAndReplace(wApp, "<GST>", Strings.Decimal2DollarString(gst));

				total = Ddb.GetDecimalValue(sale, "Total");
				// Total and balance are never divided, so they always show the stored
				// tax-inclusive amount.
				MSWord.FindAndReplace(wApp, "<Total>", Strings.Decimal2DollarString(total));

				decimal credit = Ddb.GetDecimalValue(sale, "FundsApplied");

				// Funds already applied are taken from the Total: $115.00 with $15.00 applied
				// leaves a balance of $100.00.
				decimal balance = Ddb.GetDecimalValue(sale, "Total") - credit;
				MSWord.FindAndReplace(wApp, "<Balance>", Strings.Decimal2DollarString(balance));

				Utilities.MSWord.FindAndReplace(wApp, "<Comments>", "" + sale["Comments"]);

				return (true);
			}
			catch (Exception exc)
			{
				// Any error from Word, the data set or measuring ends here; unlike the
				// missing-table case, Word is not quit here.
				ex = exc;

				if (log != null)
					log.Error("#FUN.LDSI.100", "Error loading the template document - " + ex.ToString());
				// The message shows the full exception text as well as logging it.
				MessageBox.Show("Error loading the template document!\r\nError: " + ex.ToString(), "Invoice Error");
			}

			return (false);
		}

		///////////////////////////////////////////////////////////////////////
	}
}
