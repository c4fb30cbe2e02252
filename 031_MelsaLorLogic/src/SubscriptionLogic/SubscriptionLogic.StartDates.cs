/*
 * Moves a subscription's start date onto the first date its recurrence pattern actually produces,
 * for weekly patterns with selected days and for monthly patterns using either a day number or an
 * ordinal weekday. Both methods read their rule by key from the dynamic RecurrencePatternSetting
 * and change StartDate in place, never to an earlier day. They set IsStartDateAdjusted on every
 * path that assigns StartDate and return the same object they were given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Contracts;
using MelsaLor.Utility.Date;

namespace MelsaLor.Logic.SubscriptionLogic
{
    public partial class SubscriptionLogic : BusinessLogicBase, ISubscriptionLogic
    {
        /// <summary>
        ///     For subscriptions recurring on selected days of the week, this method ensures the start date is actually one of
        ///     the selected days.
        ///     It moves the start date over to the next selected day, wrapping by the period in weeks.
        /// </summary>
        /// <param name="subscription"></param>
        /// <returns></returns>
        private Subscription EnsureStartDateIsCorrect(Subscription subscription)
        {
            dynamic patternSettings = subscription.RecurrencePatternSetting;
            List<string> dowSelectedValues;
            List<TelteraDayOfWeek> selectedDows;
            List<TelteraDayOfWeek> dowsAfterStartDate;
            TelteraDayOfWeek minDayAfterStartDate;

            int period = patternSettings["Period"];
            // Whitespace is stripped so that "Monday, Friday" splits cleanly; each name must match
            // a TelteraDayOfWeek member exactly, or Enum.Parse throws.
            dowSelectedValues = Regex.Replace((string)patternSettings["DaySelections"], @"\s", "")
                .Split(',').ToList();
            selectedDows = dowSelectedValues.Select(s => (TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek), s))
                .ToList();

            // Converting through the System.DayOfWeek name relies on TelteraDayOfWeek having the
            // same member names.
            var startDow = (TelteraDayOfWeek)Enum.Parse(typeof(TelteraDayOfWeek),
                subscription.StartDate.DayOfWeek.ToString());

            if (selectedDows.Any(a => a == startDow))
            {
                return subscription;
            }

            // The start day is known not to be selected here, so these are strictly later days in
            // the enum's numeric order; ToList never returns null, so only the empty check
            // matters.
            dowsAfterStartDate =
                selectedDows.Where(w => w >= startDow).ToList();
            if (dowsAfterStartDate == null || dowsAfterStartDate.Count == 0)
            {
                // No later day remains, so every selected day is earlier; it steps back to the
                // earliest one and then forward Period weeks. With underlying values one apart, a
                // start at 5, only 2 selected and Period 2, that is 2 - 5 + 14 = 11 days.
                var minTelteraDow =
                    selectedDows.ToList().Where(w => w <= startDow).ToList().Min();
                subscription.StartDate = subscription.StartDate.AddDays((minTelteraDow - startDow) +
                                                                        7 * period);
            }
            else
            {
                // Subtracting two enum values gives the difference of their underlying values,
                // which is used directly as a day count.
                minDayAfterStartDate = dowsAfterStartDate.Min();
                subscription.StartDate = subscription.StartDate.AddDays(minDayAfterStartDate - startDow);
            }
            subscription.IsStartDateAdjusted = true;
            return subscription;
        }

        /// <summary>
        ///     For monthly based subscriptions this method checks if the start date needs to be moved to meet specific increments
        ///     in the recurrence pattern and advances the start date to an appropriate day in the future.
        /// </summary>
        /// <param name="subscription"></param>
        /// <returns></returns>
        private Subscription EnsureStartMonthlyDateIsCorrect(Subscription subscription)
        {
            int period;
            int dayOfMonth;
            dynamic patternSettings;
            patternSettings = subscription.RecurrencePatternSetting;
            bool isDayOfWeekBased = patternSettings["IsDayOfWeek"];
            if (!isDayOfWeekBased)
            {
                dayOfMonth = patternSettings["DayOfMonth"];
                period = patternSettings["Period"];
                if (subscription.StartDate.Day == dayOfMonth)
                {
                    return subscription;
                }
                // The target day has already passed this month, so the date jumps Period months
                // ahead. For example, a start on March 20 with day 5 and Period 2 gives May 5.
                if (dayOfMonth < subscription.StartDate.Day)
                {
                    var referenceDate = subscription.StartDate.AddMonths(period);
                    var referenceDateMonth = referenceDate.Month;
                    var referenceDateYear = referenceDate.Year;
                    // Clamps the day to the month's length, so day 31 in an April reference month
                    // gives April 30. Building a new DateTime drops the time of day.
                    var validDayOfMonth = (dayOfMonth <= DateTime.DaysInMonth(referenceDateYear, referenceDateMonth))
                        ? dayOfMonth
                        : DateTime.DaysInMonth(referenceDateYear, referenceDateMonth);
                    subscription.StartDate = new DateTime(referenceDateYear, referenceDateMonth,
                        validDayOfMonth);
                }
                else
                {
                    // The target day is still ahead in the current month. AddDays keeps the time
                    // of day, while clamping to the last day (day 30 in a 28-day February) builds
                    // a midnight date.
                    var dayInMonth = DateTime.DaysInMonth(subscription.StartDate.Year, subscription.StartDate.Month);
                    subscription.StartDate = dayOfMonth <= dayInMonth
                        ? subscription.StartDate.AddDays(dayOfMonth - subscription.StartDate.Day)
                        : new DateTime(subscription.StartDate.Year, subscription.StartDate.Month, dayInMonth);
                }
                subscription.IsStartDateAdjusted = true;
                return subscription;
            }
            period = patternSettings["Period"];
            var ord = (int)patternSettings["Ordinal"];
            // Parsing the setting through TelteraDayOfWeek makes an unknown name throw before
            // DateUtil converts it to a system day.
            var dayOfWeek =
                DateUtil.GetSystemDay(((Framework.Constants.TelteraDayOfWeek)Enum.Parse(typeof(Framework.Constants.TelteraDayOfWeek),
                    (string)patternSettings["DayOfWeek"])).ToString());
            var expectedDate = DateUtil.GetOrdinalDateOfSpecificMonth(dayOfWeek,
                subscription.StartDate.Month, subscription.StartDate.Year, ord);
            // Only the dates are compared, so a start on the right day is kept whatever its time.
            if (expectedDate.Date == subscription.StartDate.Date)
            {
                return subscription;
            }
            // if expected date is before start date, find valid expected date in the month a Period later
            if (expectedDate.Date < subscription.StartDate.Date)
            {
                // Months run from 1 to 12 and wrap into later years. November (11) plus Period 3
                // gives 14, so the month is (13 % 12) + 1 = 2 and the year grows by 13 / 12 = 1.
                var result = subscription.StartDate.Month + period;
                var newMonth = (result - 1) % 12 + 1;
                var newYear = subscription.StartDate.Year + (result - 1) / 12;
                subscription.StartDate = DateUtil.GetOrdinalDateOfSpecificMonth(dayOfWeek,
                    newMonth,
                    newYear, ord);
            }
            else
            {
                // The expected date falls later in the start month, so it becomes the start date
                // as is.
                subscription.StartDate = expectedDate;
            }
            subscription.IsStartDateAdjusted = true;
            return subscription;
        }
    }
}
