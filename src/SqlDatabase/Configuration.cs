/*
 * Keeps every shared setting as invariant-culture text in one dictionary, keyed by the name of the
 * property that reads or writes it (CallerMemberName). Database creates the Configuration and then
 * fills it from the Configuration table with Load. Each getter converts the stored text back to
 * its type, or returns its default when nothing is stored. Each setter caches the new text and
 * asks Database.SaveConfiguration to write that one row. TradeMeFees reads through the same Get,
 * with its names prefixed "TradeMeFees.".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace SqlDatabase
{
    /// <summary>
    /// Settings that every user shares. They are kept in the database's Configuration table (one row
    /// per setting, named as its member), loaded with the data, and each one is saved when it is set
    /// to a new value, as the Options dialog does when it saves. A setting never stored has its default.
    /// </summary>
    public class Configuration
    {
        private readonly Database data;
        /// <summary>
        /// Keys are setting names and values the text of the Value column; a NULL Value loads as
        /// "".
        /// </summary>
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>
        /// Built with this instance, so fee reads share the same dictionary and lock.
        /// </summary>
        public readonly TradeMeFees TradeMeFees;

        internal Configuration(Database data)
        {
            this.data = data;
            TradeMeFees = new TradeMeFees(this);
        }

        /// <summary>
        /// Each property's name is its row name, so renaming a property leaves its stored value
        /// under the old name, and the property then reads its default.
        /// </summary>
        public string SaleInvoiceNumberFormat { get => Get("INV-[#]"); set => Set(value); }
        public string CompanyPhone { get => Get(""); set => Set(value); }
        public string CompanyAddress { get => Get(""); set => Set(value); }
        public string CompanyBankAccount { get => Get(""); set => Set(value); }
        public string WebshopName { get => Get(""); set => Set(value); }
        public bool WebshopEnabled { get => Get(false); set => Set(value); }
        public int WebshopServerTimezoneOffset { get => Get(0); set => Set(value); }
        public decimal WebshopBonusTotal { get => Get(0m); set => Set(value); }
        public string WebshopBonusPartList { get => Get(""); set => Set(value); }
        public string TradeMeBonusPartList { get => Get(""); set => Set(value); }
        public bool AddWebshopBonusPart { get => Get(false); set => Set(value); }
        public bool AddTradeMeBonusPart { get => Get(false); set => Set(value); }
        public int SaleSourceDefaultID { get => Get(0); set => Set(value); }
        public int SaleSourceRepeatCustomerID { get => Get(0); set => Set(value); }
        public int SaleDefaultShippingMethodID { get => Get(0); set => Set(value); }
        // 0 lowest, 1 sum, 2 average (Functions.StockLowCheck).
        public int StockCountCheckMethod { get => Get(0); set => Set(value); }
        public bool DivideShippingCosts { get => Get(false); set => Set(value); }
        public bool UpdateStockHistory { get => Get(false); set => Set(value); }
        public int ShippingLabelsPosition { get => Get(0); set => Set(value); }
        public string AuctionTemplatesTextEnd { get => Get(""); set => Set(value); }
        public bool AuctionTemplatesTextEndEnabled { get => Get(false); set => Set(value); }
        public bool AuctionTemplatesCommentEnabled { get => Get(false); set => Set(value); }
        public string AuctionTemplatesComment { get => Get(""); set => Set(value); }
        public string TradeMeUsername { get => Get(""); set => Set(value); }
        public string TradeMePassword { get => Get(""); set => Set(value); }
        public string TradeMeMemberID { get => Get(""); set => Set(value); }
        /// <summary>
        /// No setter: this and PayNowActive change only when Load reads a stored row.
        /// </summary>
        public decimal TradeMeBalance { get => Get(0m); }
        public decimal TradeMeBalanceWarning { get => Get(0m); set => Set(value); }
        public bool TradeMeBalanceWarningEnable { get => Get(false); set => Set(value); }
        public bool TradeMeAutomaticallyPlaceFeedback { get => Get(false); set => Set(value); }
        // -1: no feedback text chosen.
        public int TradeMeAutomaticallyPlaceFeedbackID { get => Get(-1); set => Set(value); }
        public bool PayNowActive { get => Get(false); }

        internal void Load(DataTable table)
        {
            // A later row with the same name overwrites an earlier one, and names absent from the
            // table keep any value the dictionary already holds.
            lock (values)
            {
                foreach (DataRow row in table.Rows)
                    values["" + row["Name"]] = "" + row["Value"];
            }
        }

        /// <summary>
        /// Internal so TradeMeFees can pass its own key instead of the caller's member name.
        /// </summary>
        internal T Get<T>(T default_value, [CallerMemberName] string name = "")
        {
            lock (values)
            {
                string value;

                // Parsed with the invariant culture to match Set: a decimal saved as "12.5" reads
                // back as 12.5m on any locale, and a bool saved as "True" reads back as true.
                if (values.TryGetValue(name, out value))
                    return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
                return default_value;
            }
        }

        private void Set<T>(T value, [CallerMemberName] string name = "")
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            string old_text;

            lock (values)
            {
                // An unchanged value returns before any write, so when the Options dialog saves,
                // only settings that differ from the cache reach the server; the write itself
                // happens after the lock is released.
                if (values.TryGetValue(name, out old_text) && old_text == text)
                    return;
                values[name] = text;
            }
            data.SaveConfiguration(name, text);
        }
    }

    /// <summary>
    /// Trade Me's listing fees, kept in the Configuration table as "TradeMeFees.<fee>".
    /// </summary>
    public class TradeMeFees
    {
        private readonly Configuration configuration;

        internal TradeMeFees(Configuration configuration)
        {
            this.configuration = configuration;
        }

        public decimal TenDays { get => Fee(); }
        public decimal Reserve { get => Fee(); }
        public decimal Subtitle { get => Fee(); }
        public decimal MultiPhoto { get => Fee(); }
        public decimal Gallery { get => Fee(); }
        public decimal Bold { get => Fee(); }
        public decimal Feature { get => Fee(); }
        public decimal Bundle { get => Fee(); }
        public decimal Homepage { get => Fee(); }

        private decimal Fee([CallerMemberName] string name = "")
        {
            // For TenDays the key is "TradeMeFees.TenDays"; a fee with no stored row reads 0.
            return configuration.Get(0m, "TradeMeFees." + name);
        }
    }
}
