/// <summary>
/// QueID values of the attention queue's items (AttentionQueItems.QueID), and the longest reminder
/// text its labels show.
/// </summary>
public class Constants
{
    public const int AttentionQueReminder = 1,
                     AttentionQueClosingAuctions = 2,
                     AttentionQueClosingUnsold = 3,
                     AttentionQueAnsweringQuestions = 4,
                     AttentionQueTradeMeQuestion = 5,
                     AttentionQueFeedback = 6,
                     AttentionQueTrademeSale = 7,
                     AttentionQueWebshopSale = 8,
                     AttentionQueShippingLabelPrintTradesafe = 9;

    public const int MaximumReminderLabelLength = 50;
}
