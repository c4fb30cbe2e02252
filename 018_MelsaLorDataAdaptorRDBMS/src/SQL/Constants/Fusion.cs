namespace MelsaLor.DataAdaptor.RDBMS.SQL.Constants
{
    /// <summary>
    /// SQL Server error numbers the adaptor reports as a query with incorrect syntax.
    /// </summary>
    public static class Fusion
    {
        // Incorrect syntax near a keyword or token.
        public const int QUERY_INCORRECT_SYNTAX_CODE_1 = 102;
        // Invalid column name.
        public const int QUERY_INCORRECT_SYNTAX_CODE_2 = 207;
    }
}
