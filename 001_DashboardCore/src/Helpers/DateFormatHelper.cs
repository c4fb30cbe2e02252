/*
 * Maps a numeric date option to one of three pattern strings: options 0, 1 and 4 give month-first,
 * 2 and 5 give day-first, and 3 and 6 give year-first.
 */
namespace Dashboard.Core.Helpers
{
    public static class DateFormatHelper
    {
        public const string MonthDayYearOption = "MM/DD/YYYY";
        public const string DayMonthYearOption = "DD/MM/YYYY";
        public const string YearMonthDayOption = "YYYY/MM/DD";

        /// <summary>
        /// Any other option, such as 7 or -1, falls to default and returns an empty string instead
        /// of throwing.
        /// </summary>
        public static string ConvertCRE300DateFormatToTeltera(int dateOption)
        {
            var result = string.Empty;
            switch (dateOption)
            {
                case 0:
                case 1:
                case 4:
                    result = MonthDayYearOption;
                    break;
                case 2:
                case 5:
                    result = DayMonthYearOption;
                    break;
                case 3:
                case 6:
                    result = YearMonthDayOption;
                    break;
                default:
                    break;
            };
            return result;
        }
    }
}
