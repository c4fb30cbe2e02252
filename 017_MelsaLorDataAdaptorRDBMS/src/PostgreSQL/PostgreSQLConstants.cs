namespace MelsaLor.DataAdaptor.RDBMS.PostgreSQL
{
    /// <summary>
    /// Names the PostgreSQL generators share.
    /// </summary>
    public static class PostgreSQLConstants
    {
        /// <summary>Must match the "PostgreSQL" prefix of the filter generator class names.</summary>
        public const string DatabasePrefix = "PostgreSQL";
    }
}
