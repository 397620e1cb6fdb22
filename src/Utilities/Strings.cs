using System;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace Utilities
{
    /// <summary>
    /// Number and text conversions. Numbers are written and read with the invariant culture, so
    /// a dollar string made by Decimal2DollarString always parses back. Text that can't be read
    /// gives 0.
    /// </summary>
    public static class Strings
    {
        /// <summary>For example 15 gives "$15.00", -2.5 gives "-$2.50", and (7.5, 4) gives "$7.5000".</summary>
        public static string Decimal2DollarString(decimal d, int decimals = 2, string symbol = "$")
        {
            d = Math.Round(d, decimals, MidpointRounding.AwayFromZero);
            return (d < 0 ? "-" : "") + symbol + Math.Abs(d).ToString("F" + decimals, CultureInfo.InvariantCulture);
        }

        public static decimal DollarString2Decimal(string text)
        {
            decimal value;
            decimal.TryParse(Plain(text), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// Evaluates what was typed in a number or price box, such as "$2.50" or "3*1.5+2". Text
        /// that doesn't evaluate gives 0.
        /// </summary>
        public static decimal Calculation(string text)
        {
            string expression = Plain(text);
            if (expression.Length == 0)
                return 0m;
            try
            {
                return Convert.ToDecimal(new DataTable().Compute(expression, ""), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return 0m;
            }
        }

        private static string Plain(string text)
        {
            return (text ?? "").Replace("$", "").Replace(",", "").Trim();
        }

        public static int ToInt(string text)
        {
            int value;
            int.TryParse((text ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static decimal ToDecimal(string text)
        {
            decimal value;
            decimal.TryParse((text ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static double ToDouble(string text)
        {
            double value;
            double.TryParse((text ?? "").Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>value padded with zeros to digits, for example (12, 4) gives "0012".</summary>
        public static string ToString(int value, int digits)
        {
            return value.ToString("D" + digits, CultureInfo.InvariantCulture);
        }

        /// <summary>Text longer than maxLength is cut so that, with suffix added, it is maxLength long.</summary>
        public static string CapLength(string text, int maxLength, string suffix)
        {
            if (text.Length <= maxLength)
                return text;
            return text.Substring(0, Math.Max(0, maxLength - suffix.Length)) + suffix;
        }

        /// <summary>text without any of the characters in chars.</summary>
        public static string RemoveChars(string text, string chars)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (chars.IndexOf(c) < 0)
                    result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>"RRGGBB", without the '#'.</summary>
        public static string ColorToHexString(Color colour)
        {
            return colour.R.ToString("X2") + colour.G.ToString("X2") + colour.B.ToString("X2");
        }
    }
}
