using System;
using System.Linq;

namespace MelsaLor.Utility.Date
{
    public static class DateUtil
    {
        /// <summary>
        /// Returns the first dayName on or after the 1st of the month, always within days 1-7.
        /// </summary>
        public static DateTime GetFirstDateOfWeekInMonth(DayOfWeek dayName, int month, int year)
        {
            // assume first day normal
            DateTime firstDayOfMonth = new DateTime(year, month, 1);

            // -diff of days forward
            int diff = -((int)firstDayOfMonth.DayOfWeek - (int)dayName);

            // set continuous of days, so add more
            DateTime firstSpecificDayOfWeek = diff < 0 ? firstDayOfMonth.AddDays(7 + diff) : firstDayOfMonth.AddDays(diff);

            return firstSpecificDayOfWeek;
        }

        public static DateTime GetLastDateOfWeekInMonth(DayOfWeek dayName, int month, int year)
        {
            // The first dayName of the next month minus 7 days is the last dayName of this month;
            // AddMonths carries December into January.
            DateTime nextMonth = new DateTime(year, month, 1).AddMonths(1);
            DateTime lastDayOfWeekInNextMonth = GetFirstDateOfWeekInMonth(dayName, nextMonth.Month, nextMonth.Year);
            return lastDayOfWeekInNextMonth.AddDays(-7);
        }

        /// <summary>
        /// Get the a specific day name from the ordinal number
        /// </summary>
        /// <param name="dayName"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <param name="ordinal">
        /// 1: first
        /// 2: second
        /// 3: third
        /// 4: fourt
        /// 5 or more: fifth: GetLastDateOfWeekInMonth(dayName)
        /// </param>
        /// <returns></returns>
        public static DateTime GetOrdinalDateOfSpecificMonth(DayOfWeek dayName, int month, int year, int ordinal)
        {
            DateTime specificDateOfMonth = GetFirstDateOfWeekInMonth(dayName, month, year);
            if (ordinal > 1)
            {
                // For example, with the first Monday on the 4th, ordinal 3 gives the 18th;
                // ordinals of 1 or less give the first occurrence.
                specificDateOfMonth = specificDateOfMonth.AddDays((ordinal - 1) * 7);
            }

            // check exceed time range
            if (specificDateOfMonth.Year != year || specificDateOfMonth.Month != month)
            {
                // An ordinal past the month's end returns the last dayName of the month, not an
                // error.
                return GetLastDateOfWeekInMonth(dayName, month, year);
            }

            return specificDateOfMonth;
        }

        /// <summary>
        /// Retrieve a specific of WEEK DAY by string
        /// </summary>
        /// <param name="dayName"></param>
        /// <returns></returns>
        public static DayOfWeek GetSystemDay(string dayName)
        {
            // Case-insensitive; numeric strings such as "3" also parse, and an unknown name
            // throws.
            return (DayOfWeek)Enum.Parse(typeof(DayOfWeek), dayName, true);
        }
    }
}
