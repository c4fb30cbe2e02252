namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    /// <summary>
    /// Parameter names of the SQL Server repository's statements.
    /// </summary>
    public static class QueryParameterConstants
    {
        /// <summary>
        /// The id list of an IN filter.
        /// </summary>
        public const string IdsListOilSqlServer = "ids";
    }
}
