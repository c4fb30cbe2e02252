/*
 * Builds month-relative SQL filter text for a date column. Every public method goes through
 * GetMonthFormat, which shifts the current local time by a month offset and fills the
 * DateDiffMonthFormat template with the field as {0} and the converted date as {1}. The combined
 * methods OR two such predicates together.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using System;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class CalendarMonth : FilterGeneratorBase
    {
        public CalendarMonth()
            : base()
        {
        }

        public string LastMonth(string fieldName)
        {
            return GetMonthFormat(-1, fieldName);
        }

        public string ThisMonth(string fieldName)
        {
            return GetMonthFormat(0, fieldName);
        }

        public string NextMonth(string fieldName)
        {
            return GetMonthFormat(1, fieldName);
        }

        public string CurrentAndPreviousMonth(string fieldName)
        {
            string currentMonth = GetMonthFormat(0, fieldName),
                preMonth = GetMonthFormat(-1, fieldName);

            return string.Format("({0}) or (({1}))", currentMonth, preMonth);
        }

        public string CurrentAndNextMonth(string fieldName)
        {
            string currentMonth = GetMonthFormat(0, fieldName),
                nextMonth = GetMonthFormat(1, fieldName);

            return string.Format("({0}) or (({1}))", currentMonth, nextMonth);
        }

        public string CustomInTimePeriod(string fieldName, string value)
        {
            // The parsed integer is a month offset, so "-3" tests against the date three months
            // back. Non-numeric text makes int.Parse throw FormatException.
            return GetMonthFormat(int.Parse(value), fieldName);
        }

        private string GetMonthFormat(int monthValue, string columnField)
        {
            // Uses local DateTime.Now, not UTC, and keeps the time of day. AddMonths clamps to the
            // month's last day, so the 31st shifted by -1 into a 30-day month lands on the 30th.
            var date = DateTime.Now.AddMonths(monthValue).ToString("yyyy-MM-dd HH:mm:ss");
            var formatStr = FunctionFormat.DateDiffMonthFormat;

            return string.Format(formatStr, columnField, FunctionFormat.ConvertToDateTime(date, "DB_Default_Datetime"));
        }
    }
}
