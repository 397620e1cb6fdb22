/*
 * Fills template text with values taken from a sale, its customer card, the shop configuration and
 * the current user. TranslateMacros and TranslateCommentMacros each pair the macro names from the
 * resource list, by position, with 37 values built from the rows given. Sample values stand in for
 * any group whose row or options is null. Every pair is then registered with Macros.MacroData,
 * which translates the input. FormatComment runs TranslateCommentMacros and puts the result on one
 * line, and in both builders slot i must line up with name i.
 */
using System;
using System.Data;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Web;
using System.Web.Services.Protocols;
using AuctionManagerResources;
using AuctionManager;
using Microsoft.Win32;

internal partial class Module1 {
    /// <summary>
    /// Slots are fixed by position: 0 to 13 come from the card, 14 to 28 from the sale, and 29 to
    /// 36 from the shop and user. card, sale and options may each be null. data must be set
    /// whenever card, sale or options is set, and a non-null sale also needs options for the
    /// invoice number and the tax rate.
    /// </summary>
    internal static string TranslateMacros(DataRow sale, DataRow card, SqlDatabase.Database data, Options options, string @in) {
        string[] macroNames = AuctionManagerResources.Macros.Strings();
        string[] macroValues;
        // Sized to the name list, which must hold at least 37 names or the fixed-index assignments
        // below throw IndexOutOfRangeException; any slot past 36 is left null.
        macroValues = new String[macroNames.Length];
        DataRow[] dRows;
        DataRow[] sourceRows;

        sourceRows = null;
        dRows = null;
        // Concatenating with an empty string turns a DBNull or null column into an empty string
        // instead of throwing.
        if (card != null) {
            macroValues[0] = "" + card ["Business"];
            macroValues[1] = data.GetCardName(card);
            macroValues[2] = "" + card ["FirstName"];
            macroValues[3] = "" + card ["LastName"];
            macroValues[4] = "" + card ["Alias"];
            macroValues[5] = "" + card ["Contact"];
            // The address slot spans two lines: Address "1 Main St", City "Town" and PostCode
            // "1234" give "1 Main St\r\nTown 1234".
            macroValues[6] = 
                "" + card ["Address"] + "\r\n" 
                + card ["City"] + " " + card ["PostCode"];
            macroValues[7] = "" + card ["City"];
            macroValues[8] = "" + card ["Email"];
            macroValues[9] = "" + card ["ContactAccounts"];
            macroValues[10] = "" + card ["EmailAccounts"];
            macroValues[11] = "" + card ["Phone"];
            macroValues[12] = "" + card ["CellPhone"];
            macroValues[13] = "" + card ["Fax"];
        } else {
            macroValues[0] = "false";
            macroValues[1] = "Homer Simpson";
            macroValues[2] = "Homer";
            macroValues[3] = "Simpson";
            macroValues[4] = "dohboy";
            macroValues[5] = "Marge";
            macroValues[6] = "742 Evergreen Terrace\r\nSpringfield 0000";
            macroValues[7] = "Springfield";
            macroValues[8] = "chunkylover53@aol.com";
            macroValues[9] = "Marge Simpson";
            macroValues[10] = "marge@email.com";
            macroValues[11] = "08 012 3456";
            macroValues[12] = "0508 000 0000";
            macroValues[13] = "08 012 3457";
        }
        float taxRate;
        string shippingMethod;
        decimal gst;
        decimal total;
        
        DateTime saleDate;
        decimal discount;
        decimal saleShippingCost;
        decimal subtotal;
        decimal shippingCost;
        if (sale != null) {
            // The direct cast throws InvalidCastException if Date is DBNull.
            macroValues[14] = Utilities.Time.ShortDateString((DateTime)sale["Date"]);
            macroValues[15] = Sale.StatusText.FromStatus(Utilities.Ddb.GetIntValue(sale, "Status"));
            macroValues[16] = "" + sale ["Label"];
            macroValues[17] = "" + sale ["Comments"];
            saleDate = Utilities.Ddb.GetDateTimeValue(sale, "Date");
            // Age is measured against the local clock, so the same sale yields a different slot 18
            // on each call.
            TimeSpan timeSpan = DateTime.Now.Subtract(saleDate);
            // A sale dated in the future gives a negative span and an empty age.
            if (timeSpan.TotalHours < 0) {
                macroValues[18] = "";
            } else if (timeSpan.TotalDays > 14) {
                macroValues[18] = string.Format("{0:D}", (int)(timeSpan.TotalDays / 7)) + " weeks and " + string.Format("{0:D}", (int)timeSpan.TotalDays % 7) + " days";
            } else if (timeSpan.TotalHours > 36) {
                macroValues[18] = string.Format("{0:D}", (int)timeSpan.TotalDays) + " days";
            } else {
                macroValues[18] = string.Format("{0:D}", (int)timeSpan.TotalHours) + " hours";
            }
            macroValues[19] = Utilities.Ddb.GetStrValue(sale, "Number");
            macroValues[20] = Utilities.Ddb.GetStrValue(sale, "PurchaseOrderNumber");
            // The invoice number is built from the configured format, the sale row and the current
            // user id, which is why a non-null sale needs options.
            macroValues[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            // The filter is built by concatenating the sale's Source value; only the first match
            // is used, and no match leaves the source slot empty.
            sourceRows = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
            if (sourceRows.Length > 0) {
                macroValues[22] = "" + sourceRows[0]["Label"];
            } else {
                macroValues[22] = "";
            }
            macroValues[23] = Utilities.Ddb.GetStrValue(sale, "TrackingNumber");
            // The shipping method label is looked up the same way, first match only, with an empty
            // string when no method has that ID.
            dRows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (dRows.Length == 0) {
                shippingMethod = "";
            } else {
                shippingMethod = Utilities.Ddb.GetStrValue(dRows[0], "Label");
            }
            macroValues[24] = shippingMethod;
            shippingCost = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            macroValues[25] = Utilities.Strings.Decimal2DollarString(shippingCost);
            subtotal = Utilities.Ddb.GetDecimalValue(sale, "Subtotal");
            saleShippingCost = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            // Discount is whatever Total leaves after shipping and subtotal, so it is negative
            // when the total was reduced: Total 90, ShippingCost 5 and Subtotal 100 give -15.
            discount = Utilities.Ddb.GetDecimalValue(sale, "Total") - saleShippingCost - subtotal;
            macroValues[26] = Utilities.Strings.Decimal2DollarString(discount);
            total = Utilities.Ddb.GetDecimalValue(sale, "Total");
            macroValues[27] = Utilities.Strings.Decimal2DollarString(total);
            // tax_rate is a percentage, so 15 becomes 0.15; the value passes through float before
            // the decimal tax split below.
            taxRate = (float)(options.general.tax_rate / (double)100);
            // The total is read as tax-inclusive and the tax part is total * r / (1 + r). At a 15
            // percent rate on a total of 115.00, that gives 115 * 0.15 / 1.15 = 15.00.
            gst = Utilities.Ddb.GetDecimalValue(sale, "Total") * (decimal)taxRate / (1 + (decimal)taxRate);
            macroValues[28] = Utilities.Strings.Decimal2DollarString(gst);
        } else {
            macroValues[14] = "DD/MM/YYYY";
            macroValues[15] = "The Sale Status";
            macroValues[16] = "The Sale Label";
            macroValues[17] = "Customer Comment";
            macroValues[18] = "X days";
            macroValues[19] = "123";
            macroValues[20] = "PO1234";
            macroValues[21] = "00001";
            macroValues[22] = "The Sale Source";
            macroValues[23] = "AB015982349XY";
            macroValues[24] = "Some Courier Company";
            macroValues[25] = "$5.00";
            macroValues[26] = "$0.00";
            macroValues[27] = "$80.00";
            macroValues[28] = "$10.00";
        }
        // Shop details and the user come from data only when options is set; without options,
        // sample values fill slots 29 to 36.
        if (options != null) {
            macroValues[29] = data.Configuration.WebshopName;
            macroValues[30] = data.Configuration.CompanyBankAccount;
            macroValues[31] = data.Configuration.CompanyPhone;
            macroValues[32] = data.Configuration.CompanyAddress;
            // The current user is looked up by ID in the in-memory Users table.
            dRows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
            if (dRows.Length == 0) {
                // If the current user ID matches no row, the user named Admin is used instead.
                dRows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
            }
            // Only a single matching row is used; zero or several rows fall through to the sample
            // user.
            if (dRows.Length == 1) {
                macroValues[33] = "" + dRows[0]["FirstName"];
                macroValues[34] = "" + dRows[0]["LastName"];
                macroValues[35] = "" + dRows[0]["Title"];
                macroValues[36] = "" + dRows[0]["Phone"];
            } else {
                macroValues[33] = "Bob";
                macroValues[34] = "Smith";
                macroValues[35] = "Dr";
                macroValues[36] = "555 789123";
            }
        } else {
            macroValues[29] = "Webshop";
            macroValues[30] = "123-4567889-00";
            macroValues[31] = "555 9123589";
            macroValues[32] = "9 Long Lane, Someplace, Somewhere";
            macroValues[33] = "Bob";
            macroValues[34] = "Smith";
            macroValues[35] = "Dr";
            macroValues[36] = "555 789123";
        }

        Macros.MacroData macroDatum = new Macros.MacroData();
        int i = 0;
        // Each name is registered with the value at the same index, so any difference in order
        // between the resource list and the slots above puts the wrong value under a name.
        while (i < macroNames.Length) {
            Macros.MacroData.add_macro(macroNames[i], macroValues[i]);
            i += 1;
        }
        // The input is translated by Macros.MacroData.translate, using the values just registered.
        return Macros.MacroData.translate(@in);
    }

    /// <summary>
    /// Builds the same 37 values by the same rules as TranslateMacros and translates the input with
    /// them. FormatComment calls it, and it has the same preconditions on data and options.
    /// </summary>
    internal static string TranslateCommentMacros(DataRow sale, DataRow card, SqlDatabase.Database data, Options options, string @in) {
        string[] macroNames = AuctionManagerResources.Macros.Strings();
        string[] macroValues;
        macroValues = new String[macroNames.Length];
        DataRow[] dRows;
        DataRow[] sourceRows;

        sourceRows = null;
        dRows = null;
        if (card != null) {
            macroValues[0] = "" + card ["Business"];
            macroValues[1] = data.GetCardName(card);
            macroValues[2] = "" + card ["FirstName"];
            macroValues[3] = "" + card ["LastName"];
            macroValues[4] = "" + card ["Alias"];
            macroValues[5] = "" + card ["Contact"];
            macroValues[6] = 
                "" + card ["Address"] + "\r\n" 
                + card ["City"] + " " + card ["PostCode"];
            macroValues[7] = "" + card ["City"];
            macroValues[8] = "" + card ["Email"];
            macroValues[9] = "" + card ["ContactAccounts"];
            macroValues[10] = "" + card ["EmailAccounts"];
            macroValues[11] = "" + card ["Phone"];
            macroValues[12] = "" + card ["CellPhone"];
            macroValues[13] = "" + card ["Fax"];
        } else {
            macroValues[0] = "false";
            macroValues[1] = "Homer Simpson";
            macroValues[2] = "Homer";
            macroValues[3] = "Simpson";
            macroValues[4] = "dohboy";
            macroValues[5] = "Marge";
            macroValues[6] = "742 Evergreen Terrace\r\nSpringfield 0000";
            macroValues[7] = "Springfield";
            macroValues[8] = "chunkylover53@aol.com";
            macroValues[9] = "Marge Simpson";
            macroValues[10] = "marge@email.com";
            macroValues[11] = "08 012 3456";
            macroValues[12] = "0508 000 0000";
            macroValues[13] = "08 012 3457";
        }
        float taxRate;
        string shippingMethod;
        decimal gst;
        decimal total;
        
        DateTime saleDate;
        decimal discount;
        decimal saleShippingCost;
        decimal subtotal;
        decimal shippingCost;
        if (sale != null) {
            macroValues[14] = Utilities.Time.ShortDateString((DateTime)sale["Date"]);
            macroValues[15] = Sale.StatusText.FromStatus(Utilities.Ddb.GetIntValue(sale, "Status"));
            macroValues[16] = "" + sale ["Label"];
            macroValues[17] = "" + sale ["Comments"];
            saleDate = Utilities.Ddb.GetDateTimeValue(sale, "Date");
            // As above, the age depends on the current local time, and a future sale date gives an
            // empty slot 18.
            TimeSpan timeSpan = DateTime.Now.Subtract(saleDate);
            if (timeSpan.TotalHours < 0) {
                macroValues[18] = "";
            } else if (timeSpan.TotalDays > 14) {
                macroValues[18] = string.Format("{0:D}", (int)(timeSpan.TotalDays / 7)) + " weeks and " + string.Format("{0:D}", (int)timeSpan.TotalDays % 7) + " days";
            } else if (timeSpan.TotalHours > 36) {
                macroValues[18] = string.Format("{0:D}", (int)timeSpan.TotalDays) + " days";
            } else {
                macroValues[18] = string.Format("{0:D}", (int)timeSpan.TotalHours) + " hours";
            }
            macroValues[19] = Utilities.Ddb.GetStrValue(sale, "Number");
            macroValues[20] = Utilities.Ddb.GetStrValue(sale, "PurchaseOrderNumber");
            macroValues[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            sourceRows = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
            if (sourceRows.Length > 0) {
                macroValues[22] = "" + sourceRows[0]["Label"];
            } else {
                macroValues[22] = "";
            }
            macroValues[23] = Utilities.Ddb.GetStrValue(sale, "TrackingNumber");
            dRows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (dRows.Length == 0) {
                shippingMethod = "";
            } else {
                shippingMethod = Utilities.Ddb.GetStrValue(dRows[0], "Label");
            }
            macroValues[24] = shippingMethod;
            shippingCost = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            macroValues[25] = Utilities.Strings.Decimal2DollarString(shippingCost);
            subtotal = Utilities.Ddb.GetDecimalValue(sale, "Subtotal");
            saleShippingCost = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            // Same signed discount as above: Total 90, ShippingCost 5 and Subtotal 100 give -15.
            discount = Utilities.Ddb.GetDecimalValue(sale, "Total") - saleShippingCost - subtotal;
            macroValues[26] = Utilities.Strings.Decimal2DollarString(discount);
            total = Utilities.Ddb.GetDecimalValue(sale, "Total");
            macroValues[27] = Utilities.Strings.Decimal2DollarString(total);
            // A percentage such as 15 becomes 0.15 here.
            taxRate = (float)(options.general.tax_rate / (double)100);
            // Same tax-inclusive split as TranslateMacros: at 15 percent, a total of 46.00 gives
            // 46 * 0.15 / 1.15 = 6.00.
            gst = Utilities.Ddb.GetDecimalValue(sale, "Total") * (decimal)taxRate / (1 + (decimal)taxRate);
            macroValues[28] = Utilities.Strings.Decimal2DollarString(gst);
        } else {
            macroValues[14] = "DD/MM/YYYY";
            macroValues[15] = "The Sale Status";
            macroValues[16] = "The Sale Label";
            macroValues[17] = "Customer Comment";
            macroValues[18] = "X days";
            macroValues[19] = "123";
            macroValues[20] = "PO1234";
            macroValues[21] = "00001";
            macroValues[22] = "The Sale Source";
            macroValues[23] = "AB015982349XY";
            macroValues[24] = "Some Courier Company";
            macroValues[25] = "$5.00";
            macroValues[26] = "$0.00";
            macroValues[27] = "$80.00";
            macroValues[28] = "$10.00";
        }
        if (options != null) {
            macroValues[29] = data.Configuration.WebshopName;
            macroValues[30] = data.Configuration.CompanyBankAccount;
            macroValues[31] = data.Configuration.CompanyPhone;
            macroValues[32] = data.Configuration.CompanyAddress;
            dRows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
            if (dRows.Length == 0) {
                // A current user ID with no matching row falls back to the user named Admin; only
                // a single match is then used.
                dRows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
            }
            if (dRows.Length == 1) {
                macroValues[33] = "" + dRows[0]["FirstName"];
                macroValues[34] = "" + dRows[0]["LastName"];
                macroValues[35] = "" + dRows[0]["Title"];
                macroValues[36] = "" + dRows[0]["Phone"];
            } else {
                macroValues[33] = "Bob";
                macroValues[34] = "Smith";
                macroValues[35] = "Dr";
                macroValues[36] = "555 789123";
            }
        } else {
            macroValues[29] = "Webshop";
            macroValues[30] = "123-4567889-00";
            macroValues[31] = "555 9123589";
            macroValues[32] = "9 Long Lane, Someplace, Somewhere";
            macroValues[33] = "Bob";
            macroValues[34] = "Smith";
            macroValues[35] = "Dr";
            macroValues[36] = "555 789123";
        }

        Macros.MacroData macroDatum = new Macros.MacroData();
        int i = 0;
        // Name i is paired with slot i, exactly as in TranslateMacros.
        while (i < macroNames.Length) {
            Macros.MacroData.add_macro(macroNames[i], macroValues[i]);
            i += 1;
        }
        return Macros.MacroData.translate(@in);
    }

    /// <summary>
    /// Expands the macros in comment_format for the given sale and card and returns the text as a
    /// single line.
    /// </summary>
    internal static string FormatComment(string comment_format, DataRow sale, DataRow card, SqlDatabase.Database data, Options options) {
        // Only CRLF pairs are replaced, each by one space, so the address slot "1 Main St\r\nTown
        // 1234" becomes "1 Main St Town 1234"; a lone LF is left as it is.
        return TranslateCommentMacros(sale, card, data, options, comment_format).Replace("\r\n", " ");
    }
}
