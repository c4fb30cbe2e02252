using System;

namespace MelsaLor.Utility.Date
{
    /// <summary>
    /// Date arithmetic with a fractional number of intervals.
    /// </summary>
    public static class DateUtility
    {
        /// <summary>
        /// Adds number intervals to date. Years, quarters and months take the whole part of
        /// number; the other intervals keep its fraction. Weekday adds plain days, as
        /// DateAndTime.DateAdd does.
        /// </summary>
        public static DateTime DateAdd(DateInterval interval, double number, DateTime date)
        {
            switch (interval)
            {
                case DateInterval.Year:
                    return date.AddYears((int)number);
                case DateInterval.Quarter:
                    return date.AddMonths(3 * (int)number);
                case DateInterval.Month:
                    return date.AddMonths((int)number);
                case DateInterval.DayOfYear:
                case DateInterval.Day:
                case DateInterval.Weekday:
                    return date.AddDays(number);
                case DateInterval.WeekOfYear:
                    return date.AddDays(7 * number);
                case DateInterval.Hour:
                    return date.AddHours(number);
                case DateInterval.Minute:
                    return date.AddMinutes(number);
                case DateInterval.Second:
                    return date.AddSeconds(number);
                case DateInterval.Millisecond:
                    return date.AddMilliseconds(number);
                default:
                    return date;
            }
        }
    }
}
