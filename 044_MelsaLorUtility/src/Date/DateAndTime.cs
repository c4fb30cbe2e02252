/*
 * Adds, measures and extracts calendar units on DateTime values, with a DateInterval picking the
 * unit in each public method. DateDiff's week case snaps both dates back to the start of their
 * week through GetStartOfWeek before dividing. That helper and DatePart's week number share the
 * static firstDayOfWeek as the day each week begins.
 */
using System;

namespace MelsaLor.Utility.Date
{
    public class DateAndTime
    {
        /// <summary>
        /// Week start used by the WeekOfYear cases; as declared it holds DayOfWeek.Sunday, the
        /// enum's zero value.
        /// </summary>
        private static DayOfWeek firstDayOfWeek;

        public static DateTime DateAdd(DateInterval interval, Int32 number, DateTime date)
        {
            switch (interval)
            {
                case DateInterval.Year:
                    return date.AddYears(number);
                case DateInterval.Quarter:
                    // A quarter is three months; AddMonths clamps the day to the end of a shorter
                    // month, so the 31st plus one quarter can land on the 30th.
                    return date.AddMonths(3 * number);
                case DateInterval.Month:
                    return date.AddMonths(number);
                case DateInterval.DayOfYear:
                case DateInterval.Day:
                case DateInterval.Weekday:
                    // Weekday adds plain calendar days here, weekends included.
                    return date.AddDays(number);
                case DateInterval.WeekOfYear:
                    return date.AddDays(7 * number);
                case DateInterval.Hour:
                    return date.AddHours(number);
                case DateInterval.Minute:
                    return date.AddMinutes(number);
                case DateInterval.Second:
                    return date.AddSeconds(number);
                default:
                    // An unmatched interval leaves the date unchanged.
                    return date;
            }
        }

        public static Int64 DateDiff(DateInterval interval, DateTime startDate, DateTime endDate)
        {
            TimeSpan ts = endDate - startDate;
            switch (interval)
            {
                case DateInterval.Year:
                    var defaultDate = new DateTime(1, 1, 1);
                    // The span is added to 0001-01-01; for example 400 days gives 0002-02-05, so
                    // the result is 1 year. A negative span is measured by its length and the result negated.
                    DateTime dt = defaultDate + ts.Duration();
                    return ts < TimeSpan.Zero ? -(dt.Year - 1) : dt.Year - 1;
                case DateInterval.Quarter:
                    // Only year and month fields count, not the day, so the 31st of one month to
                    // the 1st of the next is 1 month; months / 3 then truncates, so 5 months gives
                    // 1 quarter.
                    var months = (endDate.Year - startDate.Year) * 12 + endDate.Month - startDate.Month;
                    return months / 3;
                case DateInterval.Month:
                    return (endDate.Year - startDate.Year) * 12 + endDate.Month - startDate.Month;
                case DateInterval.DayOfYear:
                    // Days drops the partial day, so 36 hours gives 1.
                    return (endDate - startDate).Days;
                case DateInterval.Day:
                    return (Int64)(endDate - startDate).TotalDays;
                case DateInterval.WeekOfYear:
                    startDate = GetStartOfWeek(startDate, firstDayOfWeek);
                    endDate = GetStartOfWeek(endDate, firstDayOfWeek);
                    // With weeks starting Sunday, a Saturday and the next day are 1 week apart,
                    // because their snapped week starts differ by 7 days.
                    return (Int64)((endDate - startDate).TotalDays / 7);
                case DateInterval.Weekday:
                    // Counts whole 7-day spans without snapping, so the Saturday-to-Sunday case
                    // above gives 0.
                    return (Int64)((endDate - startDate).TotalDays/7);
                case DateInterval.Hour:
                    return (Int64)ts.TotalHours;
                case DateInterval.Minute:
                    return (Int64)ts.TotalMinutes;
                case DateInterval.Second:
                    return (Int64)ts.TotalSeconds;
                default:
                    return 0;
            }
        }

        public static Int32 DatePart(DateInterval interval, DateTime date)
        {
            switch (interval)
            {
                case DateInterval.Year:
                    return date.Year;
                case DateInterval.Quarter:
                    // Ceiling of month / 3.0 maps months 1–3 to 1, 4–6 to 2; month 5 gives 1.67,
                    // rounded up to 2.
                    return (Int32)Math.Ceiling(date.Month / 3.0);
                case DateInterval.Month:
                    return date.Month;
                case DateInterval.DayOfYear:
                    return date.DayOfYear;
                case DateInterval.Day:
                    return date.Day;
                case DateInterval.WeekOfYear:
                    var cal = new System.Globalization.GregorianCalendar(System.Globalization.GregorianCalendarTypes.Localized);
                    // FirstFourDayWeek makes week 1 the first week with at least four days in the
                    // new year.
                    return cal.GetWeekOfYear(date, System.Globalization.CalendarWeekRule.FirstFourDayWeek, firstDayOfWeek);
                case DateInterval.Weekday:
                    // Sunday is 0 in DayOfWeek, so this yields 1 for Sunday through 7 for
                    // Saturday.
                    return (Int32)date.DayOfWeek + 1;
                case DateInterval.Hour:
                    return date.Hour;
                case DateInterval.Minute:
                    return date.Minute;
                case DateInterval.Second:
                    return date.Second;
                default:
                    return 0;

            }
        }

        private static DateTime GetStartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            // Wednesday (3) with a Sunday (0) start gives 3 days back; Sunday with a Monday start
            // gives -1, which becomes 6 below.
            int diff = dt.DayOfWeek - startOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }
            // Date drops the time of day, so snapped starts compare as whole days.
            return dt.AddDays(-1 * diff).Date;
        }
    }
}
