using System;
using Microsoft.Office.Interop.Word;

namespace Utilities
{
    /// <summary>
    /// Helpers over Word's interop. Callers start Word (new ApplicationClass) and quit it themselves,
    /// through Quit where Word may have quit already.
    /// </summary>
    public static class MSWord
    {
        /// <summary>
        /// Passed by reference for every optional Word argument that is left out.
        /// </summary>
        public static object oNull = System.Reflection.Missing.Value;

        /// <summary>
        /// Opens a document in read only mode; Word is neither shown nor closed.
        /// </summary>
        public static Document OpenWordDocument(Application app, string filename)
        {
            object file = filename;
            object read_only = true;
            object no = false;
            return app.Documents.Open(ref file, ref no, ref read_only, ref no, ref oNull, ref oNull, ref oNull, ref oNull,
                ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);
        }

        /// <summary>
        /// Replaces every occurrence of findText, matching case, in each document open in Word.
        /// The replacement is inserted as given (a vertical tab is a line break to Word).
        /// </summary>
        public static void FindAndReplace(Application app, object findText, object replaceText)
        {
            object yes = true;
            object no = false;
            object replace_all = WdReplace.wdReplaceAll;
            foreach (Document doc in app.Documents)
            {
                doc.Content.Find.Execute(ref findText, ref yes, ref no, ref no, ref no, ref no, ref yes, ref oNull, ref no,
                    ref replaceText, ref replace_all, ref oNull, ref oNull, ref oNull, ref oNull);
            }
        }

        /// <summary>
        /// Quits Word without saving; a Word that has quit already is left as it is.
        /// </summary>
        public static void Quit(Application app)
        {
            try
            {
                object no = false;
                app.Quit(ref no, ref oNull, ref oNull);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the document as a PDF file, done by Word itself; the document stays open.
        /// Returns false when Word fails, usually because the file is locked or PDF export is missing.
        /// </summary>
        public static bool SaveAsPDF(Document doc, string filename)
        {
            try
            {
                object file = filename;
                object format = WdSaveFormat.wdFormatPDF;
                doc.SaveAs(ref file, ref format, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull,
                    ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull, ref oNull);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
