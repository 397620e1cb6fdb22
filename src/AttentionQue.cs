/*
 * Answers questions about a queue of items needing attention, held in two DataTables: item rows
 * that carry a QueID, and data rows that point back to an item through QueItemID. Most existence
 * checks join the two tables on ID = QueItemID and filter the joined rows with a DataTable.Select
 * expression built from one queue ID plus a target, question, user or data key, reporting whether
 * a matching entry is already present. The simpler checks read only the item table. GenerateLabel
 * turns one item into display text: a length-capped reminder text, the caller's own label, or a
 * count of the item's data rows formatted through QuantityLabelFromTemplate. The class only reads
 * the tables it is given and never changes or disposes them.
 */
using System;
using System.Linq;
using Utilities;
using System.Data;
using SqlDatabase;

/// <summary>
/// Disposable only by pattern: Dispose releases nothing, so the two tables stay with whoever passed
/// them in.
/// </summary>
public class AttentionQue : IDisposable
{
    public bool working = false;
    // =========================================================================
    public DataTable itemsTable;
    /// <summary>
    /// Data rows; each links to its item through QueItemID, and the filters read ID, TargetID, Text
    /// and Text2.
    /// </summary>
    public DataTable dataTable;
    // =========================================================================
    public AttentionQue(DataTable items, DataTable data)
    {
        // Only references are stored, so later changes made elsewhere to these tables are seen by
        // every later check.
        itemsTable = items;
        dataTable = data;
    }
    // =========================================================================
    public bool ShippingLabelExists(Database data, string label)
    {
        // The Database argument is used only as the lock object, so this check cannot run while
        // other code holds a lock on the same databaseDataSet.
        lock (data.databaseDataSet)
        {
            string label_to_look_for;
            DataRow[] existing;

            try
            {
                // The same upper-casing and RemoveChars call is applied to the label and to each
                // stored text, so both sides are compared in the same form. A null label throws
                // here; the catch below turns that into false.
                label_to_look_for = Strings.RemoveChars(label.ToUpper(),
                                                        " " + Environment.NewLine);
                // The filter names columns as AttentionQueItems.X and AttentionQueData.X, so it
                // relies on the joined table carrying those prefixed names; if it does not, Select
                // throws and the method returns false.
                DataTable j = Ddb.JoinTables(itemsTable, dataTable,
                                             "ID", "QueItemID");
                existing = j.Select("AttentionQueItems.QueID = " + Constants.AttentionQueShippingLabelPrintTradesafe);

                for (int i = 0; i < existing.Length; i++)
                {
                    // Text and Text2 are joined before matching, so a label split across the two
                    // fields still matches.
                    string text = Ddb.GetStrValue(existing[i], "AttentionQueData.Text") + Ddb.GetStrValue(existing[i], "AttentionQueData.Text2");
                    text = Strings.RemoveChars(text.ToUpper(), " " + Environment.NewLine);
                    // Matches in either direction: a stored 'XAB12Y' contains the label 'AB12',
                    // and the label 'AB12' contains a stored 'B1', so both return true. An empty
                    // stored text is contained in every label and also counts as a match.
                    if (text.Contains(label_to_look_for) || label_to_look_for.Contains(text))
                        return true;
                }
            }
            catch (Exception) { }
            // Reached when no row matched, or when anything in the try threw.
            return false;
        }
    }
    // =========================================================================
    public bool TradeMeSaleExists(Database data, int targetID)
    {
        // Same locking and catch-to-false handling as ShippingLabelExists: any exception,
        // including a bad column name in the filter, gives false rather than an error.
        lock (data.databaseDataSet)
        {
            DataRow[] existing = null;
            try
            {
                DataTable j = Ddb.JoinTables(itemsTable, dataTable,
                                             "ID", "QueItemID");
                existing = j.Select("(AttentionQueItems.QueID = " + Constants.AttentionQueTrademeSale + ") " +
                                    "AND (AttentionQueData.TargetID = " + targetID + ")");
                if (existing.Length > 0)
                    return true;
            }
            catch (Exception) { }

            return false;
        }
    }
    // =========================================================================
    public bool TradeMeQuestionExists(Database data, int questionID)
    {
        lock (data.databaseDataSet)
        {
            DataRow[] existing = null;
            try
            {
                DataTable j = Ddb.JoinTables(itemsTable, dataTable,
                                             "ID", "QueItemID");
                // Text2 is compared as a quoted string, so 42 matches a stored '42' but not '042'
                // or ' 42'.
                existing = j.Select("(AttentionQueItems.QueID = " + Constants.AttentionQueTradeMeQuestion + ") " +
                                    "AND (AttentionQueData.Text2 = '" + questionID + "')");
                if (existing.Length > 0)
                    return true;
            }
            catch (Exception) { }

            return false;
        }
    }
    // =========================================================================
    public bool WebshopSaleExists(Database data, int targetID)
    {
        lock (data.databaseDataSet)
        {
            DataRow[] existing = null;
            try
            {
                DataTable j = Ddb.JoinTables(itemsTable, dataTable,
                                             "ID", "QueItemID");
                existing = j.Select("(AttentionQueItems.QueID = " + Constants.AttentionQueWebshopSale + ") " +
                                    "AND (AttentionQueData.TargetID = " + targetID + ")");
                if (existing.Length > 0)
                    return true;
            }
            catch (Exception) { }

            return false;
        }
    }
    // =========================================================================
    public bool ReminderExists(Database data, int targetID, int userID)
    {
        lock (data.databaseDataSet)
        {
            DataRow[] existing = null;
            try
            {
                DataTable j = Ddb.JoinTables(itemsTable, dataTable,
                                             "ID", "QueItemID");
                // This check alone is also tied to a user: the same target with a different UserID
                // does not count as a match.
                existing = j.Select("(AttentionQueItems.QueID = " + Constants.AttentionQueReminder + ") " +
                                    "AND (AttentionQueData.TargetID = " + targetID + ") " +
                                    "AND (AttentionQueItems.UserID = " + userID + ")");
                if (existing.Length > 0)
                    return true;
            }
            catch (Exception) { }

            return false;
        }
    }
    // =========================================================================
    public bool FeedbackExists(Database data, int targetID)
    {
        lock (data.databaseDataSet)
        {
            DataRow[] existing = null;
            try
            {
                DataTable j = Ddb.JoinTables(itemsTable, dataTable,
                                             "ID", "QueItemID");
                existing = j.Select("(AttentionQueItems.QueID = " + Constants.AttentionQueFeedback + ") " +
                                    "AND (AttentionQueData.TargetID = " + targetID + ")");
                if (existing.Length > 0)
                    return true;
            }
            catch (Exception) { }

            return false;
        }
    }
    // =========================================================================
    public bool InternalMessageExists(int queueItemID)
    {
        DataRow[] existing = null;

        // Reads only the item table, without the lock or the try used above, so a Select error
        // reaches the caller.
        existing = itemsTable.Select("ID = " + queueItemID);

        return (existing.Length > 0);
    }
    // =========================================================================
    public bool Exists(int queID, int queDataItemID)
    {
        DataRow[] existing = null;
        DataTable j = null;

        j = Ddb.JoinTables(itemsTable, dataTable, "ID", "QueItemID");
        // Matches on the data row's own ID, not on TargetID. Like the overload below, this runs
        // without a lock and lets exceptions through.
        existing = j.Select("(AttentionQueItems.QueID = " + queID + ") " +
                            "AND (AttentionQueData.ID = " + queDataItemID + ")");

        return (existing.Length > 0);
    }
    // =========================================================================
    public bool Exists(int queID)
    {
        DataRow[] existing = null;

        // True when the queue has at least one item, whether or not that item has any data rows.
        existing = itemsTable.Select("QueID = " + queID);

        return (existing.Length > 0);
    }
    // =========================================================================
    public static string QuantityLabelFromTemplate(string templateString, int quantity)
    {
        // This allows a string to be passed in such as "# message* for stock checking".
        // The number will be inserted in place of the #.
        // The * denotes that an "s" should be printed when the quantity is more than 1
            
        string s = quantity > 1 ? "s" : "";
        // Every '#' and every '*' is replaced. With quantity 3, '# Unanswered Question*' gives '3
        // Unanswered Questions'; with 1 or 0 the '*' becomes empty, giving '1 Unanswered Question'
        // or '0 Unanswered Question'.
        return templateString.Replace("#", "" + quantity).Replace("*", s);
    }
    // =========================================================================
    public string GenerateLabel(int id, string label, DataTable reminders)
    {
        DataRow[] rows;
        DataRow[] dataRows, reminderRows = null;

        // Get the queItem based on the id
        rows = itemsTable.Select("ID = " + id);

        // If there's one found, get it's type
        if (rows.Length == 1)
        {
            // When zero or several items share this ID, control skips to the empty string at the
            // end.
            int queID = Ddb.GetIntValue(rows[0], "QueID");
            if (queID == Constants.AttentionQueReminder)
            {
                // For reminders, the item's TargetID is the key into the caller's reminders table,
                // and the text comes from there rather than from the data rows.
                reminderRows = reminders.Select("ID = " + rows[0]["TargetID"]);
                // A missing or duplicated reminder skips the other branches and ends at the empty
                // string.
                if (reminderRows.Length == 1)
                    return Strings.CapLength("" + reminderRows[0]["Text"], Constants.MaximumReminderLabelLength, "...");
            }
            else if (queID == Constants.AttentionQueClosingAuctions ||
                     queID == Constants.AttentionQueClosingUnsold ||
                     queID == Constants.AttentionQueAnsweringQuestions)
            {
                // These queue types show the caller's label unchanged and never look at data rows.
                return label;
            }
            else
            {
                // Get all queItemData rows that belong to me as a group
                dataRows = dataTable.Select("QueItemID = " + id);

                // The number shown is the count of data rows grouped under this item; for example,
                // 2 rows give '2 Unanswered Questions'.
                if (queID == Constants.AttentionQueTradeMeQuestion)
                    return QuantityLabelFromTemplate("# Unanswered Question*", dataRows.Length);

                // The feedback template has no '*', so it never gains a plural 's'.
                if (queID == Constants.AttentionQueFeedback)
                    return QuantityLabelFromTemplate("# New Feedback", dataRows.Length);
                    
                if (queID == Constants.AttentionQueTrademeSale)
                    return QuantityLabelFromTemplate("# New Trademe Sale*", dataRows.Length);

                if (queID == Constants.AttentionQueWebshopSale)
                    return QuantityLabelFromTemplate("# New Webshop Sale*", dataRows.Length);

                // Here '#' sits in the middle of the template: 3 rows give 'Print 3 Shipping
                // Labels'.
                if (queID == Constants.AttentionQueShippingLabelPrintTradesafe)
                    return QuantityLabelFromTemplate("Print # Shipping Label*", dataRows.Length);
            }
        }

        // Also returned for any queue type that none of the branches above handles.
        return "";
    }
    // =========================================================================
    public string GenerateReminderLabel(int id, DataTable reminders)
    {
        DataRow[] reminderRows = null;

        // Same lookup and length cap as the reminder branch of GenerateLabel, but keyed directly
        // by reminder ID instead of through a queue item.
        reminderRows = reminders.Select("ID = " + id);
        if (reminderRows.Length == 1)
            return Strings.CapLength("" + reminderRows[0]["Text"], Constants.MaximumReminderLabelLength, "...");
        else
            return "";
    }
    // =========================================================================
    protected virtual void Dispose(bool disposing)
    {
    }
    // =========================================================================
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
