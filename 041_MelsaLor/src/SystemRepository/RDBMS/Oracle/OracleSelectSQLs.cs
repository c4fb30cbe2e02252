namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    /// <summary>
    /// The Oracle select texts QueryCommand and the paging builders read: the shared commands'
    /// tables and binds in Oracle's form (colon binds, ROWNUM to keep the first match, COALESCE
    /// over ' ' since Oracle stores '' as NULL). Placeholders are filled by the callers.
    /// </summary>
    public static class OracleSelectSQLs
    {
        private const string DefinitionByName =
            "SELECT d.* FROM \"{0}\" d LEFT JOIN \"TelteraReportCategory\" c ON c.\"Id\" = d.\"CategoryId\" LEFT JOIN \"TelteraReportCategory\" s ON s.\"Id\" = d.\"SubCategoryId\" " +
            "WHERE d.\"Name\" = :Name AND COALESCE(c.\"Name\", ' ') = COALESCE(:CategoryName, ' ') AND COALESCE(s.\"Name\", ' ') = COALESCE(:SubCategoryName, ' ') " +
            "AND (d.\"TenantId\" = :TenantId OR (d.\"TenantId\" IS NULL AND :TenantId IS NULL)) AND d.\"IsGlobal\" = :IsGlobal AND ROWNUM <= {{0}}";

        /// <summary>{0}: how many rows to keep.</summary>
        public static readonly string SelectDashboardDefinitionByName = string.Format(DefinitionByName, "TelteraDashboard");

        /// <summary>{0}: how many rows to keep.</summary>
        public static readonly string SelectReportDefinitionByName = string.Format(DefinitionByName, "TelteraReport");

        /// <summary>{0}: how many rows to keep.</summary>
        public const string SelectTenantByName = "SELECT * FROM \"TelteraTenant\" WHERE \"Name\" = :searchKey AND ROWNUM <= {0}";

        /// <summary>{0}: rows to skip, {1}: last row to keep.</summary>
        public const string SelectRoleDetailByRoleName = "SELECT * FROM \"TelteraRole\" WHERE \"Name\" = :Name AND (\"TenantId\" = :TenantId OR (\"TenantId\" IS NULL AND :TenantId IS NULL)) AND ROWNUM > {0} AND ROWNUM <= {1}";

        /// <summary>{1}: the alias of the report id; {{0}} stays for the field id the caller fills in.</summary>
        public const string SelectReportsByFieldId = "SELECT r.\"Id\" AS \"{1}\" FROM \"TelteraReport\" r WHERE LOWER(r.\"UsingFields\") LIKE '%{{0}}%'";

        public const string SelectQuerySourceSchema =
            "SELECT qs.\"Id\", qs.\"Name\", qs.\"Type\", c.\"Color\", qs.\"ConnectionId\", qs.\"Modified\", f.\"Name\" AS \"FieldName\", f.\"ExtendedProperties\" AS \"FieldProperties\" " +
            "FROM \"TelteraQuerySource\" qs INNER JOIN \"TelteraConnection\" c ON c.\"Id\" = qs.\"ConnectionId\" LEFT JOIN \"TelteraQuerySourceField\" f ON f.\"QuerySourceId\" = qs.\"Id\" " +
            "WHERE qs.\"Selected\" = 1 AND (c.\"TenantId\" = :tenantId OR (c.\"TenantId\" IS NULL AND :tenantId IS NULL)) ORDER BY qs.\"Id\", f.\"Position\"";

        /// <summary>Ends in its WHERE clause, so the caller can add conditions on qs.</summary>
        public const string SelectQuerySourceFieldByFullName =
            "SELECT f.* FROM \"TelteraQuerySourceField\" f INNER JOIN \"TelteraQuerySource\" qs ON qs.\"Id\" = f.\"QuerySourceId\" LEFT JOIN \"TelteraQuerySourceCategory\" cat ON cat.\"Id\" = qs.\"CategoryId\" " +
            "WHERE cat.\"Name\" = :databaseName AND qs.\"Name\" = :databaseTableName AND f.\"Name\" = :databaseFieldName";

        public const string GetLicenseKey = "SELECT \"LicenseKey\" FROM \"TelteraLicenseSetting\" WHERE \"IsCurrentServer\" = 1";

        public const string GetLatestStatisticsTrend = "SELECT * FROM \"TelteraPerformanceStatsTrend\" WHERE \"Created\" = (SELECT MAX(\"Created\") FROM \"TelteraPerformanceStatsTrend\")";

        /// <summary>The columns of the subscription list over the filtered rows.</summary>
        public const string SelectAllSubscriptions = "SL.*";

        /// <summary>{0}: the user filter (fragments starting AND/OR on p), {1}: the visible-user restriction.</summary>
        public const string SelectAllUsers = "SL.*, (SELECT COUNT(*) FROM \"TelteraUser\" p WHERE p.\"Id\" = SL.\"Id\" {0} {1}) AS \"Matches\"";
    }
}
