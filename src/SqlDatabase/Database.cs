using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using Utilities;

namespace SqlDatabase
{
    /// <summary>
    /// The program's data. On creation it connects to the server that the profile names, creates the
    /// database (with the fixed sale sources, Trade Me 0 and Webshop 1) and each missing table from
    /// databaseDataSet's own schema, and loads every table into
    /// databaseDataSet, where the rest of the program reads and changes it. Pending changes reach the
    /// server through UpdateTable and AddRow. Callers lock databaseDataSet while they use it; the
    /// methods here take the same lock, so they may be called while it is held.
    /// When the server can't be reached it logs why and stays empty, with
    /// options.general.database_loaded false, as the dialogs that guard on that flag expect.
    /// </summary>
    public class Database
    {
        public readonly databaseDataSet databaseDataSet = new databaseDataSet();
        public readonly Configuration Configuration;
        public readonly Functions Functions;
        public readonly Expressions Expressions = new Expressions();

        private readonly string connection_string;
        private readonly Logging log;

        public Database(Options options, Logging log)
        {
            GeneralOptions general = options.general;
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            bool created;

            this.log = log;
            general.database_loaded = false;
            Configuration = new Configuration(this);
            Functions = new Functions(this);

            try
            {
                // An empty computer name is this machine. The instance name (sql_server_name) means
                // nothing to this server and is not used.
                builder.Server = general.sql_computer_name.Length > 0 ? general.sql_computer_name : "127.0.0.1";
                if (general.sql_server_port.Length > 0)
                    builder.Port = uint.Parse(general.sql_server_port);
                builder.UserID = general.sql_username;
                builder.Password = general.sql_password;
                builder.CharacterSet = "utf8mb4";
                builder.ConvertZeroDateTime = true;

                using (MySqlConnection connection = Open(builder.ConnectionString))
                    created = Execute(connection, "CREATE DATABASE IF NOT EXISTS " + Name(general.sql_database_name)) == 1;
                builder.Database = general.sql_database_name;
                connection_string = builder.ConnectionString;

                lock (databaseDataSet)
                {
                    using (MySqlConnection connection = Open(connection_string))
                    {
                        DataTable configuration = new DataTable();

                        foreach (DataTable table in databaseDataSet.Tables)
                        {
                            Execute(connection, CreateTableSql(table));
                            Fill(connection, table, "SELECT * FROM " + Name(table.TableName));
                        }

                        // A new database gets the sale sources that always exist (Sale.Source); the ones
                        // the user adds follow them.
                        if (created)
                        {
                            foreach (string label in new string[] { "Trade Me", "Webshop" })
                            {
                                databaseDataSet.SaleSourceRow source = databaseDataSet.SaleSource.NewSaleSourceRow();

                                source.ID = databaseDataSet.SaleSource.Rows.Count;
                                source.Label = label;
                                databaseDataSet.SaleSource.Rows.Add(source);
                                SaveRow(connection, source);
                            }
                        }

                        // The shared configuration is one row per setting, so every user sees the same values.
                        Execute(connection, "CREATE TABLE IF NOT EXISTS `Configuration` (`Name` VARCHAR(64) NOT NULL PRIMARY KEY, `Value` MEDIUMTEXT NULL)");
                        Fill(connection, configuration, "SELECT `Name`, `Value` FROM `Configuration`");
                        Configuration.Load(configuration);
                    }
                }
                general.database_loaded = true;
            }
            catch (Exception ex)
            {
                if (log != null)
                    log.Error("#DDB.CON.100", "Error opening database '" + general.sql_database_name + "' on '" + builder.Server + "'. Error: " + ex.ToString());
            }
        }

