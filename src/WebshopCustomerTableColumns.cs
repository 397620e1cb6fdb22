/*
 * Describes the columns of a web shop customer grid as parallel title, type and default_width
 * arrays indexed by the static i_ constants, with num_columns = i_id + 1 = 12. Contact fields have
 * string codes, newsletter has a bool code and ID an int code; get_data_type and default_value
 * turn a code into a CLR type and a starting value. The static sort fields give all instances one
 * default sort: last name ascending.
 */
using System;
using System.ComponentModel;

class WebshopCustomerTableColumns : IDisposable
{
    public static int
    i_first_name = 0,
    i_last_name = 1,
    i_company = 2,
    i_email = 3,
    i_phone = 4,
    i_fax = 5,
    i_address = 6,
    i_post_code = 7,
    i_city = 8,
    i_country = 9,
    i_newsletter = 10,
    i_id = 11,
    num_columns = (i_id + 1),
    sort_column = i_last_name;

    public static System.ComponentModel.ListSortDirection sort_direction = System.ComponentModel.ListSortDirection.Ascending;
    public string[] title;
    public int[] type;
    public int[] default_width;

    public WebshopCustomerTableColumns()
    {
        // Array.Resize from null yields arrays of num_columns slots, so every i_ index is valid.
        Array.Resize(ref title, num_columns);
        title[i_first_name] = "First Name";
        title[i_last_name] = "Last Name";
        title[i_company] = "Company";
        title[i_email] = "Email Address";
        title[i_phone] = "Phone";
        title[i_fax] = "Fax";
        title[i_address] = "Address";
        title[i_post_code] = "Post Code";
        title[i_city] = "City";
        title[i_country] = "Country";
        title[i_newsletter] = "News -letter";
        title[i_id] = "ID";

        Array.Resize(ref type, num_columns);
        type[i_first_name] = SqlDataInterface.stringtype;
        type[i_last_name] = SqlDataInterface.stringtype;
        type[i_company] = SqlDataInterface.stringtype;
        type[i_email] = SqlDataInterface.stringtype;
        type[i_phone] = SqlDataInterface.stringtype;
        type[i_fax] = SqlDataInterface.stringtype;
        type[i_address] = SqlDataInterface.stringtype;
        type[i_post_code] = SqlDataInterface.stringtype;
        type[i_city] = SqlDataInterface.stringtype;
        type[i_country] = SqlDataInterface.stringtype;
        // The newsletter column is the only bool column, so get_data_type gives bool and
        // default_value gives false for it.
        type[i_newsletter] = SqlDataInterface.booltype;
        type[i_id] = SqlDataInterface.inttype;

        Array.Resize(ref default_width, num_columns);
        default_width[i_first_name] = 110;
        default_width[i_last_name] = 140;
        default_width[i_company] = 140;
        default_width[i_email] = 120;
        default_width[i_phone] = 100;
        default_width[i_fax] = 100;
        default_width[i_address] = 140;
        default_width[i_post_code] = 75;
        default_width[i_city] = 100;
        default_width[i_country] = 100;
        default_width[i_newsletter] = 45;
        default_width[i_id] = 10;
    }

    /// <summary>
    /// moneytype and float1type both map to decimal; unmatched codes fall back to string.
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
    /// Only the upper bound is checked: an index at or past num_columns gives "". Otherwise
    /// label(i_email) is "WebShopCustomerEmail Address", with the title's spaces kept.
    /// </summary>
    public string label(int index)
    {
        if (index >= num_columns) return "";
        return "WebShopCustomer" + title[index];
    }

    public object default_value(int i)
    {
        decimal d = (decimal)0.0;
        if (type[i] == SqlDataInterface.inttype) return 0;
        if (type[i] == SqlDataInterface.stringtype) return "";
        if (type[i] == SqlDataInterface.moneytype) return d;
        if (type[i] == SqlDataInterface.float1type) return d;
        // Returned boxed, so the value's type matches what get_data_type reports for the same
        // code.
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
