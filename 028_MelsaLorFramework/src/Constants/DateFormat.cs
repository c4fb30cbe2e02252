/*
 * Date format names as lower-case strings, each its member's name lower-cased, e.g. YearAndQuarter
 * is "yearandquarter". Code that compares them case-sensitively must pass lower-case text.
 */
namespace MelsaLor.Framework.Constants
{
    public static class DateFormat
    {
        #region Constants

        public const string Date = "date";
        public const string DateAndTime = "dateandtime";
        public const string Day = "day";
        public const string Month = "month";
        public const string Quarter = "quarter";
        public const string Time = "time";
        public const string WeekDay = "weekday";
        public const string WeekNumber = "weeknumber";
        public const string Year = "year";
        public const string YearAndMonth = "yearandmonth";
        public const string YearAndQuarter = "yearandquarter";
        public const string YearMonthAndTime = "yearmonthandtime";

        #endregion
    }
}
