using System;

/// <summary>
/// The codes stored in Sales.Status and Sales.Source. Statuses run in order, so "status n or later"
/// is Status >= n, and the sales filter keeps status n in bit 1 << n.
/// </summary>
public class Sale
{
    public class Status
    {
        public const int Pending = 0, FundsReceived = 1, Shipped = 2, Complete = 3, Cancelled = 4, Quote = 5;

        /// <summary>
        /// The status whose label is text, or -1 for any other text such as "Any Status".
        /// </summary>
        public static int FromStatusText(string text)
        {
            return Array.IndexOf(StatusText.labels, text);
        }
    }

    public class StatusText
    {
        public const string Pending = "Pending", FundsReceived = "Funds Received", Shipped = "Shipped", Complete = "Complete", Cancelled = "Cancelled";

        // Indexed by status.
        internal static readonly string[] labels = { Pending, FundsReceived, Shipped, Complete, Cancelled, "Quote" };

        public static string FromStatus(int status)
        {
            return (status >= 0 && status < labels.Length) ? labels[status] : "";
        }
    }

    /// <summary>
    /// SaleSource IDs of the fixed sources: Trade Me is 0 and Webshop 1, neither can be removed, and
    /// Other follows them.
    /// </summary>
    public class Source
    {
        public const int Webshop = 1, Other = 2;
    }
}

/// <summary>
/// Kinds of sale history entry.
/// </summary>
public class SaleHistory
{
    public class Type
    {
        public const int Unknown = -1;
    }
}
