using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SqlDatabase
{
    /// <summary>
    /// Values computed from the loaded tables.
    /// </summary>
    public class Functions
    {
        private readonly Database data;

        internal Functions(Database data)
        {
            this.data = data;
        }

        /// <summary>
        /// The user's name for documents and messages: first and last name, or the user name when
        /// both are empty; "" for an unknown user.
        /// </summary>
        public string GetUsername(int user_id)
        {
            lock (data.databaseDataSet)
            {
                DataRow user = Database.Row(data.databaseDataSet.Users, user_id);
                string name = (user == null) ? "" : ("" + user["FirstName"] + " " + user["LastName"]).Trim();

                return (name.Length > 0 || user == null) ? name : "" + user["Username"];
            }
        }

        public string GetUserFirstName(int user_id)
        {
            lock (data.databaseDataSet)
            {
                DataRow user = Database.Row(data.databaseDataSet.Users, user_id);

                return (user == null) ? "" : "" + user["FirstName"];
            }
        }

        /// <summary>
        /// A SaleParts line's total: Price times Quantity less the Discount percentage. A missing
        /// value counts as 0, as in the reports' line subtotal.
        /// </summary>
        public decimal GetSalePartSubtotal(DataRow row)
        {
            return Decimal(row["Price"]) * Decimal(row["Quantity"]) * (1 - Decimal(row["Discount"]) / 100);
        }

        /// <summary>
        /// The webshop's price of a part for this quantity, or decimal.MinValue when the webshop has
        /// no price for it. From Break2/3/4 units on, Price2/3/4 applies; a special price below that
        /// wins. The wholesale price depends on the customer, which this call does not know, so it
        /// is not used.
        /// </summary>
        public decimal GetWebshopPrice(string partNumber, int quantity)
        {
            lock (data.databaseDataSet)
            {
                DataRow[] products = data.databaseDataSet.WebshopProducts.Select("PartNumber = '" + partNumber.Replace("'", "''") + "'");
                decimal price;

                if (products.Length == 0 || products[0]["Price"] == DBNull.Value)
                    return decimal.MinValue;
                price = (decimal)products[0]["Price"];
                for (int i = 2; i <= 4; i++)
                {
                    if (products[0]["Price" + i] != DBNull.Value && Decimal(products[0]["Break" + i]) > 0 && quantity >= Decimal(products[0]["Break" + i]))
                        price = (decimal)products[0]["Price" + i];
                }
                if (Decimal(products[0]["SpecialPrice"]) > 0 && Decimal(products[0]["SpecialPrice"]) < price)
                    price = (decimal)products[0]["SpecialPrice"];
                return price;
            }
        }

        /// <summary>
        /// How many of the Stock part are ordered and not yet received, over the lines of every
        /// purchase order in the table.
        /// </summary>
        public int GetPartOnOrderQuantity(DataRow part)
        {
            int quantity = 0;

            lock (data.databaseDataSet)
            {
                foreach (DataRow line in data.databaseDataSet.PurchaseOrderParts.Select("PartID = " + part["ID"]))
                {
                    if (Database.Row(data.databaseDataSet.PurchaseOrders, line["PurchaseOrderID"]) != null)
                        quantity += Math.Max(0, (int)(Decimal(line["Quantity"]) - Decimal(line["ReceivedQuantity"])));
                }
            }
            return quantity;
        }

        /// <summary>
        /// Whether the part's stock is below its minimum. A package's (IsBuilt) stock is what its
        /// components can make: each component's count divided by its quantity in the package,
        /// taken as the lowest (method 0), the sum (1) or the average (2) of those.
        /// </summary>
        public bool StockLowCheck(string partNumber, int method)
        {
            lock (data.databaseDataSet)
            {
                DataRow[] parts = data.databaseDataSet.Stock.Select("PartNumber = '" + partNumber.Replace("'", "''") + "'");
                List<decimal> supplies = new List<decimal>();
                decimal count;

                if (parts.Length == 0)
                    return false;
                count = Decimal(parts[0]["Count"]);
                if (parts[0]["IsBuilt"] is bool && (bool)parts[0]["IsBuilt"])
                {
                    foreach (DataRow item in data.databaseDataSet.BuiltStock.Select("BuiltID = " + parts[0]["ID"]))
                    {
                        DataRow component = Database.Row(data.databaseDataSet.Stock, item["PartID"]);

                        if (component != null && Decimal(item["Quantity"]) > 0)
                            supplies.Add(Math.Floor(Decimal(component["Count"]) / Decimal(item["Quantity"])));
                    }
                    if (supplies.Count > 0)
                        count = (method == 1) ? supplies.Sum() : (method == 2) ? supplies.Average() : supplies.Min();
                }
                return count < Decimal(parts[0]["Min"]);
            }
        }

        private static decimal Decimal(object value)
        {
            return (value == DBNull.Value) ? 0 : Convert.ToDecimal(value);
        }
    }

    /// <summary>
    /// Filters for DataTable.Select made from a search box's text.
    /// </summary>
    public class Expressions
    {
        /// <summary>
        /// Stock rows whose part number, description or supplier part number holds every word of
        /// the text; "" (every row) for no words.
        /// </summary>
        public string StockTextToExpression(string userText)
        {
            return TextToExpression(userText, "PartNumber", "Description", "SupplierPartNumber");
        }

        /// <summary>
        /// Cards whose names, contact, e-mail, phone numbers or city hold every word of the text; ""
        /// (every card) for no words.
        /// </summary>
        public string CardsTextToExpression(string userText)
        {
            return TextToExpression(userText, "FirstName", "LastName", "Alias", "Contact", "Email", "Phone", "CellPhone", "City");
        }

        private static string TextToExpression(string text, params string[] columns)
        {
            List<string> terms = new List<string>();

            foreach (string word in (text ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                // Wildcards and brackets in the word are matched as themselves.
                string pattern = Utilities.Expression.EscapeLike(word);
                terms.Add("(" + string.Join(" OR ", columns.Select(column => column + " LIKE '*" + pattern + "*'")) + ")");
            }
            return string.Join(" AND ", terms);
        }
    }
}
