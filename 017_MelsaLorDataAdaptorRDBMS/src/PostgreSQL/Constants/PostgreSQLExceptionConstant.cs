namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants
{
    /// <summary>
    /// PostgreSQL SQLSTATE codes the adaptor tells apart.
    /// </summary>
    public static class PostgreSQLExceptionConstant
    {
        public const string SYNTAX_ERROR_CODE = "42601";
        public const string TABLE_NOT_EXIST_CODE = "42P01";
    }
}
