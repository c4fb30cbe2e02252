/*
 * Builds predicates that keep rows whose date field lies in a quarter window relative to now. The
 * enum overload maps each choice to month offsets. The integer overload finds the supplied period
 * containing now, shifts its bounds and tests the field against that inclusive range.
 */
using MelsaLor.Framework.Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators.DateTimeGenerators
{
    public class QuarterBase
    {
        /// <summary>
        /// The filter for a relative quarter period: the current quarter's bounds are moved by
        /// whole quarters (three months) to the period's first and last quarter.
        /// </summary>
        protected Func<IDictionary<string, object>, bool> QuarterCommon(FilterValueDescriptions filterValue, MetaSqlFilterOperator typeFilter, string fieldName, List<DateTimePeriod> periods)
        {
            switch (filterValue)
            {
                // Offsets are months added to FromDate and ToDate respectively, so 0 and 3 span
                // this quarter plus the next.
                case FilterValueDescriptions.Current_Calendar_And_Next_Quarter: return QuarterCommon(0, 3, fieldName, periods);
                case FilterValueDescriptions.Current_And_Previous_Calendar_Quarter: return QuarterCommon(-3, 0, fieldName, periods);
                case FilterValueDescriptions.Next_Calendar_Quarter: return QuarterCommon(3, 3, fieldName, periods);
                case FilterValueDescriptions.Previous_Calendar_Quarter: return QuarterCommon(-3, -3, fieldName, periods);
                case FilterValueDescriptions.Current_Calendar_And_Next_3_Quarters: return QuarterCommon(0, 9, fieldName, periods);
                // Any other value gives the current quarter unchanged.
                default: return QuarterCommon(0, 0, fieldName, periods);
            }
        }

        protected Func<IDictionary<string, object>, bool> QuarterCommon(int fromIncrement, int toIncrement, string fieldName, List<DateTimePeriod> periods)
        {
            // The comparisons are strict, so a period whose FromDate or ToDate equals now is not
            // chosen.
            var periodInfo = periods.FirstOrDefault(i => DateTime.Compare(i.FromDate, DateTime.Now) < 0 && DateTime.Compare(i.ToDate, DateTime.Now) > 0);

            if (periodInfo != null)
            {
                // Shifting by months, e.g. a period of 1 Apr to 30 Jun with increments -3 and -3
                // gives 1 Jan to 31 Mar.
                var fromDate = periodInfo.FromDate.AddMonths(fromIncrement);
                var toDate = periodInfo.ToDate.AddMonths(toIncrement);
                // AddMonths clamps the day, so 30 Jun minus three months gives 30 Mar; because the
                // original end was a month-end, it is pushed to 31 Mar.
                if (periodInfo.ToDate.Day == DateTime.DaysInMonth(periodInfo.ToDate.Year, periodInfo.ToDate.Month))
                {
                    toDate = toDate.AddDays(DateTime.DaysInMonth(toDate.Year, toDate.Month) - toDate.Day);
                }

                return ((x) =>
                {
                    var val = TryConvert.ToDateTimeNullable(x[fieldName]);

                    // A value that does not convert to a date fails the filter.
                    if (val == null)
                    {
                        return false;
                    }

                    return val >= fromDate &&
                        val <= toDate;
                });
            }

            // When no period covers now, callers get null instead of a filter.
            return null;
        }
    }
}
