using System;

namespace Utilities
{
    /// <summary>
    /// Date helpers. Weeks start on Monday; the financial year starts on 1 April (New Zealand).
    /// Text is in the user's culture.
    /// </summary>
    public static class Time
    {
        /// <summary>Days since the start of the week: 0 on Monday up to 6 on Sunday.</summary>
        public static int DayOfWeek(DateTime dt)
        {
            return ((int)dt.DayOfWeek + 6) % 7;
        }

        public static DateTime StartOfToday()
        {
            return DateTime.Today;
        }

        public static DateTime StartOfWeek(DateTime dt)
        {
            return dt.Date.AddDays(-DayOfWeek(dt));
        }

        public static DateTime StartOfMonth(DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, 1);
        }

        public static DateTime StartOfFinancialYear()
        {
            DateTime today = DateTime.Today;
            return new DateTime(today.Month >= 4 ? today.Year : today.Year - 1, 4, 1);
        }

        /// <summary>Week starts from the week holding from to the week holding to.</summary>
        public static int DiffWeeks(DateTime from, DateTime to)
        {
            return (StartOfWeek(to) - StartOfWeek(from)).Days / 7;
        }

        /// <summary>Calendar months from from to to, for example 15 Jan to 3 Mar gives 2.</summary>
        public static int DiffMonths(DateTime from, DateTime to)
        {
            return (to.Year - from.Year) * 12 + to.Month - from.Month;
        }

        public static string MonthString(DateTime dt, bool abbreviated = true)
        {
            return dt.ToString(abbreviated ? "MMM" : "MMMM");
        }

        public static string YearString(DateTime dt, bool abbreviated)
        {
            return dt.ToString(abbreviated ? "yy" : "yyyy");
        }

        public static string ShortDateString(DateTime dt)
        {
            return dt.ToShortDateString();
        }

        public static string ShortTimeString(DateTime dt)
        {
            return dt.ToShortTimeString();
        }

        public static string ShortDateTimeString(DateTime dt)
        {
            return dt.ToShortDateString() + " " + dt.ToShortTimeString();
        }

        public static string LongDateString(DateTime dt)
        {
            return dt.ToLongDateString();
        }
    }
}
