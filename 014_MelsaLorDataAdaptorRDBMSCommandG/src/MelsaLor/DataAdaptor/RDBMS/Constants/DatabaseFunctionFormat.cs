/*
 * Supplies SQL Server text templates, mostly composite format strings for string.Format in which
 * {0} is the field and {1} and {2} are values or compared fields, for date ranges, date and time
 * truncation, blank, null and boolean checks, and filter conditions. The methods taking
 * isTableField pick between a template that inserts the operands as SQL expressions and one that
 * wraps them in single quotes and parses them with CONVERT style 120, the yyyy-mm-dd hh:mi:ss
 * form. Every member is virtual, so a derived class can replace any single template.
 */
namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Database Function Format
    /// </summary>
    public class DatabaseFunctionFormat
    {
        /// <summary>
        /// Gets DateDiffMonth
        /// </summary>
        public virtual string DateDiffMonthFormat => "abs(DATEDIFF(month, CONVERT(datetime, GETDATE()), {0}))+1";

        /// <summary>
        /// Gets DateDiffYear
        /// </summary>
        public virtual string DateDiffYearFormat => "abs(DATEDIFF(year, CONVERT(datetime, GETDATE()), {0}))+1";

        /// <summary>
        /// Gets DateDiffDay
        /// </summary>
        public virtual string DateDiffDayFormat => "abs(DATEDIFF(day, CONVERT(datetime, GETDATE()), {0}))+1";

        /// <summary>
        /// Gets BetweenFormat
        /// </summary>
        public virtual string BetweenFormat(bool isTableField = true)
        {
            // A value that is not a table field becomes a quoted literal, so the caller must pass
            // the bare date-time text without quotes.
            if (!isTableField)
            {
                return "{0} BETWEEN Convert(datetime, \'{1}\', 120) AND Convert(datetime, \'{2}\', 120)";
            }

            // For example, string.Format(BetweenFormat(), "o.Created", "@from", "@to") gives
            // "o.Created BETWEEN CONVERT(datetime, @from, 120) AND CONVERT(datetime, @to, 120)",
            // with both ends included.
            return "{0} BETWEEN CONVERT(datetime, {1}, 120) AND CONVERT(datetime, {2}, 120)";
        }

        /// <summary>
        /// Gets RightOpenIntervalFormat
        /// </summary>
        public virtual string RightOpenIntervalFormat(bool isTableField = true)
        {
            // Half-open range: {1} is included and {2} is excluded, and {0} appears twice in the
            // formatted text.
            if (!isTableField)
            {
                return "{0} >= Convert(datetime, \'{1}\', 120) AND {0} < Convert(datetime, \'{2}\', 120)";
            }

            return "{0} >= CONVERT(datetime, {1}, 120) AND {0} < CONVERT(datetime, {2}, 120)";
        }

        /// <summary>
        /// Gets NotBetweenFormat
        /// </summary>
        public virtual string NotBetweenFormat(bool isTableField = true)
        {
            // The negation is two strict comparisons joined by OR inside parentheses, which keeps
            // it grouped when it is joined to other conditions with AND.
            if (!isTableField)
            {
                return "({0} < Convert(datetime, \'{1}\', 120) OR {0} > Convert(datetime , \'{2}\', 120))";
            }

            return "({0} < CONVERT(datetime, {1}, 120) OR {0} > CONVERT(datetime , {2}, 120))";
        }

        /// <summary>
        /// Gets CastToDateFormat
        /// </summary>
        public virtual string CastToDateFormat(bool isTableField = true)
        {
            // Counting whole days from day 0 and adding them back to day 0 drops the time of day
            // and keeps a datetime type.
            if (!isTableField)
            {
                // Unlike the range templates, {0} is not quoted here, so a literal must arrive
                // already quoted.
                return "dateadd(dd,0, datediff(dd,0,Convert(datetime, {0}, 120)))";
            }

            return "dateadd(dd,0, datediff(dd,0,{0}))";
        }

        /// <summary>
        /// Gets CastToTimeFormat
        /// </summary>
        public virtual string CastToTimeFormat(bool isTableField = true)
        {
            // Rebuilds only the hour, minute and second on top of day 0, which drops the date and
            // any milliseconds; {0} is evaluated three times.
            if (!isTableField)
            {
                return "dateadd(day,0,dateadd(ss,datepart(ss,Convert(datetime, {0}, 120)),dateadd(n,datepart(n,Convert(datetime, {0}, 120)),dateadd(hh,datepart(hh,Convert(datetime, {0}, 120)),0))))";
            }

            return "dateadd(day,0,dateadd(ss,datepart(ss,{0}),dateadd(n,datepart(n,{0}),dateadd(hh,datepart(hh,{0}),0))))";
        }

        #region --Followup--

        /// <summary>
        /// Gets CheckBlankFormat
        /// </summary>
        public virtual string CheckBlankFormat => "Len(LTRIM({0})) = 0";

        /// <summary>
        /// Gets CheckBlankFormatText
        /// </summary>
        public virtual string CheckBlankFormatText => "Len(LTRIM({0})) = 0";

        /// <summary>
        /// Gets CheckNotBlankFormat
        /// </summary>
        public virtual string CheckNotBlankFormat => "Len(LTRIM({0})) > 0";

        /// <summary>
        /// Gets CheckNotBlankFormatText
        /// </summary>
        public virtual string CheckNotBlankFormatText => "Len(LTRIM({0})) > 0";

        /// <summary>
        /// Gets CheckNullFormat
        /// </summary>
        public virtual string CheckNullFormat => "{0} is null";

        /// <summary>
        /// Gets CheckNullFormatText
        /// </summary>
        public virtual string CheckNullFormatText => "{0} is null";

        /// <summary>
        /// Gets CheckNotNullFormat
        /// </summary>
        public virtual string CheckNotNullFormat => "{0} is not null";

        /// <summary>
        /// Gets CheckNotNullFormatText
        /// </summary>
        public virtual string CheckNotNullFormatText => "{0} is not null";

        /// <summary>
        /// Gets CheckTrue
        /// </summary>
        public virtual string CheckTrue => "(1 = {0})";

        /// <summary>
        /// Gets CheckFalse
        /// </summary>
        public virtual string CheckFalse => "(0 = {0})";

        #endregion

        /// <summary>
        /// Convert value to datatime in WHERE clause
        /// </summary>
        /// <param name="value">The value</param>
        /// <param name="wrapByPattern">The wrap pattern</param>
        public virtual string ConvertToDateTime(string value, string wrapByPattern = "'{0}'")
        {
            // Only formats the pattern: the default wraps the value in single quotes and performs
            // no conversion.
            return string.Format(wrapByPattern, value);
        }

        #region --Filter conditions-- ({0} is the field, {1} the value or compared field)
        public virtual string Comma => ",";
        /// <summary>
        /// The formatted text ends with its connector, so repeated entries can be concatenated into
        /// a run of alternatives (OR) or exclusions (AND).
        /// </summary>
        public virtual string EqualsCondition => "{0} = {1} OR ";
        public virtual string NotEqualCondition => "{0} <> {1} AND ";
        public virtual string OrConditionFormat => "{0} OR ";
        public virtual string AndConditionFormat => "{0} AND ";
        public virtual string ConditionFormat => "{0}";
        /// <summary>
        /// A predicate that is always false, used where a filter must match no rows.
        /// </summary>
        public virtual string NotMatchCondition => "1 = 0";
        public virtual string SubQueryFormat => "({0})";
        public virtual string EqualsField => "{0} = {1}";
        public virtual string NotEqualField => "{0} <> {1}";
        public virtual string LessThanField => "{0} < {1}";
        public virtual string GreaterThanField => "{0} > {1}";
        public virtual string LessThanFormat => "{0} < {1}";
        public virtual string SmallerThanFormat => "{0} < {1}";
        public virtual string GreaterThanFormat => "{0} > {1}";
        public virtual string NotLessThanFormat => "{0} >= {1}";
        public virtual string NotGreaterThanFormat => "{0} <= {1}";
        public virtual string EqualsDate => "{0} = {1}";
        public virtual string NotEqualDate => "{0} <> {1}";
        public virtual string EqualsCalender => "{0} = {1}";
        public virtual string NotEqualCalender => "{0} <> {1}";
        public virtual string LessThanCalender => "{0} < {1}";
        public virtual string GreaterThanCalender => "{0} > {1}";
        public virtual string LessThanOrEqualsCalender => "{0} <= {1}";
        public virtual string GreaterThanOrEqualsCalender => "{0} >= {1}";
        /// <summary>
        /// These spellings return the Calender values, so overriding a Calender template also
        /// changes its Calendar counterpart.
        /// </summary>
        public virtual string LessThanOrEqualsCalendar => LessThanOrEqualsCalender;
        public virtual string GreaterThanOrEqualsCalendar => GreaterThanOrEqualsCalender;

        /// <summary>
        /// Like BetweenFormat: a value that is not a table field is a date-time literal.
        /// </summary>
        public virtual string EqualToFormat(bool isTableField = true) => isTableField ? "{0} = {1}" : "{0} = Convert(datetime, '{1}', 120)";
        /// <summary>
        /// As with EqualToFormat, a non-field {1} is quoted and parsed with style 120.
        /// </summary>
        public virtual string NotEqualToFormat(bool isTableField = true) => isTableField ? "{0} <> {1}" : "{0} <> Convert(datetime, '{1}', 120)";
        public virtual string GreaterThanEqualToFormat(bool isTableField = true) => isTableField ? "{0} >= {1}" : "{0} >= Convert(datetime, '{1}', 120)";
        public virtual string LessThanEqualToFormat(bool isTableField = true) => isTableField ? "{0} <= {1}" : "{0} <= Convert(datetime, '{1}', 120)";
        #endregion
    }
}
