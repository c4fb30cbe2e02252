/*
 * Date part names, each full name followed by its short forms in the style of SQL Server's
 * DATEPART arguments, e.g. year, yyyy and yy. Date has no short form, while Weekday and Hour have
 * one each. Several short forms are single letters that belong to unexpected parts, so a lookup
 * should compare whole strings.
 */
namespace MelsaLor.Framework.Constants
{
    public static class DatePart
    {
        #region Constants

        public const string Year = "year";

        public const string YearFullAbb = "yyyy";

        public const string YearAbb = "yy";

        public const string Quarter = "quarter";

        public const string QuarterFullAbb = "qq";

        public const string QuarterAbb = "q";

        public const string Month = "month";

        public const string MonthFullAbb = "mm";

        public const string MonthAbb = "m";

        public const string Date = "date";

        public const string Day = "day";

        public const string DayFullAbb = "dd";

        public const string DayAbb = "d";

        public const string DayofYear = "dayofyear";

        public const string DayofYearFullAbb = "dy";

        /// <summary>
        /// Single "y" is day of year, not year; the year forms are yyyy and yy.
        /// </summary>
        public const string DayofYearAbb = "y";

        public const string Week = "week";

        public const string WeekFullAbb = "wk";

        public const string WeekAbb = "ww";

        public const string Weekday = "weekday";

        public const string WeekdayAbb = "dw";

        public const string Hour = "hour";

        public const string HourAbb = "hh";

        public const string Minute = "minute";

        public const string MinuteFullAbb = "mi";

        /// <summary>
        /// Minute's short forms are mi and n; single "m" belongs to Month.
        /// </summary>
        public const string MinuteAbb = "n";

        public const string Second = "second";

        public const string SecondFullAbb = "ss";

        public const string SecondAbb = "s";

        public const string Millisecond = "millisecond";

        public const string MillisecondAbb = "ms";

        #endregion
    }
}
