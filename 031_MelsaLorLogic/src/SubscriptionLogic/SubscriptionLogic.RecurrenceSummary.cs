/*
 * Builds a readable schedule sentence for a subscription and stores it in its Schedule property.
 * DispatchRecurrence formats the start date, start time and optional end date once. It then passes
 * those strings to a builder chosen by RecurrenceType and, for yearly subscriptions, by
 * RecurrencePattern. BuildRecurrenceSummary handles the non-yearly types. BuildYearlySummary
 * handles the yearly ordinal-years pattern, reading its inputs from RecurrencePatternSetting. Both
 * fill a Messages template with string.Format and write the result onto the Subscription instance
 * they were given.
 */
#region Using Directives
using System;
using App.Reporting;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using Subscription = MelsaLor.Framework.Models.DBStructure.Subscription;
#endregion
namespace MelsaLor.Logic.SubscriptionLogic
{
    public partial class SubscriptionLogic : BusinessLogicBase, ISubscriptionLogic
    {
        /// <summary>
        /// Changes and returns the same instance. The return values of the builder calls below are
        /// discarded, so their results must reach sub through side effects on it.
        /// </summary>
        private Subscription DispatchRecurrence(Subscription sub)
        {
            // The "d" format gives the current culture's short date pattern, so the same
            // subscription can produce different text under different thread cultures.
            var startDate = sub.StartDate.ToString("d");
            var startTime = sub.StartTime.ToString("t");
            // An open-ended subscription gets an empty end-date string; only the bounded yearly
            // templates consume it, and non-yearly calls never receive it.
            var endDate = sub.EndDate.HasValue ? sub.EndDate.Value.ToString("d") : string.Empty;

            // All non-yearly types share one builder, while yearly subscriptions are split further
            // by pattern below.
            if (sub.RecurrenceType != SubscriptionRecurrentType.Yearly)
                BuildRecurrenceSummary(sub, startDate, startTime);
            else
            {
                // These are separate checks, and a yearly subscription whose pattern matches none
                // of the four members leaves Schedule as it was.
                if (sub.RecurrencePattern == SubscriptionRecurrentPattern.SpecificDay)
                    BuildDailyScheduleText(sub, startDate, endDate, startTime);

                if (sub.RecurrencePattern == SubscriptionRecurrentPattern.SpecificDayRecurrenceMonths)
                    BuildWeeklySchedule(sub, startDate, endDate, startTime);

                if (sub.RecurrencePattern == SubscriptionRecurrentPattern.SpecificDayOrdinalRecurrenceMonths)
                    BuildMonthlySchedule(sub, startDate, endDate, startTime);

                if (sub.RecurrencePattern == SubscriptionRecurrentPattern.SpecificDayOrdinalRecurrenceYears)
                    BuildYearlySummary(sub, startDate, endDate, startTime);
            }

            return sub;
        }

        /// <summary>
        /// Argument order differs between templates: the hourly one takes time before date, the
        /// others take date before time.
        /// </summary>
        private Subscription BuildRecurrenceSummary(Subscription sub, string startDate, string startTime)
        {
            // Starts empty, so a type matched by none of the checks below ends with an empty
            // Schedule instead of its previous value.
            var schedule = string.Empty;
            if (sub.RecurrenceType == SubscriptionRecurrentType.Hourly)
            {
                //Run every X Hours
                schedule = string.Format(Messages.SubscriptionRecurrenceTypeAlertHourly, startTime, startDate, sub.TimeZoneName);
            }

            // ExecuteOnce shares the everyday template, so a one-off run is described with the
            // same wording as a daily one.
            if (sub.RecurrenceType == SubscriptionRecurrentType.Daily || sub.RecurrenceType == SubscriptionRecurrentType.ExecuteOnce)
            {
                schedule = string.Format(Messages.SubscriptionRecurrenceTypeEveryday, startDate, startTime, sub.TimeZoneName);
            }

            if (sub.RecurrenceType == SubscriptionRecurrentType.WeekDays)
            {
                //Run every week day
                schedule = string.Format(Messages.SubscriptionRecurrenceTypeEveryWeekday, startDate, startTime, sub.TimeZoneName);
            }

            // DayOfWeek.ToString() yields the enum member name, such as Monday, not a
            // culture-localized day name.
            if (sub.RecurrenceType == SubscriptionRecurrentType.EveryWeek)
            {
                //Run every week
                schedule = string.Format(Messages.SubscriptionRecurrenceTypeEveryWeek, sub.StartDate.DayOfWeek.ToString(), startDate, startTime, sub.TimeZoneName);
            }

            if (sub.RecurrenceType == SubscriptionRecurrentType.EveryTwoWeeks)
            {
                //Run every two weeks
                schedule = string.Format(Messages.SubscriptionRecurrenceTypeEveryTwoWeeks, sub.StartDate.DayOfWeek.ToString(), startDate, startTime, sub.TimeZoneName);
            }

            // Only the day of the month is passed; a start date on the 15th supplies 15.
            if (sub.RecurrenceType == SubscriptionRecurrentType.EveryMonth)
            {
                //Run once a month
                schedule = string.Format(Messages.SubscriptionRecurrenceTypeEveryMonth, sub.StartDate.Day, startDate, startTime, sub.TimeZoneName);
            }

            if (sub.RecurrenceType == SubscriptionRecurrentType.EveryQuarter)
            {
                //Run every quarter
                schedule = string.Format(Messages.SubscriptionRecurrenceTypeEveryQuarter, sub.StartDate.Day, startDate, startTime, sub.TimeZoneName);
            }
            
            sub.Schedule = schedule;
            return sub;
        }

