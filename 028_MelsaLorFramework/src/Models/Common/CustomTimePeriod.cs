/*
 * Keeps a named period whose dates or day count are delegates, so a value can be fixed when built
 * or worked out each time it is read. Every constructor ends in the four-argument one, and fixed
 * values are wrapped in lambdas that capture them. Single-date forms leave ToDate null, and day
 * forms leave both dates null and set only Days.
 */
using System;
using MelsaLor.Framework.Enums;

namespace MelsaLor.Framework.Models.Common
{
    /// <summary>
    /// A named time period that a host adds to the filter's time periods: a date-time operator
    /// with its dates or number of days, fixed or worked out when the filter runs.
    /// </summary>
    public class CustomTimePeriod
    {
        public CustomTimePeriod(string name, Func<DateTime> fromDate, Func<DateTime> toDate, DateTimeOperator dateTimeOperator)
        {
            Name = name;
            FromDate = fromDate;
            ToDate = toDate;
            Operator = dateTimeOperator;
        }

        public CustomTimePeriod(string name, DateTime fromDate, DateTime toDate, DateTimeOperator dateTimeOperator)
            : this(name, () => fromDate, () => toDate, dateTimeOperator)
        {
        }

        /// <summary>
        /// A single-date period has a null ToDate, so code that reads it must check for null before
        /// calling it.
        /// </summary>
        public CustomTimePeriod(string name, Func<DateTime> date, DateTimeOperator dateTimeOperator)
            : this(name, date, null, dateTimeOperator)
        {
        }

        public CustomTimePeriod(string name, DateTime date, DateTimeOperator dateTimeOperator)
            : this(name, () => date, null, dateTimeOperator)
        {
        }

        /// <summary>
        /// Days is set after the chained constructor has left both date delegates null.
        /// </summary>
        public CustomTimePeriod(string name, Func<int> days, DateTimeOperator dateTimeOperator)
            : this(name, null, null, dateTimeOperator)
        {
            Days = days;
        }

        public CustomTimePeriod(string name, int days, DateTimeOperator dateTimeOperator)
            : this(name, () => days, dateTimeOperator)
        {
        }

        public string Name { get; private set; }

        public DateTimeOperator Operator { get; private set; }

        /// <summary>
        /// The delegate runs on each read, so one that reads the clock gives a new date every time.
        /// </summary>
        public Func<DateTime> FromDate { get; private set; }

        public Func<DateTime> ToDate { get; private set; }

        public Func<int> Days { get; private set; }
    }
}
