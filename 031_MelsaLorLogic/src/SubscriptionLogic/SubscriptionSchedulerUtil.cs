/*
 * Computes the next UTC run time of a subscription from its start date, recurrence type and
 * pattern settings. CalculateStartDateUtc is the core: it returns the stored start when that is
 * still ahead or when CheckSubscriptionNeedRunInThePast reports a missed run, and otherwise walks
 * forward from the start by the recurrence step until it reaches the current time.
 * CalculateCustomWeeklyRecurrenceMinStartDateUtc turns a set of weekdays into one candidate per
 * day, sends past candidates through CalculateStartDateUtc and keeps the earliest. Ordinal-weekday
 * patterns rely on GetOrdinalDateOfSpecificMonth, which reports a missing date with the shared
 * MaximumDate value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using App.Reporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logging;

namespace MelsaLor.Logic.SubscriptionLogic
{
    /// <summary>
    /// Holds no per-call state beyond two static fields set when the type is first used; every
    /// method works only on the subscription and values passed in.
    /// </summary>
    public static class SubscriptionSchedulerUtil
    {
        /// <summary>
        /// Marker that GetOrdinalDateOfSpecificMonth returns when the requested weekday occurrence
        /// falls outside the month; callers test for it by equality, so its time part must stay at
        /// midnight.
        /// </summary>
        private static DateTime MaximumDate = new DateTime(9999, 12, 31);
        /// <summary>
        /// Read once at type initialisation; the monthly ordinal-weekday branch substitutes it for
        /// one particular stored ordinal value.
        /// </summary>
        private static int DefaultOrdinal = ResourceBundle.GetDataSourceName(7837);
        private const int DaysInWeek = 7;

        /// <summary>
        /// Returns the earliest next UTC run across all weekdays of a custom weekly pattern. Each
        /// weekday is placed in the start date's week at the subscription's start time in its own
        /// time zone; future candidates are kept as they are and past ones are advanced by
        /// CalculateStartDateUtc.
        /// </summary>
        public static DateTime CalculateCustomWeeklyRecurrenceMinStartDateUtc(Subscription subscription, ILog logger = null)
        {
            // Strips the literal prefix and splits on underscores; each token must parse as a
            // TelteraDayOfWeek, or Enum.Parse throws. An empty value still splits into one empty
            // token, which Enum.Parse rejects, so Min below is never called on an empty list.
            var weekNumbers = Regex.Replace((string)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10439)], "CWWWS:", "").Split('_').ToList();
            var patternDays = weekNumbers.Select(g => (TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek), g));
            // Parsed by name with case ignored, so TelteraDayOfWeek needs names matching
            // System.DayOfWeek.
            TelteraDayOfWeek startDay = (TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek), subscription.StartDate.DayOfWeek.ToString(), true);
            // An unknown time zone id throws TimeZoneNotFoundException here, before any candidate
            // is built.
            TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);
            DateTime utcNow = DateTime.UtcNow;
            DateTime startDateUtc = subscription.StartDateUtc;
            List<DateTime> calculatedUtcRuns = new List<DateTime>();

            foreach (var patternDay in patternDays)
            {
                // Moves the start date back or forward within the same week to each selected
                // weekday. This relies on TelteraDayOfWeek numbering days in the same order as
                // DayOfWeek.
                var localDate = subscription.StartDate.AddDays((int)patternDay - (int)startDay);
                // Rebuilding through this constructor drops the seconds and gives
                // DateTimeKind.Unspecified, which lets ConvertTimeToUtc read the value as local
                // time in the given zone.
                localDate = new DateTime(localDate.Year, localDate.Month, localDate.Day, subscription.StartTime.Hour, subscription.StartTime.Minute, 0);
                startDateUtc = TimeZoneInfo.ConvertTimeToUtc(localDate, timeZone);

                if (startDateUtc <= utcNow)
                {
                    // The temporary copy carries a non-null LastSuccessfulRunDate, so the first
                    // test in CheckSubscriptionNeedRunInThePast cannot return true for it.
                    DateTime nextExecution = CalculateStartDateUtc(new Subscription()
                    {
                        Id = subscription.Id,
                        StartDateUtc = startDateUtc,
                        LastSuccessfulRunDate = DateTime.Now,
                        RecurrenceType = subscription.RecurrenceType,
                        RecurrencePattern = subscription.RecurrencePattern,
                        RecurrencePatternSetting = subscription.RecurrencePatternSetting
                    }, logger);
                    calculatedUtcRuns.Add(nextExecution);
                }
                else
                {
                    calculatedUtcRuns.Add(startDateUtc);
                }
            }

            // Earliest candidate across all selected weekdays wins.
            return calculatedUtcRuns.Min();
        }

        /// <summary>
        /// Advances StartDateUtc by the subscription's recurrence step until it is no earlier than
        /// the current UTC time. Passing needRunInThePast as false skips the missed-run check, so
        /// only a future start comes back unchanged.
        /// </summary>
        public static DateTime CalculateStartDateUtc(Subscription subscription, ILog logger = null, bool needRunInThePast = true)
        {
            DateTime utcNow = DateTime.UtcNow;
            DateTime utcNextRunResult = subscription.StartDateUtc;

            // Whole days since the start, truncated toward zero; it is positive or zero in every
            // case that reaches the switch, because future starts return early.
            int totalDaysDifference = (int)(utcNow - utcNextRunResult).TotalDays;

            // If StartDate is in the future, return
            // or if we need to run this subscription even if it was in the past - return
            if (utcNextRunResult >= utcNow
                || (needRunInThePast && CheckSubscriptionNeedRunInThePast(subscription, utcNow)))
            {
                return utcNextRunResult;
            }

            // Any type or pattern not matched below leaves the past start date unchanged, and that
            // value is returned.
            switch (subscription.RecurrenceType)
            {
                // Hours
                case SubscriptionRecurrentType.Hourly:
                    // Keeps only the start's minute. E.g. at 10:45 with a start at :30, the
                    // candidate 10:30 is past, so one hour is added to reach 11:30.
                    utcNextRunResult = new DateTime(utcNow.Year, utcNow.Month, utcNow.Day, utcNow.Hour, utcNextRunResult.Minute, 0, DateTimeKind.Utc);

                    while(utcNextRunResult < utcNow)
                    {
                        utcNextRunResult = utcNextRunResult.AddHours(1);
                    }

                    break;
                // Days
                case SubscriptionRecurrentType.Daily:
                case SubscriptionRecurrentType.Weekdays:
                case SubscriptionRecurrentType.Weekends:
                    // Weekdays and Weekends share the daily step here: today at the start's hour
                    // and minute, moved on one day if that time has already passed.
                    utcNextRunResult = new DateTime(utcNow.Year, utcNow.Month, utcNow.Day, utcNextRunResult.Hour, utcNextRunResult.Minute, 0, DateTimeKind.Utc);
                    while (utcNextRunResult < utcNow)
                    {
                        utcNextRunResult = utcNextRunResult.AddDays(1);
                    }

                    break;
                // Weeks
                case SubscriptionRecurrentType.Weekly:
                case SubscriptionRecurrentType.Biweekly:
                    int weeksInSpan = subscription.RecurrenceType == SubscriptionRecurrentType.Weekly ? 1 : 2;
                    int totalNumberOfSpan = weeksInSpan * DaysInWeek;

                    // Rounds the elapsed days down to whole spans so the jump keeps the start's
                    // weekday. E.g. biweekly with a start 20 days ago: 20/14*14 = 14, which leaves
                    // the run 6 days in the past, so the loop adds 14 and lands 8 days ahead.
                    totalDaysDifference = (totalDaysDifference / totalNumberOfSpan) * totalNumberOfSpan;

                    //skip the days in least one teration
                    utcNextRunResult = utcNextRunResult.AddDays(totalDaysDifference);

                    while (utcNextRunResult < utcNow)
                    {
                        utcNextRunResult = utcNextRunResult.AddDays(totalNumberOfSpan);
                    }

                    break;
                // Months
                case SubscriptionRecurrentType.Monthly:
                case SubscriptionRecurrentType.Quarterly:
                    int segment = subscription.RecurrenceType == SubscriptionRecurrentType.Monthly ? 1 : 3;

                    // AddMonths clamps to the last valid day, and each step starts from the
                    // previous result, so a clamped day carries forward: a 31 January start steps
                    // to the end of February, then to that same day in March.
                    while(utcNextRunResult < utcNow)
                    {
                        utcNextRunResult = utcNextRunResult.AddMonths(segment);
                    }

                    break;
                case SubscriptionRecurrentType.Customize:
                    switch(subscription.RecurrencePattern)
                    {
                        case SubscriptionRecurrentPattern.DaysInterval:
                            int intervalDays = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10749)];
                            // A stored interval of zero makes this division throw
                            // DivideByZeroException. E.g. interval 3 with a start 10 days ago:
                            // 10/3*3 = 9 leaves the run one day in the past, so one more step
                            // lands 2 days ahead.
                            totalDaysDifference = (totalDaysDifference / intervalDays) * intervalDays;

                            //we should skip interval days at least one
                            utcNextRunResult = utcNextRunResult.AddDays(totalDaysDifference);
                            while (utcNextRunResult < utcNow)
                            {
                                utcNextRunResult = utcNextRunResult.AddDays(intervalDays);
                            }

                            break;
                        case SubscriptionRecurrentPattern.WeeksInterval:
                            int weekIntervalNumber = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10410)];
                            // Same rounding as the day interval, with the step converted from
                            // whole weeks to days.
                            int intervalWeeks = weekIntervalNumber * DaysInWeek;
                            totalDaysDifference = (totalDaysDifference / intervalWeeks) * intervalWeeks;

                            //we should skip interval days at least one
                            utcNextRunResult = utcNextRunResult.AddDays(totalDaysDifference);
                            while (utcNextRunResult < utcNow)
                            {
                                utcNextRunResult = utcNextRunResult.AddDays(intervalWeeks);
                            }

                            break;
                        case SubscriptionRecurrentPattern.MonthsInterval:
                            bool hasSpecificDay = (bool)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10472)];
                            if (hasSpecificDay)
                            {
                                int ordinal = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10537)];
                                if (ordinal == ResourceBundle.GetDataSourceName(7545))
                                {
                                    ordinal = DefaultOrdinal;
                                }
                                // The stored weekday counts from 1 with Sunday first, hence the
                                // minus one before casting to DayOfWeek, where Sunday is 0.
                                int weekDay = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10603)];
                                int interval = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10558)];

                                //we should skip interval months at least one
                                TimeSpan timeOfDay = utcNextRunResult.TimeOfDay;
                                DateTime monthCursor = utcNextRunResult;
                                // The first candidate is the ordinal weekday in the start's own
                                // month, and it can fall before the start date itself.
                                utcNextRunResult = WithTimeOfDay(GetOrdinalDateOfSpecificMonth((DayOfWeek)(weekDay - 1), monthCursor.Month, monthCursor.Year, ordinal), timeOfDay);
                                // Also loops on MaximumDate, so a month that lacks the requested
                                // occurrence, such as a fifth Monday, is skipped in favour of the
                                // next interval month.
                                while (utcNextRunResult < utcNow || utcNextRunResult == MaximumDate)
                                {
                                    // Adds the interval first and then picks the ordinal weekday
                                    // of the new month. The original time of day is added back,
                                    // because GetOrdinalDateOfSpecificMonth builds dates at midnight.
                                    monthCursor = monthCursor.AddMonths(interval);
                                    utcNextRunResult = WithTimeOfDay(GetOrdinalDateOfSpecificMonth((DayOfWeek)(weekDay - 1), monthCursor.Month, monthCursor.Year, ordinal), timeOfDay);
                                }
                            }
                            else
                            {
                                int monthInterval = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10506)];

                                while (utcNextRunResult < utcNow)
                                {
                                    utcNextRunResult = utcNextRunResult.AddMonths(monthInterval);
                                }
                            }

                            break;
                        case SubscriptionRecurrentPattern.YearsInterval:
                            bool hasYearlySpecificDay = (bool)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10472)];
                            if (hasYearlySpecificDay)
                            {
                                int ordinalYear = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10537)];
                                if (ordinalYear == ResourceBundle.GetDataSourceName(7697))
                                {
                                    ordinalYear = ResourceBundle.GetDataSourceName(7701);
                                }
                                //cast include Sunday while it is 0. 
                                //That means dayPattern should be 1 more, to have the Help's values
                                int weekDay = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10603)];
                                int yearlyMonth = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10684)];

                                // The month comes from the pattern setting, but the year comes
                                // from the start date. The start's time of day is kept.
                                TimeSpan timeOfDay = utcNextRunResult.TimeOfDay;
                                int yearCursor = utcNextRunResult.Year;
                                utcNextRunResult = WithTimeOfDay(GetOrdinalDateOfSpecificMonth((DayOfWeek)(weekDay - 1), yearlyMonth, yearCursor, ordinalYear), timeOfDay);
                                while (utcNextRunResult < utcNow || utcNextRunResult == MaximumDate)
                                {
                                    // Steps one calendar year at a time; a year whose chosen month
                                    // lacks the occurrence yields MaximumDate and the next year is
                                    // tried.
                                    yearCursor++;
                                    utcNextRunResult = WithTimeOfDay(GetOrdinalDateOfSpecificMonth((DayOfWeek)(weekDay - 1), yearlyMonth, yearCursor, ordinalYear), timeOfDay);
                                }
                            }
                            else
                            {
                                int yearInterval = (int)subscription.RecurrencePatternSetting[ResourceLoader.GetSqlText(10634)];
                                while (utcNextRunResult < utcNow)
                                {
                                    // AddYears moves a 29 February start to 28 February in a
                                    // non-leap year, and later steps keep the 28th.
                                    utcNextRunResult = utcNextRunResult.AddYears(yearInterval);
                                }
                            }
                            break;
                    }
                    break;
            }

            // The logger is optional; only starts that got past the early return reach this line.
            if(logger != null)
            {
                logger.Info(string.Format("SubscriptionScheduler::DiffDays for Subscription {0} between: StartDateUtc '{1}' and UtcNextRun {2} in days.", subscription.Id, subscription.StartDateUtc, utcNextRunResult));
            }
            return utcNextRunResult;
        }

        private static DateTime WithTimeOfDay(DateTime date, TimeSpan timeOfDay)
        {
            // Leaves the MaximumDate marker untouched so the callers' equality test still
            // recognises it after the time of day is applied.
            return date == MaximumDate ? date : date.Add(timeOfDay);
        }

        /// <summary>
        /// True when a missed run should go out at once: the subscription has neither run nor been
        /// scheduled, or its stored next run lies before utcNow.
        /// </summary>
        public static bool CheckSubscriptionNeedRunInThePast(Subscription subscription, DateTime utcNow)
        {
            // Check the scheduler by run time in the past
            if (subscription.LastSuccessfulRunDate == null 
                && subscription.NextScheduledRunDate == null)
            {
                return true;
            }

            //Check whether the scheduler was skipped because of the server restart
            if (subscription.NextScheduledRunDate != null)
            {
                TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(subscription.TimeZoneValue);
                // NextScheduledRunDate is read as local time in the subscription's time zone and
                // converted before it is compared with the UTC now.
                DateTime nextResultUtc = TimeZoneInfo.ConvertTimeToUtc(subscription.NextScheduledRunDate.Value, timeZone);
                if (nextResultUtc < utcNow)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the ordinal-th occurrence of a weekday in a month at midnight, or MaximumDate
        /// when that occurrence is not in the month. An ordinal of 1 or less gives the first
        /// occurrence.
        /// </summary>
        public static DateTime GetOrdinalDateOfSpecificMonth(DayOfWeek dayName, int month, int year, int ordinal)
        {
            // E.g. a month starting on a Wednesday (3), asked for Monday (1): diff is -2, so 7 is
            // added to reach the 6th; a third Monday then adds 14 days to reach the 20th.
            var firstDayOfMonth = new DateTime(year, month, 1);

            //Get the needed day of week of the first day of the month
            var diff = -((int)firstDayOfMonth.DayOfWeek - (int)dayName);

            //to be sure that date is increased to the specific day
            var firstDayDateInNeededMonth = diff < 0 ? firstDayOfMonth.AddDays(diff + 7) : firstDayOfMonth.AddDays(diff);

            //Get the needed date
            if (ordinal > 1)
            {
                firstDayDateInNeededMonth = firstDayDateInNeededMonth.AddDays((ordinal - 1) * 7);
            }

            //skip invalid result date in some months
            if (firstDayDateInNeededMonth.Year != year || firstDayDateInNeededMonth.Month != month)
            {
                // E.g. a fifth Monday in a 28-day February that starts on a Monday would be 1
                // March, so the marker is returned instead.
                return MaximumDate;
            }

            return firstDayDateInNeededMonth;
        }
    }
}
