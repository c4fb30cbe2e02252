/*
 * Computes date ranges relative to the current clock. These are the fiscal year that contains
 * today, given a "month/day" start, its four three-month quarters, the four calendar quarters of
 * this year, and the current week from Sunday to Saturday. CalendarFiscalQuarterCommon takes a
 * quarter list from either quarter generator, finds the quarter containing now, and shifts its
 * bounds by whole months into date-only strings. The fiscal and calendar methods read local time,
 * while GetCurrentWeek reads UTC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Common;

// ReSharper disable once CheckNamespace
namespace MelsaLor.Framework.Utility
{
    public static class DateTimeGeneratorUtil
    {
        /// <summary>
        /// Get datetimeperiod of current fiscal year. 
        /// </summary>
        /// <param name="fiscalYear">ex: 1/1, 10/1. The first value is month. Use default January 1</param>
        /// <returns></returns>
        public static DateTimePeriod GetCurrentFiscalYear(string fiscalYear)
        {
            int fromMonth, fromDay;

            if (string.IsNullOrEmpty(fiscalYear))
            {
                fromMonth = 1;
                fromDay = 1;
            }
            else
            {
                // Expects "month/day", such as "10/1". A value without two numeric parts throws
                // FormatException or IndexOutOfRangeException, and a day that the month lacks
                // throws when the DateTime is built below.
                fromMonth = int.Parse(fiscalYear.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                fromDay = int.Parse(fiscalYear.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries)[1]);
            }

            var result = new DateTimePeriod();
            var now = DateTime.Now;

            // Compares months only. With "10/1" and a current month of March, 3 is less than 10,
            // so the year runs from October 1 of last year to October 1 of this year; from October
            // on, it starts this October.
            if (now.Month >= fromMonth)
            {
                result.FromDate = new DateTime(now.Year, fromMonth, fromDay);
                // ToDate is exactly one year later, the same instant that starts the next fiscal
                // year.
                result.ToDate = result.FromDate.AddYears(1);
            }
            else
            {
                result.ToDate = new DateTime(now.Year, fromMonth, fromDay);
                result.FromDate = result.ToDate.AddYears(-1);
            }

            return result;
        }

        /// <summary>
        /// Get List fiscal quarter
        /// </summary>
        /// <param name="fiscalYear">ex: 1/1, 10/1. The first value is month. Use default January 1</param>
        /// <returns></returns>
        public static List<DateTimePeriod> GetFiscalQuarter(string fiscalYear)
        {
            var result = new List<DateTimePeriod>();
            var fiscalQuarter = GetCurrentFiscalYear(fiscalYear);
            // Each quarter starts at the previous quarter's ToDate, so adjacent quarters share
            // boundary instants. AddMonths clamps to month length, so a start of "1/31" gives
            // quarter ends of Apr 30, Jul 30, Oct 30 and Jan 30.
            for (var quarter = 0; quarter < 4; quarter++)
            {
                if (quarter == 0)
                {
                    result.Add(new DateTimePeriod
                    {
                        FromDate = fiscalQuarter.FromDate,
                        ToDate = fiscalQuarter.FromDate.AddMonths(3)
                    });
                }
                else
                {
                    result.Add(new DateTimePeriod
                    {
                        FromDate = result.Last().ToDate,
                        ToDate = result.Last().ToDate.AddMonths(3)
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Get list calendar quarter.
        /// </summary>
        /// <returns></returns>
        public static List<DateTimePeriod> GetCalendarQuarter()
        {
            var now = DateTime.Now;
            var yearNow = now.Year;
            // Each ToDate is the last tick of the quarter's last day, so any time on that day
            // falls inside the quarter when compared.
            var result = new List<DateTimePeriod>
            {
                // 1/1-3/31, 4/1-6/30, 7/1-9/30, 10/1-12/31
                new DateTimePeriod
                {
                    FromDate = new DateTime(yearNow, 1, 1),
                    ToDate = new DateTime(yearNow, 3, 31).AddDays(1).AddTicks(-1)
                },
                new DateTimePeriod
                {
                    FromDate = new DateTime(yearNow, 4, 1),
                    ToDate = new DateTime(yearNow, 6, 30).AddDays(1).AddTicks(-1)
                },
                new DateTimePeriod
                {
                    FromDate = new DateTime(yearNow, 7, 1),
                    ToDate = new DateTime(yearNow, 9, 30).AddDays(1).AddTicks(-1)
                },
                new DateTimePeriod
                {
                    FromDate = new DateTime(yearNow, 10, 1),
                    ToDate = new DateTime(yearNow, 12, 31).AddDays(1).AddTicks(-1)
                }
            };

            return result;
        }

        /// <summary>
        /// Get the first date of current in the week.
        /// </summary>
        /// <returns></returns>
        public static DateTimePeriod GetCurrentWeek()
        {
            var fromDate = DateTime.UtcNow.Date.AddDays(-1 * (int)DateTime.UtcNow.DayOfWeek);
            // DayOfWeek counts from Sunday as 0, so the week starts on Sunday. Adding 6.9999999
            // days ends it about 9 ms before the following Sunday's midnight.
            var toDate = fromDate.AddDays(6.9999999);

            return new DateTimePeriod { FromDate = fromDate, ToDate = toDate };
        }

        public static bool CalendarFiscalQuarterCommon(
            List<DateTimePeriod> fiscalQuarters,
            int fromIncrement,
            int toIncrement,
            string fieldName,
            out string fromDate,
            out string toDate)
        {
            fromDate = string.Empty;
            toDate = string.Empty;

            var now = DateTime.Now;
            // Both bounds are inclusive, so at a shared fiscal boundary the earlier quarter wins.
            // With no match, such as a list from another year, the method returns false with empty
            // strings.
            var thisQuarter = fiscalQuarters.FirstOrDefault(x => now >= x.FromDate && now <= x.ToDate);
            if (thisQuarter != null)
            {
                fromDate = thisQuarter.FromDate.AddMonths(fromIncrement).ToString("yyyy-MM-dd");
                // For the first calendar quarter, ToDate.Date is March 31. Adding one day gives
                // April 1, toIncrement 3 gives July 1, and subtracting a day gives June 30. The
                // added 86399 seconds stay within June 30, so toIncrement 3 yields the next
                // quarter's last day.
                toDate = thisQuarter.ToDate.Date.AddDays(1).AddMonths(toIncrement).AddDays(-1).AddSeconds(60 * 60 * 24 - 1).ToString("yyyy-MM-dd");
                return true;
            }
            return false;
        }
    }
}
