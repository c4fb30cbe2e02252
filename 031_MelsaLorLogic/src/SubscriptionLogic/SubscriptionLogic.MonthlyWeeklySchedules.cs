/*
 * Builds the human-readable schedule text for monthly and weekly subscriptions. Values are read
 * from the subscription's RecurrencePatternSetting and formatted into resource message templates.
 * Each builder picks an endless template, which has no end date, or a bounded one. It writes the
 * text to Schedule and returns the same subscription instance. Weekly day lists are parsed from a
 * stored string and mapped to full day names by DayOfWeekText.
 */
namespace MelsaLor.Logic.SubscriptionLogic
{
    using MelsaLor.Framework.Constants;
    using MelsaLor.Framework.Enums;
    using MelsaLor.Framework.Models;
    using MelsaLor.Framework.Models.DBStructure;
    using MelsaLor.Logic.Contracts;
    using MelsaLor.Resource;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    public partial class SubscriptionLogic : BusinessLogicBase, ISubscriptionLogic
    {
        /// <summary>
        /// IsEveryWeek chooses between two template families. When set, the text uses an ordinal, a
        /// day of the week and AfterTime. Otherwise it uses OccurEveryXWeekMonthDay and
        /// WithinXMonthDay.
        /// </summary>
        private Subscription BuildMonthlySchedule(Subscription subscription, string startDate, string endDate, string timeOfDay)
        {
            string result = string.Empty;
            bool isEveryWeek = subscription.RecurrencePatternSetting["IsEveryWeek"];
            if (isEveryWeek)
            {
                // The stored numbers are cast to enums, and their names go into the text. A number
                // with no named member prints as its digits through ToString.
                string daysOrder = ((SubscriptionDayOrdinal)subscription.RecurrencePatternSetting["DaysOrder"]).ToString();
                string dayOfWeek = ((TelteraDayOfWeek)subscription.RecurrencePatternSetting["DayOfWeek"]).ToString();
                int afterTime = subscription.RecurrencePatternSetting["AfterTime"];
                // Endless templates take no end date, so endDate is ignored on this path and on
                // the matching weekly path.
                if (subscription.IsEndless)
                {
                    result = string.Format(Messages.SubscriptionRecurrencePatternMonthlyOrdinalEndless, daysOrder, dayOfWeek, afterTime, startDate, timeOfDay, subscription.TimeZoneName);
                }
                else
                {
                    result = string.Format(Messages.SubscriptionRecurrencePatternMonthlyOrdinal, daysOrder, dayOfWeek, afterTime, startDate, endDate, timeOfDay, subscription.TimeZoneName);
                }
            }
            else
            {
                int occurEveryXWeekMonthDay = subscription.RecurrencePatternSetting["OccurEveryXWeekMonthDay"];
                int withinXMonthDay = subscription.RecurrencePatternSetting["WithinXMonthDay"];

                if (subscription.IsEndless)
                {
                    result = string.Format(Messages.SubscriptionRecurrencePatternMonthlyEndless, occurEveryXWeekMonthDay, withinXMonthDay, startDate, timeOfDay, subscription.TimeZoneName);
                }
                else
                {
                    result = string.Format(Messages.SubscriptionRecurrencePatternMonthly, occurEveryXWeekMonthDay, withinXMonthDay, startDate, endDate, timeOfDay, subscription.TimeZoneName);
                }
            }
            subscription.Schedule = result;
            return subscription;
        }

        private Subscription BuildWeeklySchedule(Subscription subscription, string startDate, string endDate, string timeOfDay)
        {
            string result = string.Empty;
            int recurEveryXWeeks = subscription.RecurrencePatternSetting["RecurEveryXWeeks"];
            // Strips square brackets, whitespace and double quotes so that only comma-separated
            // tokens remain. For example, ["Mon", "Wed"] becomes Mon,Wed and then the display text
            // "Monday, Wednesday".
            string days = Regex.Replace((string)subscription.RecurrencePatternSetting["DaysOfWeek"], "[\\[\\]\\s\"]", "");
            // An empty stored list leaves one empty token, which DayOfWeekText returns unchanged.
            List<string> dayList = days.Split(new[] { ',' }).ToList();
            string dayNames = string.Join(", ", dayList.Select(DayOfWeekText));

            if (subscription.IsEndless)
            {
                // Only a value of exactly 1 uses the every-week wording. Any other value,
                // including 0 or a negative number, is printed as the week interval.
                if (recurEveryXWeeks == 1)
                {
                    result = string.Format(Messages.SubscriptionRecurrencePatternWeeklyEveryWeekEndless, dayNames, startDate, timeOfDay, subscription.TimeZoneName);
                }
                else
                {
                    result = string.Format(Messages.SubscriptionRecurrencePatternWeeklyRecurrenceWeekEndless, recurEveryXWeeks, dayNames, startDate, timeOfDay, subscription.TimeZoneName);
                }
            }
            else if (recurEveryXWeeks == 1)
            {
                result = string.Format(Messages.SubscriptionRecurrencePatternWeeklyEveryWeek, dayNames, startDate, endDate, timeOfDay, subscription.TimeZoneName);
            }
            else
            {
                result = string.Format(Messages.SubscriptionRecurrencePatternWeeklyRecurrenceWeek, recurEveryXWeeks, dayNames, startDate, endDate, timeOfDay, subscription.TimeZoneName);
            }
            subscription.Schedule = result;
            return subscription;
        }

        /// <summary>
        /// The full day name of a stored day ("Mon" or "Monday"); text that names no day is shown as it is.
        /// </summary>
        private static string DayOfWeekText(string day)
        {
            // Enum.GetValues yields days in value order, Sunday first. The first name that starts
            // with the token wins, so "T" gives Tuesday rather than Thursday and "S" gives Sunday.
            foreach (DayOfWeek dayOfWeek in Enum.GetValues(typeof(DayOfWeek)))
            {
                // Every string starts with the empty string, so without the length check an empty
                // token would become Sunday.
                if (day.Length > 0 && dayOfWeek.ToString().StartsWith(day, StringComparison.OrdinalIgnoreCase))
                {
                    return dayOfWeek.ToString();
                }
            }
            // A token that starts no day name, such as "Xyz", passes through unchanged.
            return day;
        }
    }
}
