/*
 * Holds the spellings the expression parser matches as compile-time string constants: function
 * names, the date-part names and abbreviations that DATEADD, DATEDIFF and DATEPART take, the
 * format names DATEFORMAT takes, and string.Format templates that join date-part results into one
 * concat call. Most date-part and format values are aliases of Constants.DatePart and
 * Constants.DateFormat, so those classes decide the actual text. Because these are const, each
 * value is copied into the calling code when it compiles, so changing one means rebuilding the
 * code that uses it.
 */
namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Names of the expression functions and of their date-part and date-format arguments, as the
    /// expression parser reads them (lower case, no spaces).
    /// </summary>
    public static class FunctionExpressionKeyWord
    {
        /// <summary>
        /// The summary says the parser reads names in lower case with no spaces, so a function name
        /// added here should follow that form.
        /// </summary>
        public const string Avg = "avg";
        public const string Between = "between";
        public const string Case = "case";
        public const string Cast = "cast";
        public const string Convert = "convert";
        public const string Count = "count";
        public const string DateAdd = "dateadd";
        public const string DateDiff = "datediff";
        public const string DateFormat = "dateformat";
        public const string DatePart = "datepart";
        public const string Distinct = "distinct";
        public const string Lpad = "lpad";

        // Date parts accepted as the first argument of DATEADD, DATEDIFF and DATEPART.
        public const string Year = global::MelsaLor.Framework.Constants.DatePart.Year;
        public const string YearLetter = global::MelsaLor.Framework.Constants.DatePart.YearFullAbb;
        public const string YearAlternativeLetter = global::MelsaLor.Framework.Constants.DatePart.YearAbb;
        public const string Quarter = global::MelsaLor.Framework.Constants.DatePart.Quarter;
        public const string QuarterLetter = global::MelsaLor.Framework.Constants.DatePart.QuarterFullAbb;
        public const string QuarterAlternativeLetter = global::MelsaLor.Framework.Constants.DatePart.QuarterAbb;
        public const string Month = global::MelsaLor.Framework.Constants.DatePart.Month;
        public const string MonthLetter = global::MelsaLor.Framework.Constants.DatePart.MonthFullAbb;
        public const string MonthAlternativeLetter = global::MelsaLor.Framework.Constants.DatePart.MonthAbb;
        public const string DateOfYear = global::MelsaLor.Framework.Constants.DatePart.DayofYear;
        public const string DateOfYearLetter = global::MelsaLor.Framework.Constants.DatePart.DayofYearFullAbb;
        public const string DateOfYearAlternativeLetter = global::MelsaLor.Framework.Constants.DatePart.DayofYearAbb;
        public const string Day = global::MelsaLor.Framework.Constants.DatePart.Day;
        public const string DayLetter = global::MelsaLor.Framework.Constants.DatePart.DayFullAbb;
        public const string DayAlternativeLetter = global::MelsaLor.Framework.Constants.DatePart.DayAbb;
        // Constants.DatePart calls "wk" the full and "ww" the short form.
        public const string Week = global::MelsaLor.Framework.Constants.DatePart.Week;
        public const string WeekLetter = global::MelsaLor.Framework.Constants.DatePart.WeekFullAbb;
        public const string WeekAlternativeLetter = global::MelsaLor.Framework.Constants.DatePart.WeekAbb;
        /// <summary>
        /// Weekday, Hour and Millisecond have only one abbreviation here, the Abb form, so they
        /// have no AlternativeLetter constant.
        /// </summary>
        public const string DayOfWeek = global::MelsaLor.Framework.Constants.DatePart.Weekday;
        public const string DayOfWeekLetter = global::MelsaLor.Framework.Constants.DatePart.WeekdayAbb;
        public const string Hour = global::MelsaLor.Framework.Constants.DatePart.Hour;
        public const string HourLetter = global::MelsaLor.Framework.Constants.DatePart.HourAbb;
        public const string Minute = global::MelsaLor.Framework.Constants.DatePart.Minute;
        public const string MinuteLetter = global::MelsaLor.Framework.Constants.DatePart.MinuteFullAbb;
        public const string MinuteAlternativeLetter = global::MelsaLor.Framework.Constants.DatePart.MinuteAbb;
        public const string Second = global::MelsaLor.Framework.Constants.DatePart.Second;
        public const string SecondLetter = global::MelsaLor.Framework.Constants.DatePart.SecondFullAbb;
        public const string SecondAlternativeLetter = global::MelsaLor.Framework.Constants.DatePart.SecondAbb;
        public const string Millisecond = global::MelsaLor.Framework.Constants.DatePart.Millisecond;
        public const string MillisecondLetter = global::MelsaLor.Framework.Constants.DatePart.MillisecondAbb;

        // Date parts that DateFormatToken expands a format into.
        public const string DatePartYear = global::MelsaLor.Framework.Constants.DatePart.Year;
        public const string DatePartQuarter = global::MelsaLor.Framework.Constants.DatePart.Quarter;
        public const string DatePartMonth = global::MelsaLor.Framework.Constants.DatePart.Month;
        public const string DatePartWeek = global::MelsaLor.Framework.Constants.DatePart.Week;
        public const string DatePartDay = global::MelsaLor.Framework.Constants.DatePart.Day;
        public const string DatePartHour = global::MelsaLor.Framework.Constants.DatePart.Hour;
        public const string DatePartMinute = global::MelsaLor.Framework.Constants.DatePart.Minute;
        public const string DatePartSecond = global::MelsaLor.Framework.Constants.DatePart.Second;

        // The formats DATEFORMAT accepts, matched to the date parts each expands into.
        public const string DateFormatFormat1 = global::MelsaLor.Framework.Constants.DateFormat.Date;
        public const string DateFormatFormat2 = global::MelsaLor.Framework.Constants.DateFormat.YearAndQuarter;
        public const string DateFormatFormat3 = global::MelsaLor.Framework.Constants.DateFormat.WeekNumber;
        public const string DateFormatFormat4 = global::MelsaLor.Framework.Constants.DateFormat.YearAndMonth;
        public const string DateFormatFormat5 = global::MelsaLor.Framework.Constants.DateFormat.Time;
        public const string DateFormatFormat6 = global::MelsaLor.Framework.Constants.DateFormat.YearMonthAndTime;
        public const string DateFormatFormat7 = global::MelsaLor.Framework.Constants.DateFormat.DateAndTime;

        // Templates joining the date-part calls; the separators are a choice the callers leave open.
        public const string DateFormatTemplate1 = "concat({0}, '-', {1}, '-', {2})";
        public const string DateFormatTemplate2 = "concat({0}, '-', {1})";
        public const string DateFormatTemplate3 = "concat({0}, '-W', {1})";
        public const string DateFormatTemplate4 = "concat({0}, ':', {1}, ':', {2})";
        /// <summary>
        /// Templates 5 and 6 put a space between the dash-joined values and the colon-joined ones.
        /// Template5 has two values before the space and Template6 has three.
        /// </summary>
        public const string DateFormatTemplate5 = "concat({0}, '-', {1}, ' ', {2}, ':', {3}, ':', {4})";
        public const string DateFormatTemplate6 = "concat({0}, '-', {1}, '-', {2}, ' ', {3}, ':', {4}, ':', {5})";
    }
}
