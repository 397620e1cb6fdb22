using System;
using System.Data;
using Utilities;

/// <summary>
/// The codes stored in PurchaseOrders.Status. They run in the order of the edit dialog's status
/// list (Pending, Paid, Items Received, Complete), whose index is the status.
/// </summary>
public class PurchaseOrder
{
    public class Status
    {
        public const int ItemsReceived = 2, Complete = 3;
    }

    public class StatusText
    {
        public const string Pending = "Pending", Paid = "Paid", ItemsReceived = "Items Received", Complete = "Complete";

        // Indexed by status.
        internal static readonly string[] labels = { Pending, Paid, ItemsReceived, Complete };
    }
}

/// <summary>
/// Kinds of PurchaseOrderHistory row, and the labels of the order's history list.
/// </summary>
public class PurchaseOrderHistory
{
    public class Type
    {
        public const int Added = 0, Edited = 1, StatusChange = 2, ItemsReceived = 3;

        /// <summary>
        /// One history row, e.g. "5/03/2026 10:12 Status changed to Paid by Bob Smith".
        /// </summary>
        public static string GenerateLabel(DataRow line, DataTable users)
        {
            string what;
            int status = Ddb.GetIntValue(line, "Status");

            switch (Ddb.GetIntValue(line, "Type"))
            {
                case Added: what = "Created"; break;
                case Edited: what = "Edited"; break;
                case StatusChange:
                    what = "Status changed to " + ((status >= 0 && status < PurchaseOrder.StatusText.labels.Length) ? PurchaseOrder.StatusText.labels[status] : "" + status);
                    break;
                case ItemsReceived: what = "Items received (" + (int)Ddb.GetDecimalValue(line, "Value") + "%)"; break;
                default: what = "Changed"; break;
            }
            if (Ddb.GetStrValue(line, "Text").Length > 0) what += ": " + Ddb.GetStrValue(line, "Text");

            return Time.ShortDateTimeString(Ddb.GetDateTimeValue(line, "Date")) + " " + what + " by " + user_name(users, Ddb.GetIntValue(line, "UserID"));
        }

        /// <summary>
        /// "Created by ..." from the order's first Added row, or "" when there is none.
        /// </summary>
        public static string GenerateCreatedByLabel(DataRow purchase_order, DataTable users)
        {
            return summary(purchase_order, users, Added, "Date ASC", "Created by ");
        }

        /// <summary>
        /// "Last edited by ..." from the order's latest Edited row, or "" when there is none.
        /// </summary>
        public static string GenerateLastEditedByLabel(DataRow purchase_order, DataTable users)
        {
            return summary(purchase_order, users, Edited, "Date DESC", "Last edited by ");
        }

        private static string summary(DataRow purchase_order, DataTable users, int type, string sort, string prefix)
        {
            DataTable history = purchase_order.Table.DataSet.Tables["PurchaseOrderHistory"];
            DataRow[] rows = history.Select("(PurchaseOrderID = " + purchase_order["ID"] + ") AND (Type = " + type + ")", sort);

            if (rows.Length == 0) return "";
            return prefix + user_name(users, Ddb.GetIntValue(rows[0], "UserID")) + " on " + Time.ShortDateTimeString(Ddb.GetDateTimeValue(rows[0], "Date"));
        }

        private static string user_name(DataTable users, int user_id)
        {
            DataRow[] rows = users.Select("ID = " + user_id);

            if (rows.Length == 0) return "an unknown user";
            string name = (Ddb.GetStrValue(rows[0], "FirstName") + " " + Ddb.GetStrValue(rows[0], "LastName")).Trim();
            return (name.Length > 0) ? name : Ddb.GetStrValue(rows[0], "Username");
        }
    }
}
