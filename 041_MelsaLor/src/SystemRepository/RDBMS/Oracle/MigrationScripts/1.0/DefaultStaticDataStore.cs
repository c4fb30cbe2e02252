namespace MelsaLor.SystemRepository.RDBMS.Oracle.MigrationScripts._1._0
{
    /// <summary>
    /// The static data scripts of the Oracle system database, read from Scripts/static by
    /// RDBMSSystemRepository in this order: roles, the default workspace, the API user.
    /// </summary>
    public static class DefaultStaticDataStore
    {
        public const string DefaultStaticRoleDataQueryString = "Oracle.DefaultStaticRoleData.sql";
        public const string DefaultWorkspaceData = "Oracle.DefaultWorkspaceData.sql";
        public const string DefaultApiUserQuery = "Oracle.DefaultApiUser.sql";
    }
}