        /// <summary>
        /// Chooses among eight templates: ordinal or fixed-date form, endless or bounded, and an
        /// interval of one year or more.
        /// </summary>
        private Subscription BuildYearlySummary(Subscription sub, string startDate, string endDate, string startTime)
        {
            var schedule = string.Empty;
            // Both keys are resolved through ResourceLoader. The casts unbox, so the stored
            // objects must be a boxed bool and int, or the cast throws.
            var isOrdinal = (bool)sub.RecurrencePatternSetting[ResourceLoader.GetSqlText(10472)];
            var recurYears = (int)sub.RecurrencePatternSetting[ResourceLoader.GetSqlText(10634)];
            if (isOrdinal)
            {
                // Enum ToString produces member names; a stored number that matches no member is
                // rendered as its digits instead.
                var ordinalDayValue = ((SubscriptionDayOrdinal)sub.RecurrencePatternSetting["ordinalDayValue"]).ToString();

                var ordinalDayCalendar = ((TelteraDayOfWeek)sub.RecurrencePatternSetting["ordinalDayCalendar"]).ToString();

                var ordinalDayInMonth = ((TelteraMonthInYear)sub.RecurrencePatternSetting["ordinalDayInMonth"]).ToString();

                // Endless templates take no end date, so each of their argument lists is one item
                // shorter than its bounded counterpart.
                if (sub.IsEndless)
                {
                    // Only an interval of exactly 1 uses the every-year wording without a count.
                    // Any other value, including 0 or a negative, goes to the recurrence template
                    // with recurYears as the first argument.
                    if (recurYears == 1)
                    {
                        schedule = string.Format(Messages.SubscriptionRecurrencePatternYearlyOrdinalEveryYearEndless, 
                            ordinalDayValue, ordinalDayCalendar, ordinalDayInMonth, 
                            startDate, startTime, sub.TimeZoneName);
                    }
                    else
                    {
                        schedule = string.Format(
                            Messages.SubscriptionRecurrencePatternYearlyOrdinalRecurrenceYearEndless,
                            recurYears, ordinalDayValue, ordinalDayCalendar, ordinalDayInMonth,
                            startDate, startTime, sub.TimeZoneName);
                    }
                }
                else
                {
                    if (recurYears == 1)
                    {
                        schedule = string.Format(Messages.SubscriptionRecurrencePatternYearlyOrdinalEveryYear,
                            ordinalDayValue, ordinalDayCalendar, ordinalDayInMonth,
                            startDate, endDate, startTime, sub.TimeZoneName);
                    }
                    else
                    {
                        schedule = string.Format(Messages.SubscriptionRecurrencePatternYearlyOrdinalRecurrenceYear,
                        recurYears, ordinalDayValue, ordinalDayCalendar, ordinalDayInMonth,
                        startDate, endDate, startTime, sub.TimeZoneName);
                    }
                }
            }
            else
            {
                // Fixed-date form: the day number plus a month name from TelteraMonthInYear, e.g.
                // 15 and the month member's name.
                var dayDigit = (int)sub.RecurrencePatternSetting["monthValueDayDigit"];
                // Cast through TelteraMonthInYear and rendered as the member name, in the same way
                // as the ordinal branch's month.
                var monthInterval = ((TelteraMonthInYear) sub.RecurrencePatternSetting["monthInterval"]).ToString();

                // Same endless-versus-bounded split as the ordinal branch, with the day number and
                // month in place of the three ordinal parts.
                if (sub.IsEndless) 
                {
                    if (recurYears == 1)
                    {
                        schedule = string.Format(Messages.SubscriptionRecurrencePatternYearlyEveryYearEndless,
                            dayDigit, monthInterval,
                            startDate, startTime, sub.TimeZoneName);
                    }
                    else
                    {
                        schedule = string.Format(Messages.SubscriptionRecurrencePatternYearlyRecurrenceYearEndless,
                            recurYears, dayDigit, monthInterval,
                            startDate, startTime, sub.TimeZoneName);
                    }
                }
                else
                {
                    // For example, with recurYears 3 the multi-year template receives 3, the day
                    // number, the month, the start date, the end date, the start time and the time
                    // zone, in that order.
                    if (recurYears == 1)
                    {
                        schedule = string.Format(Messages.SubscriptionRecurrencePatternYearlyEveryYear,
                            dayDigit, monthInterval,
                            startDate, endDate, startTime, sub.TimeZoneName);
                    }
                    else
                    {
                        schedule = string.Format(Messages.SubscriptionRecurrencePatternYearlyRecurrenceYear,
                            recurYears, dayDigit, monthInterval,
                            startDate, endDate, startTime, sub.TimeZoneName);
                    }
                }
            }
            // Assigned even when no template ran, though every path through the branches above
            // sets schedule.
            sub.Schedule = schedule;
            return sub;
        }
    }
}
