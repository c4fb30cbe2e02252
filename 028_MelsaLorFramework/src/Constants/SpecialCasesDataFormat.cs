/*
 * Collects format strings, labels and numeric factors as string and int constants. Pairs such as
 * ThousandChar and ThousandValue place a suffix next to its factor.
 */
namespace MelsaLor.Framework.Constants
{
    public class SpecialCasesDataFormat
    {
        /// <summary>
        /// The first pair is written with a comma and without one. The C#-style pair that follows
        /// has the same two forms.
        /// </summary>
        public const string ThousandNumberCaseOne = "0,000";
        public const string ThousandNumberCaseTwo = "0000";
        public const string ThousandWithCommaCSharp = "#,##0";
        public const string ThousandWithoutCommaCSharp = "###0";
        public const string Percent = "0%";

        /// <summary>
        /// In .NET custom numeric formats, a backslash-escaped percent is printed as-is and does
        /// not scale the number by 100, unlike the plain "0%" in Percent.
        /// </summary>
        public const string PercentAlt = "0\\%";

        public const string MoneyDivide = "$/100";

        /// <summary>
        /// This is the factor that goes with the MoneyDivide label.
        /// </summary>
        public const int MoneyDivideValue = 100;

        public const string MoneyWithDot = "$0.00";

        public const string ThousandWithDotCSharp = "#,##0.00";

        /// <summary>
        /// Each scale has a label, a suffix letter and a factor. For example, 1000000 is 1000 times
        /// ThousandValue.
        /// </summary>
        public const string Thousand = "1K";

        public const string ThousandChar = "K";

        public const int ThousandValue = 1000;

        public const string Million = "1M";

        public const string MillionChar = "M";

        public const int MillionValue = 1000000;

        public const string Billion = "1B";

        public const string BillionChar = "B";

        /// <summary>
        /// 1000000000 still fits in an int, whose maximum is 2147483647.
        /// </summary>
        public const int BillionValue = 1000000000;

        /// <summary>
        /// Each percent-of label has a second form that adds " (with rounding)".
        /// </summary>
        public const string PercentOfGroup = "% of Group";

        public const string PercentOfGroupRound = "% of Group (with rounding)";

        public const string PercentOfSubtotal = "% of Subtotal";

        public const string PercentOfSubtotalRound = "% of Subtotal (with rounding)";

        public const string PercentOfGrandtotal = "% of Grandtotal";

        public const string PercentOfGrandtotalRound = "% of Grandtotal (with rounding)";

        public const string PercentOfSidetotal = "% of Sidetotal";

        public const string PercentOfSidetotalRound = "% of Sidetotal (with rounding)";

        public const string DayNameOfWeekCaseOne = "[Day Names of the Week]";

        public const string DayNameOfWeekCaseTwo = "Day of Week";

        public const string MonthNameCaseOne = "[Month Name]";

        public const string MonthNameCaseTwo = "Month Name";

        /// <summary>
        /// These two begin with a space, so they can be appended directly after other text.
        /// </summary>
        public const string TwelveHourTime = " (12-hour time)";

        public const string TwentyFourHourTime = " (24-hour time)";

        public const string YearWithQuarter = "yyyy - Qtr";

        public const string Quarter = "Qtr";

        public const string Day = "Day";

        public const string Month = "Month";

        public const string Year = "Year";

        public const string Date = "Date";

        public const string WeekNumber = "Week Number";

        public const string PercentChar = "%";

        /// <summary>
        /// This goes with PercentChar and PercentWithDecimal as the factor that turns a fraction
        /// into a percent figure, for example 0.25 times 100 is 25.
        /// </summary>
        public const int PercentMultiply = 100;

        public const string PercentWithDecimal = "0.00%";

        public const string DefaultDateTimeFormatExcel = "mm/dd/yyy h:mm";
    }
}
