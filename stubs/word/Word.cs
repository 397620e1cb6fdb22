// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word), with only the types and
// members the program calls. Word itself is not run and nothing is shown.
// A document is its template file read as text. A run of lines that hold a tab is a table: each line is
// a row, its tab-separated parts are the cells. Find-and-replace (replace-all, exact case) replaces in the
// lines and the cells. SaveAs, in any format (the PDF export included), writes the text to the named file,
// each table row as one line of tab-separated cells. The print dialog and PrintOut return without printing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdRowHeightRule { wdRowHeightAtLeast = 1 }
    public enum WdWordDialog { wdDialogFilePrint = 88 }
    public enum WdSaveFormat { wdFormatPDF = 17 }
    public enum WdReplace { wdReplaceAll = 2 }

    public interface Application
    {
        Documents Documents { get; }
        bool Visible { get; set; }
        Dialogs Dialogs { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        public Documents Documents { get; } = new Documents();
        public bool Visible { get; set; }
        public Dialogs Dialogs { get; } = new Dialogs();
        // Closes the documents without saving them (the program never asks to save here).
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { Documents.list.Clear(); }
    }

    public class Documents : IEnumerable
    {
        internal readonly List<Document> list = new List<Document>();

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            Document doc = new Document();
            doc.Load(File.ReadAllText((string)FileName));
            list.Add(doc);
            return doc;
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Document
    {
        // Each block is a line of text (a Range) or a Table.
        readonly List<object> blocks = new List<object>();

        internal void Load(string text)
        {
            blocks.Clear();
            Table table = null;
            foreach (string line in text.Replace("\r\n", "\n").Split('\n', '\r'))
            {
                if (line.IndexOf('\t') < 0) { blocks.Add(new Range(null, line)); table = null; continue; }
                if (table == null) blocks.Add(table = new Table());
                table.rows.Add(new Row(table, line.Split('\t')));
            }
        }

        internal string Text
        {
            get
            {
                return string.Join(Environment.NewLine, blocks.Select(b => b is Table t
                    ? string.Join(Environment.NewLine, t.rows.Select(r => string.Join("\t", r.cells.Select(c => c.Range.Text))))
                    : ((Range)b).Text));
            }
        }

        internal IEnumerable<Range> Parts
        {
            get { return blocks.SelectMany(b => b is Table t ? t.rows.SelectMany(r => r.cells.Select(c => c.Range)) : new[] { (Range)b }); }
        }

        public Range Content { get { return new Range(this, null); } }

        public Tables Tables { get { return new Tables(blocks.OfType<Table>().ToList()); } }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            File.WriteAllText((string)FileName, Text);
        }

        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName,
            ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType,
            ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint,
            ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight)
        {
        }
    }

    public class Range
    {
        readonly Document doc; // set for a document's whole content
        string text;

        internal Range(Document doc, string text) { this.doc = doc; this.text = text; }

        public string Text
        {
            get { return doc != null ? doc.Text : text; }
            set { if (doc != null) doc.Load(value ?? ""); else text = value ?? ""; }
        }

        public Font Font { get; } = new Font();

        public Find Find { get { return new Find(doc != null ? doc.Parts : new[] { this }); } }
    }

    public class Find
    {
        readonly IEnumerable<Range> parts;

        internal Find(IEnumerable<Range> parts) { this.parts = parts; }

        // Returns whether the text was found; replaces every occurrence when Replace is wdReplaceAll.
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = (string)FindText;
            string with = Convert.ToString(ReplaceWith);
            bool found = false;
            foreach (Range part in parts.Where(p => p.Text.Contains(find)))
            {
                found = true;
                if (Equals(Replace, WdReplace.wdReplaceAll)) part.Text = part.Text.Replace(find, with);
            }
            return found;
        }
    }

    public class Font
    {
        public string Name { get; } = "Arial";
        public float Size { get; } = 10;
    }

    public class Tables
    {
        readonly List<Table> list;

        internal Tables(List<Table> list) { this.list = list; }

        public int Count { get { return list.Count; } }
        public Table this[int Index] { get { return list[Index - 1]; } }
    }

    public class Table
    {
        internal readonly List<Row> rows = new List<Row>();

        public Rows Rows { get { return new Rows(this); } }
        public Columns Columns { get { return new Columns(this); } }
        public Cell Cell(int Row, int Column) { return rows[Row - 1].cells[Column - 1]; }
    }

    public class Rows
    {
        readonly Table table;

        internal Rows(Table table) { this.table = table; }

        public int Count { get { return table.rows.Count; } }
        public WdRowHeightRule HeightRule { get; set; }
        public Row this[int Index] { get { return table.rows[Index - 1]; } }

        // Inserts an empty row before BeforeRow, or at the end when it is not a row of this table.
        public Row Add(ref object BeforeRow)
        {
            Row row = new Row(table, new string[table.Columns.Count]);
            int at = table.rows.IndexOf(BeforeRow as Row);
            table.rows.Insert(at < 0 ? table.rows.Count : at, row);
            return row;
        }
    }

    public class Row
    {
        readonly Table table;
        internal readonly List<Cell> cells;

        internal Row(Table table, string[] texts)
        {
            this.table = table;
            cells = texts.Select(t => new Cell(t)).ToList();
        }

        public void Delete() { table.rows.Remove(this); }
    }

    public class Columns
    {
        readonly Table table;

        internal Columns(Table table) { this.table = table; }

        public int Count { get { return table.rows.Select(r => r.cells.Count).DefaultIfEmpty().Max(); } }
    }

    public class Cell
    {
        internal Cell(string text) { Range = new Range(null, text ?? ""); }

        public Range Range { get; }
        // Sizes in points, as Word gives them; the program measures descriptions against them.
        public float Width { get; } = 200;
        public float Height { get; } = 12;
        public bool WordWrap { get; } = true;
    }

    public class Dialogs
    {
        public Dialog this[WdWordDialog Index] { get { return new Dialog(); } }
    }

    public class Dialog
    {
        // -1 is the user's OK: the program goes on to PrintOut, which prints nothing.
        public int Display(ref object TimeOut) { return -1; }
    }
}
