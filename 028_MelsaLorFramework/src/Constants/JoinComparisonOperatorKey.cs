/*
 * Operator keys for join conditions, as strings whose suffix names what the right side is: another
 * field, a literal value, a date and time, a date, or a time.
 */
namespace MelsaLor.Framework.Constants
{
    public static class JoinComparisonOperatorKey
    {
        /// <summary>
        /// The same symbol appears in several groups, for example "=" (value), "= (Field)" and "=
        /// (Date)", so a key must be compared whole; checking only its first characters cannot tell
        /// them apart.
        /// </summary>
        public const string EqualField = "= (Field)";
        public const string NotEqualField = "<> (Field)";
        public const string GreaterThanField = "> (Field)";
        public const string LessThanField = "< (Field)";
        public const string GreaterThanOrEqualField = ">= (Field)";
        public const string LessThanOrEqualField = "<= (Field)";

        /// <summary>
        /// Null and blank checks, in upper case; these keys name no second operand.
        /// </summary>
        public const string IsNull = "IS NULL";
        public const string IsNotNull = "IS NOT NULL";
        public const string IsBlank = "IS BLANK";
        public const string IsNotBlank = "IS NOT BLANK";

        /// <summary>
        /// Boolean keys, in upper case like the null checks.
        /// </summary>
        public const string BooleanTrue = "TRUE";
        public const string BooleanFalse = "FALSE";

        /// <summary>
        /// Bare symbols compare against a literal value.
        /// </summary>
        public const string EqualValue = "=";
        public const string NotEqualValue = "<>";
        public const string GreaterThanValue = ">";
        public const string LessThanValue = "<";
        public const string GreaterThanOrEqualValue = ">=";
        public const string LessThanOrEqualValue = "<=";

        /// <summary>
        /// The date-time, date and time keys share symbols and differ only by their suffix.
        /// </summary>
        public const string EqualDateTime = "= (Date & Time)";
        public const string NotEqualDateTime = "<> (Date & Time)";
        public const string GreaterThanDateTime = "> (Date & Time)";
        public const string LessThanDateTime = "< (Date & Time)";
        public const string GreaterThanOrEqualDateTime = ">= (Date & Time)";
        public const string LessThanOrEqualDateTime = "<= (Date & Time)";

        public const string EqualDate = "= (Date)";
        public const string NotEqualDate = "<> (Date)";
        public const string GreaterThanDate = "> (Date)";
        public const string LessThanDate = "< (Date)";
        public const string GreaterThanOrEqualDate = ">= (Date)";
        public const string LessThanOrEqualDate = "<= (Date)";

        public const string EqualTime = "= (Time)";
        public const string NotEqualTime = "<> (Time)";
        public const string GreaterThanTime = "> (Time)";
        public const string LessThanTime = "< (Time)";
        public const string GreaterThanOrEqualTime = ">= (Time)";
        public const string LessThanOrEqualTime = "<= (Time)";
    }
}
