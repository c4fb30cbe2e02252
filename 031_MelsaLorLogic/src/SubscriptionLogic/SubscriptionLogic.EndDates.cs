/*
 * Computes a subscription's end date from its StartDate, its Occurrence count and its recurrence
 * pattern settings, with one private method each for weekly, monthly and yearly patterns. Each
 * method reads its settings from subs.RecurrencePatternSetting using keys fetched through
 * ResourceLoader.GetSqlText, writes EndDate on the same Subscription and returns it. The weekly
 * method walks day by day, while the monthly and yearly methods add whole months or years once per
 * occurrence, in some modes snapping each step to an ordinal weekday through DateUtil. With
 * Occurrence zero or less, every method leaves EndDate equal to StartDate.
 */
#region

using System;
using System.Linq;
using System.Text.RegularExpressions;
using App.Reporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Utility.Date;

#endregion

namespace MelsaLor.Logic.SubscriptionLogic
{
    public partial class SubscriptionLogic : BusinessLogicBase, ISubscriptionLogic
    {
        /// <summary>
        /// Steps day by day from StartDate until the count of matching weekdays reaches
        /// subs.Occurrence, then stores that day as EndDate. If no listed weekday is an English day
        /// name, or Occurrence is zero or less, EndDate is set to StartDate.
        /// </summary>
        private Subscription CalculateWeeklyEndDate(Subscription subs)
        {
            var occurrence = (int)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10410)];
            // The stored weekday list has every match of the pattern removed and is then split on
            // commas, so each entry must be an English DayOfWeek name after trimming.
            var weekdays = Regex.Replace((string)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10439)], ResourceLoader.GetSqlText(8105), "").Split(',').ToList();

            var days = weekdays.Select(x => x.Trim()).OrderBy(o => o).ToList();

            var date = subs.StartDate;
            const int weekDays = 7;
            // Weeks run Sunday to Saturday, and leaving a Saturday skips occurrence - 1 whole
            // weeks: with occurrence 2 this is 8 days, so Saturday moves to the Sunday one week
            // later.
            var addNumberOfDays = (occurrence - 1) * weekDays + 1;
            int occurrenceCount = 0;

            // This guard is what keeps the loop below finite, because without a valid day name no
            // date would ever match.
            if (subs.Occurrence <= 0 || !days.Any(d => Enum.GetNames(typeof(DayOfWeek)).Contains(d)))
            {
                subs.EndDate = subs.StartDate;
                return subs;
            }

            while (true)
            {
                // StartDate itself is counted when it falls on a listed day, so Occurrence 1
                // starting on a listed day ends on StartDate.
                if (days.Contains(date.DayOfWeek.ToString()))
                {
                    occurrenceCount += 1;
                }
                if (occurrenceCount == subs.Occurrence)
                {
                    break;
                }

                if (date.DayOfWeek == DayOfWeek.Saturday)
                {
                    date = date.AddDays(addNumberOfDays);
                }
                else
                {
                    date = date.AddDays(1);
                }
            }

            subs.EndDate = date;
            return subs;
        }

        private Subscription CalculateMonthlyEndDate(Subscription subs)
        {
            var isEveryXOfMonth = (bool)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10472)];
            var date = subs.StartDate;

            if (isEveryXOfMonth)
            {
                // Every X months on the Y
                var dayOfMonthNumber = (int)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10537)];
                var monthOfMonthNumber = (int)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10558)];
                // The name is parsed case-insensitively into TelteraDayOfWeek and then mapped by
                // name to a system weekday, so an unknown name makes Enum.Parse throw.
                var dayOfWeek = DateUtil.GetSystemDay(((TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek), (string)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10603)], true)).ToString());

                var i = 0;
                while (i < subs.Occurrence)
                {
                    // Unlike the other branch, each step builds on the previous snapped date
                    // rather than on StartDate, and StartDate itself is never counted as an
                    // occurrence.
                    date = date.AddMonths(monthOfMonthNumber);
                    date = DateUtil.GetOrdinalDateOfSpecificMonth(dayOfWeek, date.Month, date.Year, dayOfMonthNumber);
                    i++;
                }
            }
            else
            {
                // On day X of every Y months
                var monthOfMonth = (int)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10506)];

                var i = 0;
                while (i < subs.Occurrence)
                {
                    // AddMonths clamps to the month's last day, so each step is taken from
                    // StartDate and a Jan 31 start gives Feb 28 and then Mar 31.
                    date = subs.StartDate.AddMonths(monthOfMonth * (i + 1));
                    i++;
                }
            }

            subs.EndDate = date;
            return subs;
        }

        private Subscription CalculateYearlyEndDate(Subscription subs)
        {
            var isAmountYearly = (bool)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10472)];
            var monthOfYear = (int)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10634)];
            var date = subs.StartDate;
            if (isAmountYearly)
            {
                // The Y day of every X month of every Y years
                var dayOfMonth = (int)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10537)];
                var systemDayOfWeek = DateUtil.GetSystemDay(((TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek), (string)subs.RecurrencePatternSetting[ResourceLoader.GetSqlText(10603)], true)).ToString());

                var i = 0;
                while (i < subs.Occurrence)
                {
                    // Each pass adds monthOfYear years to the previous result, so a Feb 29 start
                    // becomes Feb 28 in the first non-leap year and stays on Feb 28 afterwards.
                    date = date.AddYears(monthOfYear);
                    date = DateUtil.GetOrdinalDateOfSpecificMonth(systemDayOfWeek, date.Month, date.Year, dayOfMonth);
                    i++;
                }
            }
            else
            {
                var i = 0;
                while (i < subs.Occurrence)
                {
                    // With Occurrence 3 and monthOfYear 2, the end date is six years after
                    // StartDate.
                    date = date.AddYears(monthOfYear);
                    i++;
                }
            }

            subs.EndDate = date;
            return subs;
        }
    }
}
