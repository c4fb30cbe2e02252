using System;
using System.Collections.Generic;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    /// <summary>
    /// Provide methods to filters base on selected period of time
    /// </summary>
    public partial class CalendarWeek 
    {
        public CalendarWeek()
        {
         
        }

        /// <summary>
        /// Return the function to filter the data based on the last week
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the last week</returns>
        public Func<IDictionary<string, object>, bool> LastWeek(string fieldName)
        {
            // A value of -7 shifts both ends of the current week back seven days.
            return GenerateFunction(-7, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the current week
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current week</returns>
        public Func<IDictionary<string, object>, bool> ThisWeek(string fieldName)
        {
            return GenerateFunction(0, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the next week
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the next week</returns>
        public Func<IDictionary<string, object>, bool> NextWeek(string fieldName)
        {
            return GenerateFunction(7, fieldName);
        }
        
        /// <summary>
        /// Return the function to filter the data based on the the selected week relative to the current one
        /// </summary>
        /// <param name="week">The selected week relative to the current one</param>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the the selected week relative to the current one</returns>
        private Func<IDictionary<string, object>, bool> GenerateFunction(int week, string fieldName)
        {
            // The current week's boundaries come from a shared helper, so the first day of the
            // week and whether the end is inclusive are set there.
            var currentWeek = DateTimeGeneratorUtil.GetCurrentWeek();
            // Week offsets are counted in days, so -7 and 7 move the current week back or forward
            // by one whole week. The start and end move by the same amount, which keeps the span
            // length unchanged.
            var fromDate = currentWeek.FromDate.AddDays(week);
            var toDate = currentWeek.ToDate.AddDays(week);
            var range = new WeekRange { FieldName = fieldName, FromDate = fromDate, ToDate = toDate };
            return range.IsInRange;
        }

        /// <summary>
        /// Holds the field name and the date range used to filter the data
        /// </summary>
        private sealed partial class WeekRange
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
