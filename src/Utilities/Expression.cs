using System.Globalization;

namespace Utilities
{
    /// <summary>Literals for DataTable filter expressions (DataTable.Select and Compute).</summary>
    public static class Expression
    {
        /// <summary>
        /// A date and time literal such as #2024-03-05 14:30:00#. With '#' turned into '\'' the same
        /// text is a valid date in the server's SQL.
        /// </summary>
        public static string DateTime(System.DateTime dt)
        {
            return "#" + dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
        }

        /// <summary>Text for inside a quoted literal: each ' is doubled.</summary>
        public static string EscapeChars(string text)
        {
            return text.Replace("'", "''");
        }

        /// <summary>Text for inside a quoted LIKE pattern: wildcards and brackets match themselves, and each ' is doubled.</summary>
        public static string EscapeLike(string text)
        {
            string pattern = "";

            foreach (char c in text)
                pattern += ("*%[]".IndexOf(c) >= 0) ? "[" + c + "]" : (c == '\'') ? "''" : "" + c;
            return pattern;
        }
    }
}
