namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    public class MySQLDatabaseFunctionFormat : DatabaseFunctionFormat
    {
        public MySQLDatabaseFunctionFormat()
        {
        }

        /// <summary>
        /// {0} is the start and {1} the end; TIMESTAMPDIFF yields end minus start in whole units,
        /// so swapping them flips the sign.
        /// </summary>
        public override string DateDiffMonthFormat => "TIMESTAMPDIFF(Month, {0}, {1})";
        
        public override string DateDiffYearFormat => "TIMESTAMPDIFF(Year, {0}, {1})";

        public override string DateDiffDayFormat => "TIMESTAMPDIFF(Day, {0}, {1})";

        /// <summary>
        /// Null and zero-length are both treated as blank, so the null test must come first for the
        /// pair to cover both cases.
        /// </summary>
        public override string CheckBlankFormatText => "({0} IS NULL OR LENGTH({0}) = 0)";

        public override string CheckNotBlankFormat => "({0} IS NOT NULL AND LENGTH({0}) > 0)";

        public override string CheckNotBlankFormatText => "({0} IS NOT NULL AND LENGTH({0}) > 0)";

        /// <summary>
        /// ISNULL returns 1 or 0 in MySQL, so the fragment can stand alone as a condition.
        /// </summary>
        public override string CheckNullFormat => "ISNULL({0})";

        public override string CheckNullFormatText => "ISNULL({0})";

        public override string CheckNotNullFormat => "NOT ISNULL({0})";

        public override string CheckNotNullFormatText => "NOT ISNULL({0})";

        public override string CastToTimeFormat(bool isTableField = true)
        {
            // Literal values go through time() directly; table fields are rebuilt from today's
            // date plus the hour and the '%i' (minute) part of the value, then cast to time.
            return !isTableField ? @"time({0})" : @"CAST((date_add(current_date, interval CAST(date_format({0},'%H') AS SIGNED) hour) + interval CAST(date_format({0},'%i') AS SIGNED) minute) AS time)";
        }
    }
}
