/*
 * Describes the columns of a purchase order grid as three parallel arrays, title, type and
 * default_width, indexed by the static i_ constants and sized by num_columns, which is i_id + 1 =
 * 10. The type codes come from SqlDataInterface; get_data_type turns one into a CLR type and
 * default_value turns one into a matching starting value. sort_column and sort_direction are
 * static, so every instance shares one default sort: Date ascending.
 */
using System;
using System.ComponentModel;

class PurchaseOrdersTableColumns : IDisposable
{
    public static int
    i_date = 0,
    i_invoice_no = 1,
    i_supplier_po = 2,
    i_currency = 3,
    i_exchange_rate = 4,
    i_total = 5,
    i_status = 6,
    i_supplier = 7,
    i_note = 8,
    i_id = 9,
    num_columns = (i_id+1),
    sort_column = i_date;

    public static System.ComponentModel.ListSortDirection sort_direction = ListSortDirection.Ascending;

    public string[] title;
    public int[] type;
    public int[] default_width;
    public PurchaseOrdersTableColumns()
    {
        // Array.Resize on a null array creates one of the given length, so each array has exactly
        // num_columns slots.
        Array.Resize(ref title, num_columns);
        title[i_date] = "Date";
        title[i_invoice_no] = "Invoice #";
        title[i_supplier_po] = "Supplier PO #";
        title[i_currency] = "Currency";
        title[i_exchange_rate] = "Exchange Rate";
        title[i_total] = "Total";
        title[i_status] = "Status";
        title[i_supplier] = "Supplier";
        title[i_note] = "Note";
        title[i_id] = "ID";

        Array.Resize(ref type, num_columns);
        type[i_date] = SqlDataInterface.datetype;
        type[i_invoice_no] = SqlDataInterface.stringtype;
        type[i_supplier_po] = SqlDataInterface.stringtype;
        type[i_currency] = SqlDataInterface.stringtype;
        type[i_exchange_rate] = SqlDataInterface.stringtype;
        type[i_total] = SqlDataInterface.moneytype;
        type[i_status] = SqlDataInterface.stringtype;
        type[i_supplier] = SqlDataInterface.stringtype;
        type[i_note] = SqlDataInterface.stringtype;
        type[i_id] = SqlDataInterface.inttype;

        Array.Resize(ref default_width, num_columns);
        default_width[i_date] = 80;
        default_width[i_invoice_no] = 100;
        default_width[i_supplier_po] = 100;
        default_width[i_currency] = 70;
        default_width[i_exchange_rate] = 70;
        default_width[i_total] = 80;
        default_width[i_status] = 80;
        default_width[i_supplier] = 100;
        default_width[i_note] = 450;
        default_width[i_id] = 10;
    }

    /// <summary>
    /// Both moneytype and float1type map to decimal; a code matching none of the branches falls
    /// back to string.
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
    /// Only the upper bound is checked: an index at or past num_columns gives "", and a negative
    /// one throws IndexOutOfRangeException. Example: label(i_total) is "PurchaseOrderTotal".
    /// </summary>
    public string label(int index)
    {
        if (index >= num_columns) return "";
        return "PurchaseOrder" + title[index];
    }

    public object default_value(int i)
    {
        decimal d = (decimal)0.0;
        if (type[i] == SqlDataInterface.inttype) return 0;
        if (type[i] == SqlDataInterface.stringtype) return "";
        if (type[i] == SqlDataInterface.moneytype) return d;
        if (type[i] == SqlDataInterface.float1type) return d;
        if (type[i] == SqlDataInterface.booltype) return false;
        // Read at each call, so every date default is the time it was asked for.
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
