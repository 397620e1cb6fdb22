//-----------------------------------------------------------------------------------------------
// Module 1 Code
// -------------
// This module will be used to code module level made code, which can be called by the various
//  forms. Use this module to place any code that might not be important enough to go within a 
//  form, or which can be used by several different forms.
//  Also included in this module is the starting entry point for the application.
// Subs included in this module:
//   - main          -  Starting entry point for the application.
//-----------------------------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AuctionManager {
  partial class Module1 {

    /// <summary>
    /// Saves the quotation template to a temporary PDF file.
    /// </summary>
    internal static string PrintQuotationTemplate(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g) {
      AuctionManager.ProgressDialog pd = null;
      string result;
      Microsoft.Office.Interop.Word.ApplicationClass pWordApp = null;
      Microsoft.Office.Interop.Word.Document pWordDoc = null;
      Exception ex;
      string invoiceNumber = null;
      string cardName;
      string filename = null;

      cardName = null;
      filename = null;
      ex = null;

      // Loading message
      pd = new AuctionManager.ProgressDialog();
      // The dialog is shown before the try block, so it exists on every path that reaches the
      // finally block, where it is closed; the early returns inside the try block still pass
      // through that finally block.
      pd.set_minor("", -1);
      pd.set_major("Checking template...", 0);
      pd.Show();

      try {
        // Check if the template exists
        if (!(CheckQuotationTemplate(pd, options))) {
          // Word has not been started yet on this path, so pWordApp is still null and the finally
          // block only closes the progress dialog.
          return null;
        }
        // Load the template
        pd.set_major("Loading template...", 5);
        // A new Word instance is started on each call and is owned by this method. It is ended
        // either by the Quit call near the end of the try block or by the finally block if
        // anything before that Quit returns early or throws.
        pWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        // The template path comes from the sales options. The opened document is only filled and
        // exported, and Word is later quit with SaveChanges set to false, so pending edits to the
        // template are discarded.
        pWordDoc = Utilities.MSWord.OpenWordDocument(pWordApp, options.sales.quotation_template_filename);

        // global:: is needed because, inside namespace AuctionManager, a bare Module1 resolves to
        // this partial class, while the fill routine is called on the Module1 class of the global
        // namespace. When the fill reports false, null is returned and the finally block quits
        // Word.
        if (!(global::Module1.LoadDocumentSaleInfoQuote(pWordApp, pWordDoc, pd, options, data, log, sale, g))) {
          return null;
        }
        // Save the file
        pd.set_major("Saving temporary file...", 100);
        // The invoice number depends on the configured number format, the sale and the current
        // user id, and the card name is looked up from the sale's CardID. Both become part of the
        // PDF file name, so repeated calls for the same sale with the same inputs target the same
        // path.
        invoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
        cardName = data.GetCardName(sale.CardID);
        // Example: with user_path C:\AM, invoice number Q/12|5 and card name Smith, this gives
        // C:\AM\temp\Q/12|5 - Smith.pdf. After the two replacements below, it becomes
        // C:\AM\temp\Q-12 5 - Smith.pdf.
        filename = options.files.user_path+"\\temp"+"\\"+invoiceNumber+" - "+cardName+".pdf";
        // Only '/' and '|' are rewritten, and they are rewritten anywhere in the path, including
        // the user folder part. Every other character, including a backslash inside the card name,
        // is left as it is for the check below.
        filename = filename.Replace('/', '-').Replace('|', ' ');
        // On this early return, and on the save failure below, Word has been started; the finally
        // block quits it and closes the progress dialog.
        if (Utilities.Files.FilePathHasInvalidChars(filename) == true) {
          if (log != null) { log.Error("#FUN.SVSQ.19", "File path contains invalid characters '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
          return null;
        }
        // SaveAsPDF reports failure by returning false rather than by throwing, so this branch
        // logs its own code (020), separate from the catch-all code (100), and returns null.
        if (Utilities.MSWord.SaveAsPDF(pWordDoc, filename) == false) {
          if (log != null) { log.Error("#FUN.SVSQ.020", "Error saving the file '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
          return null;
        }

        // Close the Word active window
        object objfalse = false;
        // False as the first argument quits without saving changes. The two shared missing-value
        // objects fill the remaining optional slots, which Word requires to be passed by ref.
        pWordApp.Quit(ref objfalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
        // Clearing the reference tells the finally block that Word was already closed here, so
        // Utilities.MSWord.Quit is called only for an instance this normal path did not reach.
        pWordApp = null;

        result = filename; // Return the name of the temp file
      } catch (Exception tmpe) {
        // Any exception from the interop calls, the database lookups or the template routines ends
        // here. The full exception text goes to the log, while the user is only pointed to the
        // log.
        ex = tmpe;
        if (log != null) { log.Error("#FUN.SVSQ.100", "Error saving the template document - " + ex.ToString()); }
        System.Windows.Forms.MessageBox.Show("Error saving the template document! Please see the log for details.", "Quotation Error");
        result = null;
      } finally {
        // The finally block runs on every exit from the try block, including each early return. A
        // non-null pWordApp means Word was started but not yet quit above.
        if (pWordApp != null) Utilities.MSWord.Quit(pWordApp);
        // The dialog is closed last, after Word has been dealt with, so the dialog stays on screen
        // while Word shuts down.
        pd.Close();
      }
      return result;
    }


    /// <summary>
    /// Saves the invoice template to a temporary PDF file.
    /// </summary>
    internal static string PrintInvoiceTemplate(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g) {
      // The flow matches PrintQuotationTemplate: check the template, open Word, fill, name and
      // check the path, export the PDF, quit. It differs in the invoice template check and path,
      // in using WriteWordDocument as the fill step, and in using the SVSI log codes.
      AuctionManager.ProgressDialog pd = null;
      string result;
      Microsoft.Office.Interop.Word.ApplicationClass pWordApp = null;
      Microsoft.Office.Interop.Word.Document pWordDoc = null;
      Exception ex;
      string invoiceNumber = null;
      string cardName;
      string filename = null;

      cardName = null;
      filename = null;
      ex = null;

      // Loading message
      pd = new AuctionManager.ProgressDialog();
      pd.set_minor("", -1);
      pd.set_major("Checking template...", 0);
      pd.Show();

      try {
        // Check if the template exists
        if (!(CheckInvoiceTemplate(pd, options))) {
          return null;
        }
        // Load the template
        pd.set_major("Loading template...", 5);
        pWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        pWordDoc = Utilities.MSWord.OpenWordDocument(pWordApp, options.sales.invoice_template_filename);

        // WriteWordDocument also serves the commercial invoice methods. The invoice paths pass
        // true for its flag and the commercial paths pass false, with the same template-filling
        // call otherwise.
        if (!(WriteWordDocument(pWordApp, pWordDoc, pd, options, data, log, sale, true, g))) {
          return null;
        }
        // Save the file
        pd.set_major("Saving temporary file...", 100);
        // The file name uses the same formula as the quotation and commercial invoice methods.
        // This means the invoice, quotation and commercial invoice PDFs of one sale all resolve to
        // the same temp path whenever the invoice number and card name come out the same.
        invoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
        cardName = data.GetCardName(sale.CardID);
        filename = options.files.user_path + "\\temp" + "\\" + invoiceNumber + " - " + cardName + ".pdf";
        filename = filename.Replace('/', '-').Replace('|', ' ');
        // Codes with the SVSI prefix let log entries from this method be told apart from the
        // quotation (SVSQ) and commercial invoice (SVCI) paths that share this flow.
        if (Utilities.Files.FilePathHasInvalidChars(filename) == true) {
          if (log != null) { log.Error("#FUN.SVSI.019", "File path contains invalid characters '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
          return null;
        }
        if (Utilities.MSWord.SaveAsPDF(pWordDoc, filename) == false) {
          if (log != null) { log.Error("#FUN.SVSI.020", "Error saving the file '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
          return null;
        }

        // Close the Word active window
        object objfalse = false;
        pWordApp.Quit(ref objfalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
        pWordApp = null;

        result = filename; // Return the name of the temp file
      } catch (Exception tmpe) {
        ex = tmpe;
        if (log != null) { log.Error("#FUN.SVSI.100", "Error saving the template document - " + ex.ToString()); }
        // Unlike the quotation method, this message box shows the whole exception text, stack
        // trace included, to the user as well as writing it to the log.
        System.Windows.Forms.MessageBox.Show("Error saving the template document!\r\nError: " + ex.ToString(), "Invoice Error");
        result = null;
      } finally {
        // The same cleanup rule applies: Word is quit here only if it was started and the normal
        // Quit above was not reached.
        if (pWordApp != null) Utilities.MSWord.Quit(pWordApp);
        pd.Close();
      }
      return result;
    }


    /// <summary>
    /// Saves the commercial invoice template to a temporary PDF file.
    /// </summary>
    internal static string PrintCommercialInvoiceTemplate(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g) {
      // The flow differs from PrintInvoiceTemplate only in the commercial template check and path,
      // the false flag passed to WriteWordDocument, and the SVCI log codes. The return value is
      // again the temp PDF path, or null on any failure.
      AuctionManager.ProgressDialog pd = null;
      string result;
      Microsoft.Office.Interop.Word.ApplicationClass pWordApp = null;
      Microsoft.Office.Interop.Word.Document pWordDoc = null;
      Exception ex;
      string invoiceNumber = null;
      string cardName;
      string filename = null;

      cardName = null;
      filename = null;
      ex = null;

      // Loading message
      pd = new AuctionManager.ProgressDialog();
      pd.set_minor("", -1);
      pd.set_major("Checking template...", 0);
      pd.Show();

      try {
        // Check if the template exists
        if (!(CheckCommercialInvoiceTemplate(pd, options))) {
          return null;
        }
        // Load the template
        pd.set_major("Loading template...", 5);
        pWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        pWordDoc = Utilities.MSWord.OpenWordDocument(pWordApp, options.sales.commercial_invoice_template_filename);

        // The flag is false here, where the plain invoice methods pass true. Both choices share
        // one fill routine and one template-opening step.
        if (!(WriteWordDocument(pWordApp, pWordDoc, pd, options, data, log, sale, false, g))) {
          return null;
        }
        // Save the file
        pd.set_major("Saving temporary file...", 100);
        invoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
        cardName = data.GetCardName(sale.CardID);
        // The name is built exactly as for the plain invoice, from the sale's invoice number and
        // card name, so the commercial invoice PDF of a sale lands on the same temp path as its
        // invoice PDF.
        filename = options.files.user_path + "\\temp" + "\\" + invoiceNumber + " - " + cardName + ".pdf";
        filename = filename.Replace('/', '-').Replace('|', ' ');
        if (Utilities.Files.FilePathHasInvalidChars(filename) == true) {
          if (log != null) { log.Error("#FUN.SVCI.019", "File path contains invalid characters '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
          return null;
        }
        if (Utilities.MSWord.SaveAsPDF(pWordDoc, filename) == false) {
          if (log != null) { log.Error("#FUN.SVCI.020", "Error saving the file '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
          return null;
        }

        // Close the Word active window
        object objfalse = false;
        pWordApp.Quit(ref objfalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
        pWordApp = null;

        result = filename; // Return the name of the temp file
      } catch (Exception tmpe) {
        ex = tmpe;
        if (log != null) { log.Error("#FUN.SVCI.100", "Error saving the template document - " + ex.ToString()); }
        System.Windows.Forms.MessageBox.Show("Error saving the template document!\r\nError: " + ex.ToString(), "Invoice Error");
        result = null;
      } finally {
        // A non-null pWordApp here means a return or exception happened between starting Word and
        // the normal Quit, so Word is ended through the utility routine instead.
        if (pWordApp != null) Utilities.MSWord.Quit(pWordApp);
        pd.Close();
      }
      return result;
    }


    /// <summary>
    /// Prints the invoice template data.
    /// </summary>
    internal static bool PrintInvoiceTemplate2(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g) {
      // Fills the invoice template and writes the temp PDF, as PrintInvoiceTemplate does, then
      // shows Word with its print dialog and prints if the user confirms. The method returns true
      // when the whole sequence completes, and false on any early exit or caught exception.
      AuctionManager.ProgressDialog pd = null;
      string filename;
      bool result;
      Microsoft.Office.Interop.Word.ApplicationClass pWordApp = null;
      Microsoft.Office.Interop.Word.Document pWordDoc;
      Exception ex;
      string invoiceNumber = null;
      string cardName;

      cardName = null;
      filename = null;
      ex = null;

      // Loading message
      pd = new AuctionManager.ProgressDialog();
      pd.set_minor("", -1);
      pd.set_major("Checking template...", 0);
      pd.Show();

      try {
        // Check if the template exists
        if (!(CheckInvoiceTemplate(pd, options))) {
          // Word has not been started yet, so only the progress dialog needs closing, which the
          // finally block does.
          return false;
        }

        pd.set_major("Loading template...", 5);
        pWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        pWordDoc = Utilities.MSWord.OpenWordDocument(pWordApp, options.sales.invoice_template_filename);

        // Write and print the Word document
        if (!(WriteWordDocument(pWordApp, pWordDoc, pd, options, data, log, sale, true, g))) {
          return false;
        }
        // Save the file
        pd.set_major("Saving temporary file...", 90);
        // The file name is built the same way as in the save-only methods, so this printed invoice
        // also leaves its PDF on the shared temp path for the sale.
        invoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
        cardName = data.GetCardName(sale.CardID);
        filename = options.files.user_path + "\\temp" + "\\" + invoiceNumber + " - " + cardName + ".pdf";
        filename = filename.Replace('/', '-').Replace('|', ' ');
        if (Utilities.Files.FilePathHasInvalidChars(filename) == true) {
          if (log != null) { log.Error("#FUN.PRSI.019", "File path contains invalid characters '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
          return false;
        }
        if (Utilities.MSWord.SaveAsPDF(pWordDoc, filename) == false) {
          if (log != null) { log.Error("#FUN.PRSI.020", "Error saving the file '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
          return false;
        }

        // Show Word to the dialog
        object objfalse = false;
        // SaveAs, Display and PrintOut take their optional arguments by ref, so each argument
        // needs an object variable. This one local missing-value object fills every unused slot.
        object oNull = Utilities.MSWord.oNull;
        // False makes PrintOut finish printing before it returns, so the Quit call below does not
        // end Word while the document is still being sent to the printer.
        object background = false;
        object objfilename = filename;
        // This is passed as the FileFormat argument so that SaveAs writes PDF. The fifth argument,
        // objfalse, is AddToRecentFiles, so the temp file is not added to Word's recent list.
        object pdfformat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
        // The document is saved again under the PDF file name in PDF format;
        // this happens after SaveAsPDF has already written that file, so the order of the two
        // saves decides what is left on disk.
        pWordDoc.SaveAs(ref objfilename, ref pdfformat, ref oNull, ref oNull, ref objfalse, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);

        // The progress dialog is only hidden here so it does not sit over Word. The finally block
        // still closes it after Word quits.
        pd.Hide(); // Hide any progress
        // Word has been hidden until now. It is made visible only at this point, so the user sees
        // the document when the print dialog opens.
        pWordApp.Visible = true;
        // Display shows Word's built-in File Print dialog without carrying out its action, and it
        // returns which button closed the dialog. Only -1, the OK button, leads to printing;
        // cancel or close return other values and skip PrintOut.
        int wdResult = pWordApp.Dialogs[Microsoft.Office.Interop.Word.WdWordDialog.wdDialogFilePrint].Display(ref oNull);
        if (wdResult == -1) {
          // Because Display does not print by itself, printing is started here explicitly, with
          // every optional argument left at the missing value.
          pWordDoc.PrintOut(ref background, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);
        }

        // Close the Word active window
        pWordApp.Quit(ref objfalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
        // Clearing the reference keeps the finally block from quitting this Word instance a second
        // time.
        pWordApp = null;

        // The result is true even when the user cancelled the print dialog. It reports that the
        // PDF was written and Word closed normally, not that anything was printed.
        result = true;
      } catch (Exception tmpe) {
        ex = tmpe;
        // The PRSI log codes mark the print path of the invoice, separate from the SVSI codes of
        // the save-only invoice method.
        if (log != null) { log.Error("#FUN.PRSI.100", "Error printing the template document - " + ex.ToString()); }
        System.Windows.Forms.MessageBox.Show("Error saving the template document! Please see the log for details.", "Invoice Error");
        result = false;
      } finally {
        if (pWordApp != null) Utilities.MSWord.Quit(pWordApp);
        pd.Close();
      }
      return result;
    }


    /// <summary>
    /// Prints the invoice template data.
    /// </summary>
    internal static bool PrintCommercialInvoiceTemplate2(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g) {
      // The sequence is the same as PrintInvoiceTemplate2, but with the commercial template check
      // and path, false as the WriteWordDocument flag, and the PRCI log codes. It returns true
      // when the print sequence completes, and false otherwise.
      AuctionManager.ProgressDialog pd = null;
      string filename;
      bool result;
      Microsoft.Office.Interop.Word.ApplicationClass pWordApp = null;
      Microsoft.Office.Interop.Word.Document pWordDoc;
      Exception ex;
      string invoiceNumber = null;
      string cardName;

      cardName = null;
      filename = null;
      ex = null;

      // Loading message
      pd = new AuctionManager.ProgressDialog();
      pd.set_minor("", -1);
      pd.set_major("Checking template...", 0);
      pd.Show();

      try {
        // Check if the template exists
        if (!(CheckCommercialInvoiceTemplate(pd, options))) {
          return false;
        }

        pd.set_major("Loading template...", 5);
        pWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        pWordDoc = Utilities.MSWord.OpenWordDocument(pWordApp, options.sales.commercial_invoice_template_filename);

        // Write and print the Word document
        if (!(WriteWordDocument(pWordApp, pWordDoc, pd, options, data, log, sale, false, g))) {
          // A false return from the fill step ends the method here. The finally block then quits
          // Word without saving and closes the progress dialog.
          return false;
        }
        // Save the file
        pd.set_major("Saving temporary file...", 90);
        invoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
        cardName = data.GetCardName(sale.CardID);
        filename = options.files.user_path + "\\temp" + "\\" + invoiceNumber + " - " + cardName + ".pdf";
        filename = filename.Replace('/', '-').Replace('|', ' ');
        if (Utilities.Files.FilePathHasInvalidChars(filename) == true) {
          if (log != null) { log.Error("#FUN.PRCI.019", "File path contains invalid characters '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
          return false;
        }
        if (Utilities.MSWord.SaveAsPDF(pWordDoc, filename) == false) {
          if (log != null) { log.Error("#FUN.PRCI.020", "Error saving the file '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
          return false;
        }

        // Show Word to the dialog
        object objfalse = false;
        object oNull = Utilities.MSWord.oNull;
        object background = false;
        object objfilename = filename;
        object pdfformat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
        // The document is written again under the same PDF name after SaveAsPDF, using PDF format
        // and keeping the file off Word's recent list.
        pWordDoc.SaveAs(ref objfilename, ref pdfformat, ref oNull, ref oNull, ref objfalse, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);

        pd.Hide(); // Hide any progress
        pWordApp.Visible = true;
        // The dialog result decides whether PrintOut runs: only -1 (OK) prints, and any other
        // value continues straight to Quit.
        int wdResult = pWordApp.Dialogs[Microsoft.Office.Interop.Word.WdWordDialog.wdDialogFilePrint].Display(ref oNull);
        if (wdResult == -1) {
          pWordDoc.PrintOut(ref background, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);
        }

        // Close the Word active window
        pWordApp.Quit(ref objfalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
        pWordApp = null;

        // As in the invoice print method, true means the sequence finished, whether or not the
        // user chose to print.
        result = true;
      } catch (Exception tmpe) {
        ex = tmpe;
        if (log != null) { log.Error("#FUN.PRCI.100", "Error printing the template document - " + ex.ToString()); }
        System.Windows.Forms.MessageBox.Show("Error saving the template document! Please see the log for details.", "Invoice Error");
        result = false;
      } finally {
        if (pWordApp != null) Utilities.MSWord.Quit(pWordApp);
        pd.Close();
      }
      return result;
    }


    /// <summary>
    /// Prints the packing list template data.
    /// </summary>
    internal static bool PrintPackingListTemplate2(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g) {
      // The sequence is the same as the other print methods, with the packing list template check
      // and path, FillPackingSlipTemplate from the global Module1 class as the fill step, and the
      // PRSP log codes.
      AuctionManager.ProgressDialog pd = null;
      string filename;
      bool result;
      Microsoft.Office.Interop.Word.ApplicationClass pWordApp = null;
      Microsoft.Office.Interop.Word.Document pWordDoc;
      Exception ex;
      string invoiceNumber = null;
      string cardName;

      cardName = null;
      filename = null;
      ex = null;

      // Loading message
      pd = new AuctionManager.ProgressDialog();
      pd.set_minor("", -1);
      pd.set_major("Checking template...", 0);
      pd.Show();

      try {
        // Check if the template exists
        if (!(global::Module1.CheckPackingListTemplate(pd, options))) {
          return false;
        }

        pd.set_major("Loading template...", 5);
        pWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        pWordDoc = Utilities.MSWord.OpenWordDocument(pWordApp, options.sales.packing_list_template_filename);

        // Write and print the Word document
        if (!(global::Module1.FillPackingSlipTemplate(pWordApp, pWordDoc, pd, options, data, log, sale, g))) {
          return false;
        }
        // Save the file
        pd.set_major("Saving temporary file...", 90);
        invoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
        cardName = data.GetCardName(sale.CardID);
        // The packing list PDF is named from the sale's invoice number and card name, like the
        // invoice PDFs, so for one sale it shares their temp path.
        filename = options.files.user_path + "\\temp" + "\\" + invoiceNumber + " - " + cardName + ".pdf";
        filename = filename.Replace('/', '-').Replace('|', ' ');
        if (Utilities.Files.FilePathHasInvalidChars(filename) == true) {
          if (log != null) { log.Error("#FUN.PRSP.019", "File path contains invalid characters '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
          return false;
        }
        if (Utilities.MSWord.SaveAsPDF(pWordDoc, filename) == false) {
          if (log != null) { log.Error("#FUN.PRSP.020", "Error saving the file '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
          return false;
        }

        // Show Word to the dialog
        object objfalse = false;
        object oNull = Utilities.MSWord.oNull;
        object background = false;
        object objfilename = filename;
        object pdfformat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
        pWordDoc.SaveAs(ref objfilename, ref pdfformat, ref oNull, ref oNull, ref objfalse, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);

        pd.Hide(); // Hide any progress
        pWordApp.Visible = true;
        // Printing happens only if the dialog returns -1. On any other result the document is
        // closed unprinted, and the method still returns true.
        int wdResult = pWordApp.Dialogs[Microsoft.Office.Interop.Word.WdWordDialog.wdDialogFilePrint].Display(ref oNull);
        if (wdResult == -1) {
          pWordDoc.PrintOut(ref background, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);
        }

        // Close the Word active window
        pWordApp.Quit(ref objfalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
        pWordApp = null;

        result = true;
      } catch (Exception tmpe) {
        ex = tmpe;
        if (log != null) { log.Error("#FUN.PRSP.100", "Error printing the template document - " + ex.ToString()); }
        System.Windows.Forms.MessageBox.Show("Error saving the template document! Please see the log for details.", "Packing List Error");
        result = false;
      } finally {
        if (pWordApp != null) Utilities.MSWord.Quit(pWordApp);
        pd.Close();
      }
      return result;
    }


    /// <summary>
    /// Prints the Quotation template data.
    /// </summary>
    internal static bool PrintQuotationTemplate2(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g) {
      // This is the print counterpart of PrintQuotationTemplate: it fills through
      // LoadDocumentSaleInfoQuote, writes the PDF, then offers the print dialog. It returns true
      // or false instead of a file path and uses the PRSQ log codes.
      AuctionManager.ProgressDialog pd = null;
      string filename;
      bool result;
      Microsoft.Office.Interop.Word.ApplicationClass pWordApp = null;
      Microsoft.Office.Interop.Word.Document pWordDoc;
      Exception ex;
      string invoiceNumber = null;
      string cardName;

      cardName = null;
      filename = null;
      ex = null;

      // Loading message
      pd = new AuctionManager.ProgressDialog();
      pd.set_minor("", -1);
      pd.set_major("Checking template...", 0);
      pd.Show();

      try {
        // Check if the template exists
        if (!(CheckQuotationTemplate(pd, options))) {
          return false;
        }

        pd.set_major("Loading template...", 5);
        pWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        pWordDoc = Utilities.MSWord.OpenWordDocument(pWordApp, options.sales.quotation_template_filename);

        // Write and print the Word document
        if (!(global::Module1.LoadDocumentSaleInfoQuote(pWordApp, pWordDoc, pd, options, data, log, sale, g))) {
          return false;
        }
        // Save the file
        pd.set_major("Saving temporary file...", 90);
        invoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
        cardName = data.GetCardName(sale.CardID);
        filename = options.files.user_path + "\\temp" + "\\" + invoiceNumber + " - " + cardName + ".pdf";
        filename = filename.Replace('/', '-').Replace('|', ' ');
        if (Utilities.Files.FilePathHasInvalidChars(filename) == true) {
          if (log != null) { log.Error("#FUN.PRSQ.019", "File path contains invalid characters '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
          return false;
        }
        if (Utilities.MSWord.SaveAsPDF(pWordDoc, filename) == false) {
          if (log != null) { log.Error("#FUN.PRSQ.020", "Error saving the file '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
          return false;
        }

        // Show Word to the dialog
        object objfalse = false;
        object oNull = Utilities.MSWord.oNull;
        object background = false;
        object objfilename = filename;
        object pdfformat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
        pWordDoc.SaveAs(ref objfilename, ref pdfformat, ref oNull, ref oNull, ref objfalse, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);

        pd.Hide(); // Hide any progress
        pWordApp.Visible = true;
        int wdResult = pWordApp.Dialogs[Microsoft.Office.Interop.Word.WdWordDialog.wdDialogFilePrint].Display(ref oNull);
        if (wdResult == -1) {
          pWordDoc.PrintOut(ref background, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);
        }

        // Close the Word active window
        pWordApp.Quit(ref objfalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
        pWordApp = null;

        result = true;
      } catch (Exception tmpe) {
        ex = tmpe;
        if (log != null) { log.Error("#FUN.PRSQ.100", "Error printing the template document - " + ex.ToString()); }
        // Unlike most print methods, this message box shows the full exception text to the user as
        // well as logging it.
        System.Windows.Forms.MessageBox.Show("Error printing the template document!\r\nError: " + ex.ToString(), "Print Quotation Error");
        result = false;
      } finally {
        if (pWordApp != null) Utilities.MSWord.Quit(pWordApp);
        pd.Close();
      }
      return result;
    }


    /// <summary>
    /// Prints the Service Order template data.
    /// </summary>
    internal static bool PrintServiceOrderTemplate(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, System.Drawing.Graphics g) {
      // Service orders follow the same print sequence, but only after the sale row is checked for
      // the IsServiceOrder flag. FillServiceOrderTemplate fills the template, and the PRSO log
      // codes are used.
      AuctionManager.ProgressDialog pd = null;
      string filename;
      bool result;
      Microsoft.Office.Interop.Word.ApplicationClass pWordApp = null;
      Microsoft.Office.Interop.Word.Document pWordDoc;
      Exception ex;
      string invoiceNumber = null;
      string cardName;

      cardName = null;
      filename = null;
      ex = null;

      // The check runs before the progress dialog or Word exists, so the return just below needs
      // no cleanup. GetBoolValue reads the IsServiceOrder column of the sale row.
      if (!(Utilities.Ddb.GetBoolValue(sale, "IsServiceOrder"))) {
        MessageBox.Show("The data does not match that of a service order!", "Data Error");
        return false;
      }

      // Loading message
      pd = new AuctionManager.ProgressDialog();
      pd.set_minor("", -1);
      pd.set_major("Checking template...", 0);
      pd.Show();

      try {
        // Check if the template exists
        if (!(global::Module1.CheckServiceOrderTemplate(pd, options))) {
          return false;
        }

        pd.set_major("Loading template...", 5);
        pWordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
        // The service order template path comes from the sales options, like the other templates.
        // Word is started only after the template check has passed.
        pWordDoc = Utilities.MSWord.OpenWordDocument(pWordApp, options.sales.service_order_template_filename);

        // Write and print the Word document
        if (!(global::Module1.FillServiceOrderTemplate(pWordApp, pWordDoc, pd, options, data, log, sale, g))) {
          return false;
        }
        // Save the file
        pd.set_major("Saving temporary file...", 90);
        invoiceNumber = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
        cardName = data.GetCardName(sale.CardID);
        // The PDF name again comes from the invoice number and card name, so a service order's
        // temp file follows the same naming as the other documents of the sale.
        filename = options.files.user_path + "\\temp" + "\\" + invoiceNumber + " - " + cardName + ".pdf";
        filename = filename.Replace('/', '-').Replace('|', ' ');
        if (Utilities.Files.FilePathHasInvalidChars(filename) == true) {
          if (log != null) { log.Error("#FUN.PRSO.019", "File path contains invalid characters '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("The file path contains invalid characters. Please remove invalid file system characters from the customer name and contact fields.", "File Error");
          return false;
        }
        if (Utilities.MSWord.SaveAsPDF(pWordDoc, filename) == false) {
          if (log != null) { log.Error("#FUN.PRSO.020", "Error saving the file '" + filename + "'."); }
          System.Windows.Forms.MessageBox.Show("Error saving the file! Please make sure the file is not locked, and that you have Microsoft Word 2007 or later installed.\nNote: You may also require the SaveAsPDFandXPS add-in.", "File Error");
          return false;
        }

        // Show Word to the dialog
        object objfalse = false;
        object oNull = Utilities.MSWord.oNull;
        object background = false;
        object objfilename = filename;
        object pdfformat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
        pWordDoc.SaveAs(ref objfilename, ref pdfformat, ref oNull, ref oNull, ref objfalse, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);

        pd.Hide(); // Hide any progress
        pWordApp.Visible = true;
        // Only the OK result (-1) leads to PrintOut. Cancelling still lets the method close Word
        // and report true.
        int wdResult = pWordApp.Dialogs[Microsoft.Office.Interop.Word.WdWordDialog.wdDialogFilePrint].Display(ref oNull);
        if (wdResult == -1) {
          pWordDoc.PrintOut(ref background, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);
        }

        // Close the Word active window
        pWordApp.Quit(ref objfalse, ref Utilities.MSWord.oNull, ref Utilities.MSWord.oNull);
        pWordApp = null;

        result = true;
      } catch (Exception tmpe) {
        ex = tmpe;
        if (log != null) { log.Error("#FUN.PRSO.100", "Error printing the template document - " + ex.ToString()); }
        System.Windows.Forms.MessageBox.Show("Error saving the template document! Please see the log for details.", "Packing List Error");
        result = false;
      } finally {
        if (pWordApp != null) Utilities.MSWord.Quit(pWordApp);
        pd.Close();
      }
      return result;
    }


    /// <summary>
    /// Gets the new status of the sale, based on the intended order status.
    /// </summary>
    internal static int NewSaleStatus(SqlDatabase.Database data, System.Data.DataRow order) {
      // Maps a webshop order to a sale status. It looks up the order's Status value as an ID in
      // the WebshopOrderStatus table and returns that row's SaleStatusID; -1 means no matching row
      // or a failure during the lookup.
      System.Data.DataRow[] WebshopOrderRow = null;

      // Locking the shared dataset object makes this lookup wait for, and exclude, other code that
      // locks the same object, because DataSet tables are not safe to read while another thread
      // writes them.
      System.Threading.Monitor.Enter(data.databaseDataSet);
      try {
        // The filter is built by concatenation: a Status of 3 gives "ID = 3". A DBNull status
        // turns into an empty string, giving "ID = ", which Select rejects; the exception is
        // swallowed and -1 is returned.
        WebshopOrderRow = data.databaseDataSet.WebshopOrderStatus.Select("ID = " + order["Status"]);
        if (WebshopOrderRow.Length > 0) {
          // If several rows share the ID, the first one Select returns is used. Returning from
          // inside the try block still runs the finally block, so the lock is always released.
          return Utilities.Ddb.GetIntValue(WebshopOrderRow[0], "SaleStatusID"); // Return the new sale status
        }
      } catch { }
      finally { System.Threading.Monitor.Exit(data.databaseDataSet); }

      // -1 is reached both when no row matches and when the lookup threw, so callers cannot tell
      // these two cases apart.
      return -1; // Else, return -1
    }


    /// <summary>
    /// Starting entry point for the application.
    /// </summary>
    [STAThread]
    internal static int Main(string[] args) {
      // The STAThread attribute above puts the main thread in a single-threaded apartment, which
      // Windows Forms and the Word COM objects used in this class need.
      SingleInstance instance = null;
      int result = 0;
      // The timeout given to IsRunning is 1 for a normal start.
      int timeout = 1;

      // Both calls must happen before the first window is created;
      // SetCompatibleTextRenderingDefault throws if a window already exists.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      // Only when the first argument is exactly "restart" is the timeout raised to 15000. Other
      // arguments leave it at 1, and all arguments are passed on unchanged to Form1.
      if (args.Length > 0 && args[0] == "restart") {
        timeout = 15000;
      }

      // Only allow a single instance of the application
      instance = new SingleInstance("{AuctionManagerApp}");
      // When another instance is found, the main form is never created and the program exits after
      // the message.
      if (instance.IsRunning(timeout)) {
        MessageBox.Show("An instance of Auction Manager is already running.\nThe application will now exit.", "Application Already Running");
        result = 0;
      } else {
        // Run blocks until Form1 closes, so the lines after it run only at shutdown.
        Application.Run(new AuctionManager.Form1(args));
        // This keeps instance reachable until Run returns, so the garbage collector cannot collect
        // it, or finalize anything it holds, while the main form is open.
        GC.KeepAlive(instance);
        result = 0;
      }
      // Both branches set the result to 0, so the exit code is the same whether this copy ran the
      // form or found another copy already running.
      return result;
    }
  }
}
