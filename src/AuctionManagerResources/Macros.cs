namespace AuctionManagerResources
{
    /// <summary>
    /// The macro labels of the e-mail, comment and template text. The macro functions of Module1
    /// fill value i for label i, so the order here is theirs: customer 0-13, sale 14-28, company
    /// 29-32, user 33-36. Sale labels hold "Sale", which greys them out where there is no sale.
    /// </summary>
    public class Macros
    {
        public static string[] Strings()
        {
            return new string[] {
                "<Customer Business>", "<Customer Name>", "<Customer First Name>", "<Customer Last Name>",
                "<Customer Alias>", "<Customer Contact>", "<Customer Address>", "<Customer City>",
                "<Customer Email>", "<Customer Accounts Contact>", "<Customer Accounts Email>",
                "<Customer Phone>", "<Customer Cell>", "<Customer Fax>",
                "<Sale Date>", "<Sale Status>", "<Sale Label>", "<Sale Comments>", "<Sale Age>",
                "<Sale Number>", "<Sale Customer Order Number>", "<Sale Invoice Number>", "<Sale Source>",
                "<Sale Tracking Number>", "<Sale Shipping Method>", "<Sale Shipping>", "<Sale Discount>",
                "<Sale Total>", "<Sale GST>",
                "<Webshop Name>", "<Company Bank Account>", "<Company Phone>", "<Company Address>",
                "<Salesperson First Name>", "<Salesperson Last Name>", "<Salesperson Title>",
                "<Salesperson Phone>"
            };
        }
    }
}
