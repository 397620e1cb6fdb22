using System.Drawing;

namespace AuctionManager
{
    // Sale documents made as PDF files to attach to an e-mail (SendMailDialog). Each returns the
    // file's path, or null when the document could not be made (the user has been told why).

    static class Printing
    {
        internal static string CreateInvoice(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
        {
            return Module1.PrintInvoiceTemplate(options, data, log, sale, g);
        }

        internal static string CreateCommercialInvoice(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
        {
            return Module1.PrintCommercialInvoiceTemplate(options, data, log, sale, g);
        }

        internal static string CreateQuotation(Options options, SqlDatabase.Database data, Utilities.Logging log, SqlDatabase.databaseDataSet.SalesRow sale, Graphics g)
        {
            return Module1.PrintQuotationTemplate(options, data, log, sale, g);
        }
    }
}
