namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants
{
    /// <summary>
    /// Commands that read the PostgreSQL server's environment.
    /// </summary>
    public static class PostgreSQLEnvironmentConstant
    {
        public const string GET_VERSION_SQLCMD = "SELECT version()";
    }
}
