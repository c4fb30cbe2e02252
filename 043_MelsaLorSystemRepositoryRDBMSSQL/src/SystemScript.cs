namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    /// <summary>
    /// The static-data scripts the SQL Server repository runs from Scripts/static, in this order.
    /// </summary>
    public static class SystemScript
    {
        public const string FILE_STATIC_SQL = "Static.sql";
        public const string FILE_TENANT_SQL = "Tenant.sql";
        public const string FILE_LANGUAGE_SQL = "Language.sql";
    }
}
