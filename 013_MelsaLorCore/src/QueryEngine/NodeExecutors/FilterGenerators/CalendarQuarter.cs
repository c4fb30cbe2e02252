using MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators.DateTimeGenerators;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    /// <summary>
    /// Provide methods to filters base on selected period of time
    /// </summary>
    public class CalendarQuarter : QuarterBase 
    {
        /// <summary>
        /// The class holds no state, so one instance can be reused for any number of fields.
        /// </summary>
        public CalendarQuarter()
        {
         
        }

        /// <summary>
        /// Return the function to filter the data based on the current calendar quarter
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current calendar quarter</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> CurrentCalendarQuarter(string fieldName)
        {
            // Each public method differs only in the filter value it passes, so a new quarter
            // period needs only a new filter value and a matching method.
            return BuildFunction(FilterValueDescriptions.Current_Calendar_Quarter, MetaSqlFilterOperator.Between, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the current and the next calendar quarter
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current and the next calendar quarter</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> CurrentAndNextCalendarQuarter(string fieldName)
        {
            return BuildFunction(FilterValueDescriptions.Current_Calendar_And_Next_Quarter, MetaSqlFilterOperator.Between, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the current and the previous calendar quarter
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current and the previous calendar quarter</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> CurrentAndPreviousCalendarQuarter(string fieldName)
        {
            return BuildFunction(FilterValueDescriptions.Current_And_Previous_Calendar_Quarter, MetaSqlFilterOperator.Between, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the next calendar quarter
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the next calendar quarter</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> NextCalendarQuarter(string fieldName)
        {
            return BuildFunction(FilterValueDescriptions.Next_Calendar_Quarter, MetaSqlFilterOperator.Between, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the previous calendar quarter
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the previous calendar quarter</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> PreviousCalendarQuarter(string fieldName)
        {
            // This is the calendar quarter before the current one, and the boundary dates come
            // from the shared quarter helper.
            return BuildFunction(FilterValueDescriptions.Previous_Calendar_Quarter, MetaSqlFilterOperator.Between, fieldName);
        }

        /// <summary>
        /// Return the function to filter the data based on the current and the next 3 calendar quarter
        /// </summary>
        /// <param name="fieldName">The field name of the date time field</param>
        /// <returns>The function used to filter the data based on the current and the next 3 calendar quarter</returns>
        public System.Func<System.Collections.Generic.IDictionary<string, object>, bool> CurrentAndNext3CalendarQuarter(string fieldName)
        {
            // This covers four calendar quarters: the current one and the three after it.
            return BuildFunction(FilterValueDescriptions.Current_Calendar_And_Next_3_Quarters, MetaSqlFilterOperator.Between, fieldName);
        }

        /// <summary>
        /// Provide the function to filter the data based on the filter value and the period of time
        /// </summary>
        /// <param name="filterValue">The selected filter value</param>
        /// <param name="typeFilter">The selected meta sql filter operator</param>
        /// <param name="fieldName">The date time field name</param>
        /// <returns>The function used to filter the data base on the selected value and the period of time</returns>
        private System.Func<System.Collections.Generic.IDictionary<string, object>, bool> BuildFunction
            (FilterValueDescriptions filterValue, MetaSqlFilterOperator typeFilter, string fieldName)
        {
             // The quarter boundaries are computed again on every call, so each filter reflects
             // the date at the moment it is built.
             var quarters = DateTimeGeneratorUtil.GetCalendarQuarter();
            // The filter value selects which quarters the range covers, and every public method
            // here passes Between as the operator.
            return QuarterCommon(filterValue, typeFilter, fieldName, quarters);
        }
    }
}
