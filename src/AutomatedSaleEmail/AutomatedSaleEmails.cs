/*
 * Holds the fixed set of automated sale email triggers. TriggerData builds a three-entry array of
 * label and description pairs. TriggerTypes gives integer codes 0 to 2 that match those array
 * positions, so a code can index Data directly, with -1 for unknown.
 */
using System;

namespace AutomatedSaleEmail
{
    public class TriggerTypeStructure
    {
        public string Label;
        public string Description;

        public TriggerTypeStructure(string label, string description)
        {
            Label = label;
            Description = description;
        }
    }

    public class TriggerTypes
    {
        public static int NoFeedback = 0;
        public static int NoAddress = 1;
        public static int NoPayment = 2;
        /// <summary>
        /// Unknown is -1, so it can never index Data; check for it before using a code as an index.
        /// </summary>
        public static int Unknown = (-1);
    }

    public class TriggerData
    {
        public TriggerTypeStructure[] Data;

        public TriggerData()
        {
            // Resizing the null field to length 3 allocates the array; each slot is then filled in
            // code order.
            Array.Resize<TriggerTypeStructure>(ref Data, 3);
            Data[0] = new TriggerTypeStructure("No feedback received for Trade Me sales", "This trigger applies to sales created from Trade Me listings that have not received feedback. The trigger is based on the date the sale is shipped/complete.");
            Data[1] = new TriggerTypeStructure("No address received", "This trigger applies to sales that have no address details in the customer card. The trigger is based on the date the sale is created. Select the shipping methods that apply.");
            Data[2] = new TriggerTypeStructure("No payment received", "This trigger applies to sales that are set to pending. The trigger is based on the date the sale is created.");
        }
    }
}
