namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Values the repository's permission listing uses: the criteria keys it matches, the share
    /// label it writes and the count above which accessors are resolved by id.
    /// </summary>
    public static class RDBMSSystemRepositoryConstant
    {
        public static class InClauseLimitation
        {
            public const int DefaultLimitation = 1000;
        }

        public static class AccessResult
        {
            /// <summary>The assigned type, then the accessor names, e.g. "Role: Admin, Editor".</summary>
            public const string Result = "{0}: {1}";
        }

        public static class DefaultValue
        {
            public const string Empty = "";
        }

        public static class AccessCriteriaKey
        {
            public const string ReportName = "ReportName";
            public const string AccessRight = "AccessRight";
            public const string DashboardAccessRight = "DashboardAccessRights";
            public const string ReportAccessRight = "ReportAccessRights";
        }
    }
}
