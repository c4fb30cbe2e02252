using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    /// <summary>
    /// Provide methods to filters base on selected period of time
    /// </summary>
    public partial class CalendarYear 
    {
        public CalendarYear()
        {
         
        }

        /// <summary>
        /// Return the function to filter the data based on the current year
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current year</returns>
        public Func<IDictionary<string, object>, bool> CurrentYear(string fieldName)
        {
            return GenerateFunction(0, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the previous year
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the previous year</returns>
        public Func<IDictionary<string, object>, bool> PreviousYear(string fieldName)
        {
            // This covers the whole calendar year before the current one, whatever day of the year
            // the filter is built.
            return GenerateFunction(-1, fieldName);
        }
        
        /// <summary>
        /// Return the function to filter the data based on the the selected year relative to the current one
        /// </summary>
        /// <param name="year">The selected year relative to the current one</param>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the the selected year relative to the current one</returns>
        private Func<IDictionary<string, object>, bool> GenerateFunction(int year, string fieldName)
        {
            // Only the year of the shifted date is used, so the range always starts on 1 January.
            // For example, an offset of -1 taken in 2024 gives a start of 1 January 2023.
            var fromDate = new DateTime(DateTime.Now.AddYears(year).Year, 1, 1);
            // The end is 1 January of the following year, so the range spans one whole calendar
            // year.
            var toDate = fromDate.AddYears(1);
            var range = new YearRange { FieldName = fieldName, FromDate = fromDate, ToDate = toDate };
            return range.IsInRange;
        }

        /// <summary>
        /// Holds the field name and the date range used to filter the data
        /// </summary>
        private sealed partial class YearRange
        {
            public string FieldName;
            public DateTime FromDate;
            public DateTime ToDate;

            // A row is in range from the first day up to, not including, the end day; a row
            // without a date is not.
            public bool IsInRange(System.Collections.Generic.IDictionary<string, object> record)
            {
                var value = record[FieldName];
                if (value == null || value == System.DBNull.Value)
                    return false;
                var date = System.Convert.ToDateTime(value);
                return date >= FromDate && date < ToDate;
            }
        }
    }
}
