namespace MelsaLor.RDBMS.Constants
{
    /// <summary>
    /// Words and separators the SQL Server paging builders join their filter text with.
    /// </summary>
    public static class ControlConstant
    {
        public const string AndClause = "AND";
        public const string OrClause = "OR";

        /// <summary>
        /// Opens and closes the group of tag comparisons.
        /// </summary>
        public const string CurlyOpen = "(";
        public const string CurlyClose = ")";

        public const char Comma = ',';
        public const char WhiteSpace = ' ';

        /// <summary>
        /// Appended after a user-field comparison: the System field keeps system administrators,
        /// the other fields keep everyone else.
        /// </summary>
        public const string AdminValueTrue = "AND [SystemAdmin] = 1";
        public const string AdminValueFalse = "AND [SystemAdmin] = 0";
    }
}