        /// <summary>
        /// Writes the table's pending changes (added, changed and deleted rows) to the server. New
        /// rows take the server's ID, and rows of other tables that belong to them (the schema's
        /// relationships) follow it. No table here records who changed a row, so user_id is not
        /// stored; write_through false leaves the changes pending.
        /// </summary>
        public bool UpdateTable(DataTable table, int user_id, bool write_through)
        {
            DataRow[] rows;

            if (!write_through)
                return true;

            lock (databaseDataSet)
            {
                try
                {
                    // A copy in table order, so new rows get their IDs in the order they were added.
                    rows = new DataRow[table.Rows.Count];
                    table.Rows.CopyTo(rows, 0);

                    using (MySqlConnection connection = Open(connection_string))
                    {
                        foreach (DataRow row in rows)
                        {
                            if (row.RowState != DataRowState.Unchanged)
                                SaveRow(connection, row);
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (log != null)
                        log.Error("#DDB.UPT.100", "Error saving table '" + table.TableName + "'. Error: " + ex.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// Adds a new row to the table and, with write_through, inserts it on the server; the row then
        /// holds the server's ID. On failure the row is taken out of the table again, so a retry adds
        /// it once.
        /// </summary>
        public bool AddRow(DataTable table, DataRow row, int user_id, bool write_through)
        {
            lock (databaseDataSet)
            {
                bool added = row.RowState == DataRowState.Detached;

                try
                {
                    if (added)
                        table.Rows.Add(row);
                    if (write_through)
                    {
                        using (MySqlConnection connection = Open(connection_string))
                            SaveRow(connection, row);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    if (log != null)
                        log.Error("#DDB.ADD.100", "Error adding a row to table '" + table.TableName + "'. Error: " + ex.ToString());
                    if (added && row.RowState == DataRowState.Added)
                        table.Rows.Remove(row);
                    return false;
                }
            }
        }

        /// <summary>
        /// Adds an entry to a purchase order's history. type is a PurchaseOrderHistory.Type value,
        /// status the new order status (or -1) and value the percent received (or 0).
        /// </summary>
        public bool AddPurchaseOrderHistory(int type, int user_id, string text, int purchase_order_id, int status, decimal value, bool write_through)
        {
            lock (databaseDataSet)
            {
                databaseDataSet.PurchaseOrderHistoryRow row = databaseDataSet.PurchaseOrderHistory.NewPurchaseOrderHistoryRow();

                row.Date = DateTime.Now;
                row.Type = type;
                row.UserID = user_id;
                row.Text = text;
                row.PurchaseOrderID = purchase_order_id;
                row.Status = status;
                row.Value = value;
                return AddRow(databaseDataSet.PurchaseOrderHistory, row, user_id, write_through);
            }
        }

        /// <summary>
        /// Runs the SQL as it is on the server and returns the rows; none when it fails.
        /// </summary>
        public DataRow[] ExecuteSelectQuery(string sql)
        {
            DataTable table = new DataTable();

            try
            {
                using (MySqlConnection connection = Open(connection_string))
                    Fill(connection, table, sql);
                return table.Select();
            }
            catch (Exception ex)
            {
                if (log != null)
                    log.Error("#DDB.ESQ.100", "Error running query '" + sql + "'. Error: " + ex.ToString());
                return new DataRow[0];
            }
        }

        /// <summary>
        /// The card's display name: a business card's LastName, otherwise first and last name.
        /// </summary>
        public string GetCardName(DataRow c)
        {
            if (c == null)
                return "";
            if (c["Business"] is bool && (bool)c["Business"])
                return "" + c["LastName"];
            return ("" + c["FirstName"] + " " + c["LastName"]).Trim();
        }

        public string GetCardName(int c)
        {
            lock (databaseDataSet)
                return GetCardName(Row(databaseDataSet.Cards, c));
        }

        /// <summary>
        /// The name and address of the sale's card, one line each (name, address lines, city and
        /// post code, country, and the phone number when asked), empty lines left out, joined by
        /// seperator.
        /// </summary>
        public string GetSaleCardAddress(DataRow r, string seperator, bool include_phone_number)
        {
            List<string> lines = new List<string>();

            lock (databaseDataSet)
            {
                DataRow card = Row(databaseDataSet.Cards, r["CardID"]);

                if (card == null)
                    return "";
                lines.Add(GetCardName(card));
                lines.AddRange(("" + card["Address"]).Replace("\r\n", "\n").Split('\n'));
                lines.Add("" + card["City"] + " " + card["PostCode"]);
                lines.Add("" + card["Country"]);
                if (include_phone_number)
                    lines.Add("" + card["Phone"]);
            }
            lines = lines.ConvertAll(line => line.Trim());
            lines.RemoveAll(line => line.Length == 0);
            return string.Join(seperator, lines);
        }

        /// <summary>
        /// The sale's invoice number in the given format: the sale's ID, its date and the user.
        /// </summary>
        public string getInvoiceNumber(string configstr, DataRow c, int user_id)
        {
            DateTime date = c["Date"] is DateTime ? (DateTime)c["Date"] : DateTime.Now;

            return generateInvoiceNumber(configstr, date, Convert.ToInt32(c["ID"]), user_id);
        }

        /// <summary>
        /// Fills in an invoice number format. The code names no placeholders, so these follow the
        /// card-number format ("[#]" to "[##########]": the number zero-padded to that width, as in
        /// Module1.FormatCardNumber) and add the date's "[YYYY]", "[YY]", "[MM]", "[DD]" and the
        /// user ID's "[USER]". For example "INV-[#]" and sale 7 give "INV-7"; "INV/[YY][####]" on a
        /// 2024 sale 12 gives "INV/240012".
        /// </summary>
        public string generateInvoiceNumber(string format, DateTime date, int number, int user_id)
        {
            string result = format.Replace("[YYYY]", date.ToString("yyyy")).Replace("[YY]", date.ToString("yy"))
                .Replace("[MM]", date.ToString("MM")).Replace("[DD]", date.ToString("dd")).Replace("[USER]", "" + user_id);
            string hashes = "";

            for (int i = 1; i < 11; i++)
            {
                hashes += "#";
                result = result.Replace("[" + hashes + "]", number.ToString("D" + i));
            }
            return result;
        }

        /// <summary>
        /// The Trade Me listing's questions and answers, oldest first; "" gives those of every listing.
        /// </summary>
        public DataRow[] GetListingAnswers(string listing_number)
        {
            lock (databaseDataSet)
            {
                if (listing_number.Length == 0)
                    return databaseDataSet.ListingQuestions.Select("", "Date ASC");
                return databaseDataSet.ListingQuestions.Select("ListingNumber = '" + listing_number.Replace("'", "''") + "'", "Date ASC");
            }
        }

        /// <summary>
        /// The part numbers of the auction's parts, comma-separated, each once; "" when it has none.
        /// </summary>
        public string GetAuctionPartNumbers(DataRow auction)
        {
            List<string> numbers = new List<string>();

            lock (databaseDataSet)
            {
                foreach (DataRow part in databaseDataSet.AuctionParts.Select("AuctionID = " + auction["ID"], "GroupIndex ASC"))
                {
                    DataRow stock = Row(databaseDataSet.Stock, part["PartID"]);

                    if (stock != null && !numbers.Contains("" + stock["PartNumber"]))
                        numbers.Add("" + stock["PartNumber"]);
                }
            }
            return string.Join(", ", numbers);
        }

        /// <summary>
        /// Stores one configuration setting on the server.
        /// </summary>
        internal void SaveConfiguration(string name, string value)
        {
            try
            {
                using (MySqlConnection connection = Open(connection_string))
                    Execute(connection, "REPLACE INTO `Configuration` (`Name`, `Value`) VALUES (@p0, @p1)", name, value);
            }
            catch (Exception ex)
            {
                if (log != null)
                    log.Error("#DDB.CFG.100", "Error saving configuration '" + name + "'. Error: " + ex.ToString());
            }
        }

        /// <summary>
        /// The table's row with this ID, or null.
        /// </summary>
        internal static DataRow Row(DataTable table, object id)
        {
            DataRow[] rows = (id is int) ? table.Select(table.PrimaryKey[0].ColumnName + " = " + id) : new DataRow[0];

            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// Writes one pending row: a delete, an update of its changed columns or an insert. An added
        /// row with a negative ID gets the server's ID; one with an ID of 0 or more (chosen by the
        /// program, as SaleSource and Users IDs are) keeps it.
        /// </summary>
        private void SaveRow(MySqlConnection connection, DataRow row)
        {
            DataTable table = row.Table;
            DataColumn key = table.PrimaryKey[0];
            MySqlCommand command = new MySqlCommand("", connection);
            List<string> names = new List<string>();
            List<string> values = new List<string>();
            bool added = row.RowState == DataRowState.Added;

            if (row.RowState == DataRowState.Deleted)
            {
                command.CommandText = "DELETE FROM " + Name(table.TableName) + " WHERE " + Name(key.ColumnName) + " = @key";
                command.Parameters.AddWithValue("@key", row[key, DataRowVersion.Original]);
            }
            else
            {
                foreach (DataColumn column in table.Columns)
                {
                    if (added ? (column != key || (int)row[key] >= 0) : !row[column].Equals(row[column, DataRowVersion.Original]))
                    {
                        names.Add(Name(column.ColumnName));
                        values.Add("@p" + values.Count);
                        command.Parameters.AddWithValue(values[values.Count - 1], row[column]);
                    }
                }
                if (added)
                {
                    command.CommandText = "INSERT INTO " + Name(table.TableName) + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", values) + ")";
                }
                else if (names.Count > 0)
                {
                    for (int i = 0; i < names.Count; i++)
                        names[i] += " = " + values[i];
                    command.CommandText = "UPDATE " + Name(table.TableName) + " SET " + string.Join(", ", names) + " WHERE " + Name(key.ColumnName) + " = @key";
                    command.Parameters.AddWithValue("@key", row[key, DataRowVersion.Original]);
                }
            }

            if (command.CommandText.Length > 0)
                command.ExecuteNonQuery();
            if (added && (int)row[key] < 0)
                SetID(row, (int)command.LastInsertedId);
            row.AcceptChanges();
        }

        /// <summary>
        /// Gives a new row its server ID; the rows that belong to it follow.
        /// </summary>
        private static void SetID(DataRow row, int id)
        {
            object old_id = row[row.Table.PrimaryKey[0]];

            row[row.Table.PrimaryKey[0]] = id;
            foreach (DataRelation relation in row.Table.ChildRelations)
            {
                foreach (DataRow child in relation.ChildTable.Select(relation.ChildColumns[0].ColumnName + " = " + old_id))
                    child[relation.ChildColumns[0]] = id;
            }
        }

        private static string CreateTableSql(DataTable table)
        {
            List<string> columns = new List<string>();

            foreach (DataColumn column in table.Columns)
                columns.Add(Name(column.ColumnName) + " " + (column.AutoIncrement ? "INT NOT NULL AUTO_INCREMENT PRIMARY KEY" : SqlType(column.DataType) + " NULL"));
            return "CREATE TABLE IF NOT EXISTS " + Name(table.TableName) + " (" + string.Join(", ", columns) + ")";
        }

        private static string SqlType(Type type)
        {
            if (type == typeof(int))
                return "INT";
            if (type == typeof(decimal))
                return "DECIMAL(19,4)";
            if (type == typeof(bool))
                return "BOOLEAN";
            if (type == typeof(DateTime))
                return "DATETIME";
            if (type == typeof(byte[]))
                return "LONGBLOB";
            return "MEDIUMTEXT";
        }

        private static string Name(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private static MySqlConnection Open(string connection_string)
        {
            MySqlConnection connection = new MySqlConnection(connection_string);

            connection.Open();
            // Without this the server takes an ID of 0 (the first SaleSource) as "make a new ID".
            Execute(connection, "SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_AUTO_VALUE_ON_ZERO')");
            return connection;
        }

        private static int Execute(MySqlConnection connection, string sql, params object[] values)
        {
            using (MySqlCommand command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fills the table from the query. Into a dataset table, only its own columns are filled.
        /// </summary>
        private static void Fill(MySqlConnection connection, DataTable table, string sql)
        {
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, connection))
            {
                if (table.Columns.Count > 0)
                    adapter.MissingSchemaAction = MissingSchemaAction.Ignore;
                adapter.Fill(table);
            }
        }
    }
}
