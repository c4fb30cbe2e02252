/*
 * Gives the DATEADD interval names under this core's names by aliasing the framework's DatePart
 * constants, so a DATEADD first argument is matched against the framework's own strings.
 */
using MelsaLor.Framework.Constants;

namespace MelsaLor.Core.CalculatedFields
{
    /// <summary>
    /// The interval names a DATEADD call takes as its first argument, in lower case.
    /// </summary>
    internal static class IntervalTypeConstants
    {
        public const string DateAddYear = DatePart.Year;
        public const string DateAddQuarter = DatePart.Quarter;
        public const string DateAddMonth = DatePart.Month;
        public const string DateAddDayOfYear = DatePart.DayofYear;
        public const string DateAddDay = DatePart.Day;
        /// <summary>
        /// Week of year and weekday map to DatePart.Week and DatePart.Weekday.
        /// </summary>
        public const string DateAddWeekofyear = DatePart.Week;
        public const string DateAddWeekday = DatePart.Weekday;
        public const string DateAddHour = DatePart.Hour;
        public const string DateAddMinute = DatePart.Minute;
        public const string DateAddSecond = DatePart.Second;
        public const string DateAddMillisecond = DatePart.Millisecond;
    }
}
