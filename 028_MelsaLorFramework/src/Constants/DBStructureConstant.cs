/*
 * String names of the fields that a date field is split into by date part. Because they are
 * constants, code can compare a field's name with them or use them as switch case labels.
 */
namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Names of the date-part fields that a date field is split into (year, quarter, half year, day...).
    /// </summary>
    public static class DBStructureConstant
    {
        /// <summary>
        /// Each value is its constant's name without the "Name" prefix. For example,
        /// NameYearQuarter holds "YearQuarter".
        /// </summary>
        public const string NameYear = "Year";
        public const string NameYearQuarter = "YearQuarter";
        public const string NameYearBiannual = "YearBiannual";
        public const string NameYearDayOfMonth = "YearDayOfMonth";
        public const string NameYearDayOfWeek = "YearDayOfWeek";
        /// <summary>
        /// Each combined name joins its parts in the order they are written, with no separators.
        /// </summary>
        public const string NameYearQuarterBiannual = "YearQuarterBiannual";
        public const string NameYearQuarterDay = "YearQuarterDay";
        public const string NameYearQuarterMonthDay = "YearQuarterMonthDay";
        public const string NameYearBiannualDayOfMonth = "YearBiannualDayOfMonth";
        public const string NameQuarterBiannualDay = "QuarterBiannualDay";
        public const string NameQuarterBiannualMonthDay = "QuarterBiannualMonthDay";
        public const string NameBiannualDayOfMonth = "BiannualDayOfMonth";
    }
}
