namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    /// <summary>
    /// Provide methods to filters base on selected period of time
    /// </summary>    
    public partial class CalendarMonth 
    {
        public CalendarMonth()
        {
         
        }

        /// <summary>
        /// Return the function to filter the data based on the last month
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the last month</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> LastMonth(string fieldName)
        {
            // An offset of -1 gives the whole calendar month before the current one, and in
            // January that is the previous year's December.
            return GenerateFunction(-1, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the current month
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current month</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> ThisMonth(string fieldName)
        {
            return GenerateFunction(0, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the next month
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the next month</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> NextMonth(string fieldName)
        {
            return GenerateFunction(1, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the current month and the previous month
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current month and the previous month</returns>
        public System.Func<object, bool> CurrentAndPreviousMonth(string fieldName)
        {
            var funcCurrentMonth = GenerateFunction(0, fieldName);
            var funcPreviousMonth = GenerateFunction(-1, fieldName);
            // Each call to this method builds both month ranges from the clock reading at that
            // moment, and the returned function keeps those ranges fixed. It answers true when a
            // row falls in either month, and the dynamic cast lets any object reach the
            // dictionary-typed functions at run time.
            return t => funcCurrentMonth((dynamic)t) || funcPreviousMonth((dynamic)t);
        }

        /// <summary>
        /// Return the function to filter the data based on the current month and the next month
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current month and the next month</returns>
        public System.Func<object, bool> CurrentAndNextMonth(string fieldName)
        {
            var funcCurrentMonth = GenerateFunction(0, fieldName);
            var funcNextMonth = GenerateFunction(1, fieldName);
            // This matches rows in the current month or the next one, using the same month start
            // and end rules as the single-month filters.
            return t => funcCurrentMonth((dynamic)t) || funcNextMonth((dynamic)t);
        }   

        /// <summary>
        /// Return the function to filter the data based on the the selected month relative to the current one
        /// </summary>
        /// <param name="month">The selected month relative to the current one</param>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the the selected month relative to the current one</returns>
        private System.Func<System.Collections.Generic.IDictionary<string, object>, bool> GenerateFunction(int month, string fieldName)
        {
            // Local time is read once here, so a range built just before midnight on a month's
            // last day stays on that month.
            var now = System.DateTime.Now;
            // The day is set to 1 before the month offset is added, so no month end is clipped.
            // For example, on 31 March an offset of -1 gives 1 February, and the range runs to 1
            // March.
            var fromDate = new System.DateTime(now.Year, now.Month, 1).AddMonths(month);
            // The end is the first day of the following month, so the range spans exactly one
            // calendar month whatever its length.
            var toDate = fromDate.AddMonths(1);
            var range = new MonthRange { FieldName = fieldName, FromDate = fromDate, ToDate = toDate };
            return range.IsInRange;
        }

        /// <summary>
        /// Holds the field name and the date range used to filter the data
        /// </summary>
        private sealed partial class MonthRange
        {
            public string FieldName;
            public System.DateTime FromDate;
            public System.DateTime ToDate;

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
