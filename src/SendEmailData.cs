/*
 * Carries one email send request: the sale, the template row, the history type, the user, a label,
 * attachment paths and a target. The constructor sets empty or unknown defaults, so attachments
 * starts as an empty array, not null.
 */
using System;

using AutomatedSaleEmail;
using SqlDatabase;
using Utilities;

public class SendEmailData
{
    public databaseDataSet.SalesRow sale;
    public databaseDataSet.EmailTemplatesRow email;
    public int saleHistoryType;
    public int userID;
    public string templateLabel;
    public string[] attachments;
    public int targetID;

    public SendEmailData()
    {
        sale = null;
        saleHistoryType = SaleHistory.Type.Unknown;
        userID = -1;
        templateLabel = "";
        Array.Resize<string>(ref attachments, 0);
        targetID = 0;
    }
}
