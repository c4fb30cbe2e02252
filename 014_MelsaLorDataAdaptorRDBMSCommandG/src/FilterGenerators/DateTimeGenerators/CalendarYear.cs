/*
 * Builds year comparisons for a date column against the current local time shifted by whole years.
 * Each uses the DateDiffYearFormat template wrapped in a "<=" comparison.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using System;
using System.Web;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.FilterGenerators.DateTimeGenerators
{
    public class CalendarYear : FilterGeneratorBase
    {
        public CalendarYear()
            : base()
        {
        }

        public string CurrentYear(string fieldName)
        {
            var date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The template text is inserted as an argument, so its own placeholders are not parsed
            // here and survive. The literal "{1}" makes the right side of <= the converted date.
            // The second Format then fills {0} with the field and every {1} with that date.
            var formatStr = string.Format("({0} <= {1})", FunctionFormat.DateDiffYearFormat, "{1}");

            return string.Format(formatStr, fieldName, FunctionFormat.ConvertToDateTime(date, "DB_Default_Datetime"));
        }

        public string PreviousYear(string fieldName)
        {
            var date = DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd HH:mm:ss");
            var formatStr = string.Format("({0} <= {1})", FunctionFormat.DateDiffYearFormat, "{1}");

            return string.Format(formatStr, fieldName, FunctionFormat.ConvertToDateTime(date, "DB_Default_Datetime"));
        }

        public string CustomInTimePeriod(string fieldName, string value)
        {
            return GetYearFormat(int.Parse(value), fieldName);
        }

        private string GetYearFormat(int yearValue, string columnField)
        {
            var date = DateTime.Now.AddYears(yearValue).ToString("yyyy-MM-dd HH:mm:ss");
            var formatStr = string.Format("({0} <= {1})", FunctionFormat.DateDiffYearFormat, "{1}");

            return string.Format(formatStr, columnField, FunctionFormat.ConvertToDateTime(date, "DB_Default_Datetime"));
        }
    }
}
