namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL.Constants
{
    /// <summary>
    /// Keys and formats the PostgreSQL adaptor shares with the engine.
    /// </summary>
    public static class EnvironmentConstant
    {
        public const string DATABASE_VERSION = DataSourceAdaptor.DatabaseVersionKey;
        /// <summary>{0} the host, {1} the database.</summary>
        public const string DATABASE_INFORMATION_FORMAT_STRING = "Server={0};Database={1}";
    }
}
