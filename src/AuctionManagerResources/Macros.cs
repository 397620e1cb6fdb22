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
                "[CardIsBusiness]", "[CardName]", "[CardFirstName]", "[CardLastName]",
                "[CardAlias]", "[CardContact]", "[CardAddress]", "[CardCity]",
                "[CardEmail]", "[CardContactAccounts]", "[CardEmailAccounts]",
                "[CardPhone]", "[CardCellPhone]", "[CardFax]",
                "[SaleDate]", "[SaleStatus]", "[SaleLabel]", "[SaleComments]", "[SaleAge]",
                "[SaleNumber]", "[SalePurchaseOrderNumber]", "[SaleInvoiceNumber]", "[SaleSource]",
                "[SaleTrackingNumber]", "[SaleShippingMethod]", "[SaleShipping]", "[SaleDiscount]",
                "[SaleTotal]", "[SaleGST]",
                "[WebshopName]", "[CompanyBankAccount]", "[CompanyPhone]", "[CompanyAddress]",
                "[UserFirstName]", "[UserLastName]", "[UserTitle]",
                "[UserPhone]"
            };
        }
    }
}
