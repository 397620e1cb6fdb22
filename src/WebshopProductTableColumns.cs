/*
 * Describes the columns of a web shop product grid as parallel title, type and default_width
 * arrays indexed by the static i_ constants, with num_columns = i_id + 1 = 12. Most columns carry
 * SqlDataInterface type codes, but the weight column carries the literal code 6, which
 * get_data_type and default_value handle themselves. The static sort fields give every instance
 * one default sort: part number ascending.
 */
using System;
using System.ComponentModel;

class WebshopProductTableColumns : IDisposable
{
    public static int
    i_pn = 0,
    i_name = 1,
    i_desc = 2,
    i_remote_q = 3,
    i_local_q = 4,
    i_matched = 5,
    i_weight = 6,
    i_price = 7,
    i_sold = 8,
    i_active = 9,
    i_viewed = 10,
    i_id = 11,
    num_columns = (i_id + 1),
    sort_column = i_pn;

    public static System.ComponentModel.ListSortDirection sort_direction = System.ComponentModel.ListSortDirection.Ascending;
    public string[] title;
    public int[] type;
    public int[] default_width;
    /// <summary>
    /// Array.Resize from null gives each array num_columns slots, one per i_ index.
    /// </summary>
    public WebshopProductTableColumns()
    {
        Array.Resize(ref title, num_columns);
        title[i_pn] = "Part Number";
        title[i_name] = "Label";
        title[i_desc] = "Description";
        title[i_remote_q] = "Remote Quantity";
        title[i_local_q] = "Local Quantity";
        title[i_matched] = "Matched";
        title[i_weight] = "Weight (Kg)";
        title[i_price] = "Price";
        title[i_sold] = "Total Sold";
        title[i_active] = "Active";
        title[i_viewed] = "Viewings";
        title[i_id] = "ID";

        Array.Resize(ref type, num_columns);
        type[i_pn] = SqlDataInterface.stringtype;
        type[i_name] = SqlDataInterface.stringtype;
        type[i_desc] = SqlDataInterface.stringtype;
        type[i_remote_q] = SqlDataInterface.inttype;
        type[i_local_q] = SqlDataInterface.inttype;
        type[i_matched] = SqlDataInterface.booltype;
        // Literal code 6: get_data_type maps it to double, and default_value maps it to the double
        // 0.0.
        type[i_weight] = 6;
        type[i_price] = SqlDataInterface.moneytype;
        type[i_sold] = SqlDataInterface.inttype;
        type[i_active] = SqlDataInterface.booltype;
        type[i_viewed] = SqlDataInterface.inttype;
        type[i_id] = SqlDataInterface.inttype;

        Array.Resize(ref default_width, num_columns);
        default_width[i_pn] = 125;
        default_width[i_name] = 220;
        default_width[i_desc] = 150;
        default_width[i_remote_q] = 65;
        default_width[i_local_q] = 65;
        default_width[i_matched] = 50;
        default_width[i_weight] = 75;
        default_width[i_price] = 80;
        default_width[i_sold] = 60;
        default_width[i_active] = 60;
        default_width[i_viewed] = 70;
        default_width[i_id] = 10;
    }

    public System.Type get_data_type(int i)
    {
        if (type[i] == SqlDataInterface.inttype) return typeof(Int32);
        if (type[i] == SqlDataInterface.stringtype) return typeof(string);
        if (type[i] == SqlDataInterface.moneytype) return typeof(decimal);
        // Codes are checked in order, so the first match wins; unmatched codes give string.
        if (type[i] == 6) return typeof(double);
        if (type[i] == SqlDataInterface.booltype) return typeof(bool);
        if (type[i] == SqlDataInterface.datetype) return typeof(DateTime);
        return typeof(string);
    }

    /// <summary>
    /// An index at or past num_columns gives ""; otherwise label(i_weight) is "WebShopProductWeight
    /// (Kg)".
    /// </summary>
    public string label(int index)
    {
        if (index >= num_columns) return "";
        return "WebShopProduct" + title[index];
    }

    public object default_value(int i)
    {
        decimal d = (decimal)0.0;
        if (type[i] == SqlDataInterface.inttype) return 0;
        if (type[i] == SqlDataInterface.stringtype) return "";
        if (type[i] == SqlDataInterface.moneytype) return d;
        // Returns a boxed double for code 6, unlike the decimal zero used for money and
        // float1type, matching what get_data_type reports.
        if (type[i] == 6) return 0.0;
        if (type[i] == SqlDataInterface.float1type) return d;
        if (type[i] == SqlDataInterface.booltype) return false;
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
