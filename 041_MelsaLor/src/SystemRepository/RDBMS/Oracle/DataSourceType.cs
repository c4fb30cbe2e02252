namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// The query source types whose settings QueryCommand writes column by column.
    /// </summary>
    public static class DataSourceType
    {
        public const string Table = "Table";
        public const string View = "View";
        public const string StoredProcedure = "StoredProcedure";
    }
}
