/*
 * Holds PostgreSQL SQL fragments as format strings for date differences, blank and null checks,
 * casts and boolean tests, with callers filling the {0}, {1} and {2} slots.
 */
namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    public class PostgreSQLDatabaseFunctionFormat : DatabaseFunctionFormat
    {
        public PostgreSQLDatabaseFunctionFormat()
        {
        }

        /// <summary>
        /// Compares year*12+month of {1} against the same value for {2}, so days are ignored: month
        /// 3 against month 1 of the same year gives 2.
        /// </summary>
        public override string DateDiffMonthFormat { get => "DATE_PART('year', {1}::DATE) * 12 + DATE_PART('month', {1}::DATE) - DATE_PART('year', {2}::DATE) * 12 - DATE_PART('month', {2}::DATE)"; }

        public override string DateDiffYearFormat { get => "DATE_PART('Year', {1}::TIMESTAMP) - DATE_PART('Year', {2}::TIMESTAMP)"; }

        /// <summary>
        /// Subtracting timestamps gives an interval, and DATE_PART takes only its day field, so
        /// leftover hours are dropped.
        /// </summary>
        public override string DateDiffDayFormat { get => "DATE_PART('day', ({1}::TIMESTAMP)::TIMESTAMP - ({2}::TIMESTAMP)::TIMESTAMP)"; }

        public override string CheckBlankFormatText { get => @"TRIM({0}::text) = '' "; }
        public override string CheckNotBlankFormat { get => "TRIM({0}::text) != ''"; }
        /// <summary>
        /// COALESCE turns NULL into an empty string, so NULL counts as blank here, while
        /// CheckNotBlankFormat yields NULL for NULL input.
        /// </summary>
        public override string CheckNotBlankFormatText { get => @"COALESCE(CAST(TRIM({0}::text) as TEXT), '')  != ''"; }
        public override string CheckNullFormat { get => "{0} IS NULL"; }
        public override string CheckNullFormatText { get => "{0} IS NULL"; }
        public override string CheckNotNullFormat { get => "{0} IS NOT NULL"; }
        public override string CheckNotNullFormatText { get => "{0} IS NOT NULL"; }
        /// <summary>
        /// isTableField is ignored; date and time casts always use the :: suffix form.
        /// </summary>
        public override string CastToDateFormat(bool isTableField = true) => @"{0}::DATE";

        public override string CastToTimeFormat(bool isTableField = true) => @"{0}::TIME";
        public override string CheckTrue => "{0}::boolean = true";
        public override string CheckFalse => "{0}::boolean = false";
    }
}
