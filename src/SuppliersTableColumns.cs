/*
 * Describes the columns of a supplier grid as parallel title, type and default_width arrays
 * indexed by the static i_ constants, with num_columns = i_id + 1 = 7. Every column except the int
 * ID has a string type code; get_data_type and default_value turn a code into a CLR type and a
 * starting value. The static sort_column and sort_direction give all instances one default sort,
 * Name ascending.
 */
using System;
using System.ComponentModel;

class SuppliersTableColumns : IDisposable
{
    public static int
    i_name = 0,
    i_contact = 1,
    i_website = 2,
    i_address = 3,
    i_note = 4,
    i_currency = 5,
    i_id = 6,
    num_columns = (i_id+1),
    sort_column = i_name;

    public static ListSortDirection sort_direction = System.ComponentModel.ListSortDirection.Ascending;

    public string[] title;
    public int[] type;
    public int[] default_width;
    public SuppliersTableColumns()
    {
        // Resizing the null arrays to num_columns gives one slot per i_ index before they are
        // filled.
        Array.Resize(ref title, num_columns);
        title[i_name] = "Name";
        title[i_contact] = "Contact";
        title[i_website] = "Website";
        title[i_address] = "Address";
        title[i_note] = "Note";
        title[i_currency] = "Currency";
        title[i_id] = "ID";

        Array.Resize(ref type, num_columns);
        type[i_name] = SqlDataInterface.stringtype;
        type[i_contact] = SqlDataInterface.stringtype;
        type[i_website] = SqlDataInterface.stringtype;
        type[i_address] = SqlDataInterface.stringtype;
        type[i_note] = SqlDataInterface.stringtype;
        type[i_currency] = SqlDataInterface.stringtype;
        type[i_id] = SqlDataInterface.inttype;

        Array.Resize(ref default_width, num_columns);
        default_width[i_name] = 160;
        default_width[i_contact] = 120;
        default_width[i_website] = 150;
        default_width[i_address] = 250;
        default_width[i_note] = 250;
        default_width[i_currency] = 75;
        default_width[i_id] = 10;
    }

    /// <summary>
    /// Checks the codes in a fixed order; moneytype and float1type both give decimal, and an
    /// unmatched code gives string.
    /// </summary>
    public System.Type get_data_type(int i)
    {
        if (type[i] == SqlDataInterface.inttype) return typeof(Int32);
        if (type[i] == SqlDataInterface.stringtype) return typeof(string);
        if (type[i] == SqlDataInterface.moneytype) return typeof(decimal);
        if (type[i] == SqlDataInterface.float1type) return typeof(decimal);
        if (type[i] == SqlDataInterface.booltype) return typeof(bool);
        if (type[i] == SqlDataInterface.datetype) return typeof(DateTime);
        return typeof(string);
    }

    /// <summary>
    /// An index at or past num_columns gives ""; otherwise the title gets the prefix "Supplier", so
    /// label(i_name) is "SupplierName".
    /// </summary>
    public string label(int index)
    {
        if (index >= num_columns) return "";
        return "Supplier" + title[index];
    }

    public object default_value(int i)
    {
        decimal d = (decimal)0.0;
        if (type[i] == SqlDataInterface.inttype) return 0;
        if (type[i] == SqlDataInterface.stringtype) return "";
        if (type[i] == SqlDataInterface.moneytype) return d;
        if (type[i] == SqlDataInterface.float1type) return d;
        if (type[i] == SqlDataInterface.booltype) return false;
        // Evaluated per call, so a date default is the current time.
        if (type[i] == SqlDataInterface.datetype) return DateTime.Now;
        return "";
    }
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
