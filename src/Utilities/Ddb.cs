using System;
using System.Collections.Generic;
using System.Data;

namespace Utilities
{
    /// <summary>
    /// DataRow and DataTable helpers. A missing column or a DBNull cell reads as the caller's
    /// default, or as 0, "", false or DateTime.MinValue.
    /// </summary>
    public static class Ddb
    {
        private static object Cell(DataRow r, string name)
        {
            // The name is used as it is, so joined names such as "Sales.Date" work.
            if (r == null || !r.Table.Columns.Contains(name) || r.IsNull(name))
                return null;
            return r[name];
        }

        public static int GetIntValue(DataRow r, string name, int def_value = 0)
        {
            object value = Cell(r, name);
            return value == null ? def_value : Convert.ToInt32(value);
        }

        public static decimal GetDecimalValue(DataRow r, string name, decimal def_value = 0m)
        {
            object value = Cell(r, name);
            return value == null ? def_value : Convert.ToDecimal(value);
        }

        public static string GetStrValue(DataRow r, string name, string def_value = "")
        {
            object value = Cell(r, name);
            return value == null ? def_value : Convert.ToString(value);
        }

        public static bool GetBoolValue(DataRow r, string name)
        {
            object value = Cell(r, name);
            return value != null && Convert.ToBoolean(value);
        }

        public static DateTime GetDateTimeValue(DataRow r, string name)
        {
            object value = Cell(r, name);
            return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        /// <summary>
        /// The cell's value; a DBNull cell gives the column's default value in table, or the empty
        /// value of its type ("" for text).
        /// </summary>
        public static object GetValue(DataRow r, string name, DataTable table)
        {
            object value = Cell(r, name);
            if (value != null)
                return value;
            DataColumn column = table.Columns[name];
            if (column.DefaultValue != DBNull.Value)
                return column.DefaultValue;
            if (column.DataType == typeof(string))
                return "";
            return column.DataType.IsValueType ? Activator.CreateInstance(column.DataType) : null;
        }

        public static int ComputeInt(DataTable table, string expression, string filter)
        {
            object value = table.Compute(expression, filter);
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public static decimal ComputeDecimal(DataTable table, string expression, string filter)
        {
            object value = table.Compute(expression, filter);
            return value == DBNull.Value ? 0m : Convert.ToDecimal(value);
        }

        /// <summary>
        /// Inner join of left and right on left[leftKey] = right[rightKey], taking only the right
        /// rows that match filter. Each result column is named "TableName.Column" after the table
        /// it came from, with that column's type, so a joined table can be renamed and joined again.
        /// </summary>
        public static DataTable JoinTables(DataTable left, DataTable right, string leftKey, string rightKey, string filter = "")
        {
            DataTable result = new DataTable(left.TableName + "_" + right.TableName);
            foreach (DataColumn c in left.Columns)
                result.Columns.Add(left.TableName + "." + c.ColumnName, c.DataType);
            foreach (DataColumn c in right.Columns)
                result.Columns.Add(right.TableName + "." + c.ColumnName, c.DataType);

            Dictionary<string, List<DataRow>> left_rows = new Dictionary<string, List<DataRow>>();
            foreach (DataRow l in left.Select())
            {
                if (l.IsNull(leftKey))
                    continue;
                string key = Convert.ToString(l[leftKey], System.Globalization.CultureInfo.InvariantCulture);
                if (!left_rows.ContainsKey(key))
                    left_rows[key] = new List<DataRow>();
                left_rows[key].Add(l);
            }

            int left_count = left.Columns.Count;
            foreach (DataRow r in right.Select(filter))
            {
                List<DataRow> matches;
                if (r.IsNull(rightKey) || !left_rows.TryGetValue(Convert.ToString(r[rightKey], System.Globalization.CultureInfo.InvariantCulture), out matches))
                    continue;
                foreach (DataRow l in matches)
                {
                    object[] values = new object[result.Columns.Count];
                    l.ItemArray.CopyTo(values, 0);
                    r.ItemArray.CopyTo(values, left_count);
                    result.Rows.Add(values);
                }
            }
            return result;
        }

        /// <summary>
        /// A new row of table, not added to it, holding the values of source for every column the
        /// two share.
        /// </summary>
        public static DataRow CopyDatarow(DataRow source, DataTable table)
        {
            DataRow row = table.NewRow();
            foreach (DataColumn c in table.Columns)
            {
                if (source.Table.Columns.Contains(c.ColumnName))
                    row[c] = source[c.ColumnName];
            }
            return row;
        }

        /// <summary>A positive ID one above the highest in column (1 for an empty table).</summary>
        public static int GetUniqueTableID(DataTable table, string column)
        {
            return Math.Max(GetLastID(table, column), 0) + 1;
        }

        /// <summary>
        /// A negative ID one below the lowest in column (-1 when none is negative), so that a row
        /// not yet saved can't clash with any other.
        /// </summary>
        public static int GetUniqueInvalidTableID(DataTable table, string column)
        {
            int lowest = 0;
            foreach (DataRow r in table.Select())
            {
                if (!r.IsNull(column))
                    lowest = Math.Min(lowest, Convert.ToInt32(r[column]));
            }
            return lowest - 1;
        }

        /// <summary>The highest ID in column, which is the row added last (0 for an empty table).</summary>
        public static int GetLastID(DataTable table, string column)
        {
            int highest = 0;
            bool any = false;
            foreach (DataRow r in table.Select())
            {
                if (r.IsNull(column))
                    continue;
                int id = Convert.ToInt32(r[column]);
                highest = any ? Math.Max(highest, id) : id;
                any = true;
            }
            return highest;
        }
    }
}
