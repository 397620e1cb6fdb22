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
    /// Builds one value per name returned by Macros.Strings and hands each pair to Macros.MacroData
    /// in the same order, so the value at index i must match the macro name at index i. Indices 0
    /// to 36 are written here, so the name list needs at least 37 entries.
    /// </summary>
    internal static string TranslateMacros(DataRow sale, DataRow card, SqlDatabase.Database data, Options options, string @in) {
        string[] macroNames = AuctionManagerResources.Macros.Strings();
        string[] strArray;
        strArray = new String[macroNames.Length];
        DataRow[] dRows;
        DataRow[] dRows1;

        dRows1 = null;
        dRows = null;
        if (card != null) {
            strArray[0] = "" + card ["Business"];
            strArray[1] = data.GetCardName(card);
            strArray[2] = "" + card ["FirstName"];
            strArray[3] = "" + card ["LastName"];
            strArray[4] = "" + card ["Alias"];
            strArray[5] = "" + card ["Contact"];
            strArray[6] = 
                "" + card ["Address"] + "\r\n" 
                + card ["City"] + " " + card ["PostCode"];
            strArray[7] = "" + card ["City"];
            strArray[8] = "" + card ["Email"];
            strArray[9] = "" + card ["ContactAccounts"];
            strArray[10] = "" + card ["EmailAccounts"];
            strArray[11] = "" + card ["Phone"];
            strArray[12] = "" + card ["CellPhone"];
            strArray[13] = "" + card ["Fax"];
        } else {
            // Without a card record, fixed sample values fill the customer fields, so a template
            // can be previewed.
            strArray[0] = "false";
            strArray[1] = "Homer Simpson";
            strArray[2] = "Homer";
            strArray[3] = "Simpson";
            strArray[4] = "dohboy";
            strArray[5] = "Marge";
            strArray[6] = "742 Evergreen Terrace\r\nSpringfield 0000";
            strArray[7] = "Springfield";
            strArray[8] = "chunkylover53@aol.com";
            strArray[9] = "Marge Simpson";
            strArray[10] = "marge@email.com";
            strArray[11] = "08 012 3456";
            strArray[12] = "0508 000 0000";
            strArray[13] = "08 012 3457";
        }
        float num;
        string str;
        decimal num1;
        decimal num2;
        
        DateTime dateTime;
        decimal num3;
        decimal num4;
        decimal num5;
        decimal num6;
        if (sale != null) {
            strArray[14] = Utilities.Time.ShortDateString((DateTime)sale["Date"]);
            strArray[15] = Sale.StatusText.FromStatus(Utilities.Ddb.GetIntValue(sale, "Status"));
            strArray[16] = "" + sale ["Label"];
            strArray[17] = "" + sale ["Comments"];
            dateTime = Utilities.Ddb.GetDateTimeValue(sale, "Date");
            TimeSpan timeSpan = DateTime.Now.Subtract(dateTime);
            // A sale dated in the future gives a negative span, so the elapsed text stays empty
            // rather than showing a negative count.
            if (timeSpan.TotalHours < (double)0) {
                strArray[18] = "";
            } else if (timeSpan.TotalDays > (double)14) {
                // The weeks branch starts after more than 14 days. For example, 17.5 days shows as
                // "2 weeks and 3 days": the weeks are truncated from 17.5 / 7, and the days are 17
                // % 7.
                strArray[18] = string.Format("{0:D}", (int)(timeSpan.TotalDays / (double)7)) + " weeks and " + string.Format("{0:D}", (int)timeSpan.TotalDays % 7) + " days";
            } else if (timeSpan.TotalHours > (double)36) {
                strArray[18] = string.Format("{0:D}", (int)timeSpan.TotalDays) + " days";
            } else {
                strArray[18] = string.Format("{0:D}", (int)timeSpan.TotalHours) + " hours";
            }
            strArray[19] = Utilities.Ddb.GetStrValue(sale, "Number");
            strArray[20] = Utilities.Ddb.GetStrValue(sale, "PurchaseOrderNumber");
            // This branch reads options.general, even though options is null-checked only further
            // down.
            strArray[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            // The source ID goes straight into the DataTable filter expression. When no row
            // matches, the source label is left empty.
            dRows1 = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
            if (dRows1.Length > 0) {
                strArray[22] = "" + dRows1[0]["Label"];
            } else {
                strArray[22] = "";
            }
            strArray[23] = Utilities.Ddb.GetStrValue(sale, "TrackingNumber");
            // When the shipping method ID matches no row, the method label is an empty string.
            dRows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (dRows.Length == 0) {
                str = "";
            } else {
                str = Utilities.Ddb.GetStrValue(dRows[0], "Label");
            }
            strArray[24] = str;
            num6 = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            strArray[25] = Utilities.Strings.Decimal2DollarString(num6);
            num5 = Utilities.Ddb.GetDecimalValue(sale, "Subtotal");
            num4 = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            // Whatever is left of the total after shipping and subtotal is shown here. For
            // example, a total of 80.00 with shipping 5.00 and subtotal 75.00 gives 0.00.
            num3 = Utilities.Ddb.GetDecimalValue(sale, "Total") - num4 - num5;
            strArray[26] = Utilities.Strings.Decimal2DollarString(num3);
            num2 = Utilities.Ddb.GetDecimalValue(sale, "Total");
            strArray[27] = Utilities.Strings.Decimal2DollarString(num2);
            num = (float)(options.general.tax_rate / (double)100);
            // The total is read as tax-inclusive and the tax part is total * r / (1 + r). At a 15
            // percent rate on a total of 115.00, that gives 115 * 0.15 / 1.15 = 15.00. The float
            // casts can shift the last cent.
            num1 = (decimal)(float)((float)Utilities.Ddb.GetDecimalValue(sale, "Total") * (num / (1 + (double)num)));
            strArray[28] = Utilities.Strings.Decimal2DollarString(num1);
        } else {
            strArray[14] = "DD/MM/YYYY";
            strArray[15] = "The Sale Status";
            strArray[16] = "The Sale Label";
            strArray[17] = "Customer Comment";
            strArray[18] = "X days";
            strArray[19] = "123";
            strArray[20] = "PO1234";
            strArray[21] = "00001";
            strArray[22] = "The Sale Source";
            strArray[23] = "AB015982349XY";
            strArray[24] = "Some Courier Company";
            strArray[25] = "$5.00";
            strArray[26] = "$0.00";
            strArray[27] = "$80.00";
            strArray[28] = "$10.00";
        }
        // This branch also reads data.Configuration. When options is given but data is null, it
        // fails here.
        if (options != null) {
            strArray[29] = data.Configuration.WebshopName;
            strArray[30] = data.Configuration.CompanyBankAccount;
            strArray[31] = data.Configuration.CompanyPhone;
            strArray[32] = data.Configuration.CompanyAddress;
            // When no user has the current ID, the user named "Admin" is tried instead. The user's
            // own details are used only when exactly one row matches, and otherwise the sample
            // staff values fill these fields.
            dRows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
            if (dRows.Length == 0) {
                dRows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
            }
            if (dRows.Length == 1) {
                strArray[33] = "" + dRows[0]["FirstName"];
                strArray[34] = "" + dRows[0]["LastName"];
                strArray[35] = "" + dRows[0]["Title"];
                strArray[36] = "" + dRows[0]["Phone"];
            } else {
                strArray[33] = "Bob";
                strArray[34] = "Smith";
                strArray[35] = "Dr";
                strArray[36] = "555 789123";
            }
        } else {
            strArray[29] = "Webshop";
            strArray[30] = "123-4567889-00";
            strArray[31] = "555 9123589";
            strArray[32] = "9 Long Lane, Someplace, Somewhere";
            strArray[33] = "Bob";
            strArray[34] = "Smith";
            strArray[35] = "Dr";
            strArray[36] = "555 789123";
        }

        // The name and value pairs are registered and translated through static members of
        // Macros.MacroData, so the instance created here does not take part.
        Macros.MacroData macroDatum = new Macros.MacroData();
        int num10 = 0;
        while (num10 < macroNames.Length) {
            Macros.MacroData.add_macro(macroNames[num10], strArray[num10]);
            num10 += 1;
        }
        string str3 = Macros.MacroData.translate(@in);
        return str3;
    }

    /// <summary>
    /// This has the same field mapping as TranslateMacros, and both must stay in step with the
    /// macro name list.
    /// </summary>
    internal static string TranslateCommentMacros(DataRow sale, DataRow card, SqlDatabase.Database data, Options options, string @in) {
        string[] macroNames = AuctionManagerResources.Macros.Strings();
        string[] strArray;
        strArray = new String[macroNames.Length];
        DataRow[] dRows;
        DataRow[] dRows1;

        dRows1 = null;
        dRows = null;
        if (card != null) {
            strArray[0] = "" + card ["Business"];
            strArray[1] = data.GetCardName(card);
            strArray[2] = "" + card ["FirstName"];
            strArray[3] = "" + card ["LastName"];
            strArray[4] = "" + card ["Alias"];
            strArray[5] = "" + card ["Contact"];
            strArray[6] = 
                "" + card ["Address"] + "\r\n" 
                + card ["City"] + " " + card ["PostCode"];
            strArray[7] = "" + card ["City"];
            strArray[8] = "" + card ["Email"];
            strArray[9] = "" + card ["ContactAccounts"];
            strArray[10] = "" + card ["EmailAccounts"];
            strArray[11] = "" + card ["Phone"];
            strArray[12] = "" + card ["CellPhone"];
            strArray[13] = "" + card ["Fax"];
        } else {
            strArray[0] = "false";
            strArray[1] = "Homer Simpson";
            strArray[2] = "Homer";
            strArray[3] = "Simpson";
            strArray[4] = "dohboy";
            strArray[5] = "Marge";
            strArray[6] = "742 Evergreen Terrace\r\nSpringfield 0000";
            strArray[7] = "Springfield";
            strArray[8] = "chunkylover53@aol.com";
            strArray[9] = "Marge Simpson";
            strArray[10] = "marge@email.com";
            strArray[11] = "08 012 3456";
            strArray[12] = "0508 000 0000";
            strArray[13] = "08 012 3457";
        }
        float num;
        string str;
        decimal num1;
        decimal num2;
        
        DateTime dateTime;
        decimal num3;
        decimal num4;
        decimal num5;
        decimal num6;
        if (sale != null) {
            strArray[14] = Utilities.Time.ShortDateString((DateTime)sale["Date"]);
            strArray[15] = Sale.StatusText.FromStatus(Utilities.Ddb.GetIntValue(sale, "Status"));
            strArray[16] = "" + sale ["Label"];
            strArray[17] = "" + sale ["Comments"];
            dateTime = Utilities.Ddb.GetDateTimeValue(sale, "Date");
            TimeSpan timeSpan = DateTime.Now.Subtract(dateTime);
            if (timeSpan.TotalHours < (double)0) {
                strArray[18] = "";
            } else if (timeSpan.TotalDays > (double)14) {
                strArray[18] = string.Format("{0:D}", (int)(timeSpan.TotalDays / (double)7)) + " weeks and " + string.Format("{0:D}", (int)timeSpan.TotalDays % 7) + " days";
            } else if (timeSpan.TotalHours > (double)36) {
                strArray[18] = string.Format("{0:D}", (int)timeSpan.TotalDays) + " days";
            } else {
                strArray[18] = string.Format("{0:D}", (int)timeSpan.TotalHours) + " hours";
            }
            strArray[19] = Utilities.Ddb.GetStrValue(sale, "Number");
            strArray[20] = Utilities.Ddb.GetStrValue(sale, "PurchaseOrderNumber");
            strArray[21] = data.getInvoiceNumber(data.Configuration.SaleInvoiceNumberFormat, sale, options.general.current_user_id);
            dRows1 = data.databaseDataSet.SaleSource.Select("ID = " + sale["Source"]);
            if (dRows1.Length > 0) {
                strArray[22] = "" + dRows1[0]["Label"];
            } else {
                strArray[22] = "";
            }
            strArray[23] = Utilities.Ddb.GetStrValue(sale, "TrackingNumber");
            dRows = data.databaseDataSet.ShippingMethods.Select("ID = " + sale["ShippingMethodID"]);
            if (dRows.Length == 0) {
                str = "";
            } else {
                str = Utilities.Ddb.GetStrValue(dRows[0], "Label");
            }
            strArray[24] = str;
            num6 = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            strArray[25] = Utilities.Strings.Decimal2DollarString(num6);
            num5 = Utilities.Ddb.GetDecimalValue(sale, "Subtotal");
            num4 = Utilities.Ddb.GetDecimalValue(sale, "ShippingCost");
            num3 = Utilities.Ddb.GetDecimalValue(sale, "Total") - num4 - num5;
            strArray[26] = Utilities.Strings.Decimal2DollarString(num3);
            num2 = Utilities.Ddb.GetDecimalValue(sale, "Total");
            strArray[27] = Utilities.Strings.Decimal2DollarString(num2);
            num = (float)(options.general.tax_rate / (double)100);
            num1 = (decimal)(float)((float)Utilities.Ddb.GetDecimalValue(sale, "Total") * (num / (1 + (double)num)));
            strArray[28] = Utilities.Strings.Decimal2DollarString(num1);
        } else {
            strArray[14] = "DD/MM/YYYY";
            strArray[15] = "The Sale Status";
            strArray[16] = "The Sale Label";
            strArray[17] = "Customer Comment";
            strArray[18] = "X days";
            strArray[19] = "123";
            strArray[20] = "PO1234";
            strArray[21] = "00001";
            strArray[22] = "The Sale Source";
            strArray[23] = "AB015982349XY";
            strArray[24] = "Some Courier Company";
            strArray[25] = "$5.00";
            strArray[26] = "$0.00";
            strArray[27] = "$80.00";
            strArray[28] = "$10.00";
        }
        if (options != null) {
            strArray[29] = data.Configuration.WebshopName;
            strArray[30] = data.Configuration.CompanyBankAccount;
            strArray[31] = data.Configuration.CompanyPhone;
            strArray[32] = data.Configuration.CompanyAddress;
            dRows = data.databaseDataSet.Users.Select("ID = " + options.general.current_user_id);
            if (dRows.Length == 0) {
                dRows = data.databaseDataSet.Users.Select("Username = '" + "Admin" + "'");
            }
            if (dRows.Length == 1) {
                strArray[33] = "" + dRows[0]["FirstName"];
                strArray[34] = "" + dRows[0]["LastName"];
                strArray[35] = "" + dRows[0]["Title"];
                strArray[36] = "" + dRows[0]["Phone"];
            } else {
                strArray[33] = "Bob";
                strArray[34] = "Smith";
                strArray[35] = "Dr";
                strArray[36] = "555 789123";
            }
        } else {
            strArray[29] = "Webshop";
            strArray[30] = "123-4567889-00";
            strArray[31] = "555 9123589";
            strArray[32] = "9 Long Lane, Someplace, Somewhere";
            strArray[33] = "Bob";
            strArray[34] = "Smith";
            strArray[35] = "Dr";
            strArray[36] = "555 789123";
        }

        Macros.MacroData macroDatum = new Macros.MacroData();
        int num10 = 0;
        while (num10 < macroNames.Length) {
            Macros.MacroData.add_macro(macroNames[num10], strArray[num10]);
            num10 += 1;
        }
        string str3 = Macros.MacroData.translate(@in);
        return str3;
    }

    /// <summary>
    /// Line breaks from multi-line values such as the address become single spaces, so the comment
    /// stays on one line.
    /// </summary>
    internal static string FormatComment(string comment_format, DataRow sale, DataRow card, SqlDatabase.Database data, Options options) {
        string comment_text = TranslateCommentMacros(sale, card, data, options, comment_format).Replace("\r\n", " ");
        return comment_text;
    }
}
