namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Settings of the current request that the repository formats into its SQL.
    /// </summary>
    public static class RequestContext
    {
        /// <summary>Prefix of the system tables; the schema's tables have none.</summary>
        public static string TablePrefix { get; set; } = string.Empty;
    }
}
