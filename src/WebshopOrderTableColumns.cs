/*
 * Describes the columns of a web shop order grid as parallel title, type and default_width arrays
 * indexed by the static i_ constants, with num_columns = i_id + 1 = 9. Each column has a
 * SqlDataInterface type code, which get_data_type maps to a CLR type and default_value maps to a
 * starting value. The static sort fields give every instance one default sort, Date descending, so
 * the most recent dates sort first.
 */
using System;
using System.ComponentModel;

class WebshopOrderTableColumns : IDisposable
{
    public static int
    i_date = 0,
    i_customer = 1,
    i_total = 2,
    i_status = 3,
    i_shipping = 4,
    i_payment = 5,
    i_comment = 6,
    i_order_id = 7,
    i_id = 8,
    num_columns = (i_id + 1),
    sort_column = i_date;

    public static System.ComponentModel.ListSortDirection sort_direction = System.ComponentModel.ListSortDirection.Descending;
    public string[] title;
    public int[] type;
    public int[] default_width;
    public WebshopOrderTableColumns()
    {
        Array.Resize(ref title, num_columns);
        title[i_date] = "Date";
        title[i_customer] = "Customer";
        title[i_total] = "Order Total";
        title[i_status] = "Status";
        title[i_shipping] = "Shipping";
        title[i_payment] = "Payment Method";
        title[i_comment] = "Customer Comment";
        title[i_order_id] = "Order ID";
        title[i_id] = "ID";

        Array.Resize(ref type, num_columns);
        type[i_date] = SqlDataInterface.datetype;
        type[i_customer] = SqlDataInterface.stringtype;
        type[i_total] = SqlDataInterface.moneytype;
        type[i_status] = SqlDataInterface.stringtype;
        type[i_shipping] = SqlDataInterface.stringtype;
        type[i_payment] = SqlDataInterface.stringtype;
        type[i_comment] = SqlDataInterface.stringtype;
        // Both the order number and the row ID are int columns, each given the narrow width 10.
        type[i_order_id] = SqlDataInterface.inttype;
        type[i_id] = SqlDataInterface.inttype;

        Array.Resize(ref default_width, num_columns);
        default_width[i_date] = 80;
        default_width[i_customer] = 180;
        default_width[i_total] = 85;
        default_width[i_status] = 120;
        default_width[i_shipping] = 150;
        default_width[i_payment] = 110;
        default_width[i_comment] = 180;
        default_width[i_order_id] = 10;
        default_width[i_id] = 10;
    }
    /// <summary>
    /// Checks the int, string, money, bool and date codes in turn; any other code gives string.
    /// </summary>
    public System.Type get_data_type(int i)
    {
        if (type[i] == SqlDataInterface.inttype) return typeof(Int32);
        if (type[i] == SqlDataInterface.stringtype) return typeof(string);
        if (type[i] == SqlDataInterface.moneytype) return typeof(decimal);
        if (type[i] == SqlDataInterface.booltype) return typeof(bool);
        if (type[i] == SqlDataInterface.datetype) return typeof(DateTime);
        return typeof(string);
    }

    /// <summary>
    /// An index at or past num_columns gives ""; otherwise label(i_total) is "WebShopOrderOrder
    /// Total".
    /// </summary>
    public string label(int index)
    {
        if (index >= num_columns) return "";
        return "WebShopOrder" + title[index];
    }

    public object default_value(int i)
    {
        decimal d = (decimal)0.0;
        if (type[i] == SqlDataInterface.inttype) return 0;
        if (type[i] == SqlDataInterface.stringtype) return "";
        if (type[i] == SqlDataInterface.moneytype) return d;
        if (type[i] == SqlDataInterface.float1type) return d;
        if (type[i] == SqlDataInterface.booltype) return false;
        // DateTime.Now is read per call, so each date default is the current time.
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
