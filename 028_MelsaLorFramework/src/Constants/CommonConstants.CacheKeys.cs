namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Cache keys of the application cache. A {n} takes the n-th string.Format argument; a key's
    /// part before its first '/' names all entries of that kind, for removal by pattern.
    /// </summary>
    public static partial class CommonConstants
    {
        public const string UserReportListCacheKey = "UserReportList/{0}/{1}/{2}";
        public const string ReportDesignerDataSourceCategoriesCacheKey = "ReportDesignerDataSourceCategories/{0}";
        public const string ReportSettingCacheKey = "ReportSetting";
        public const string GlobalAccessibleFieldsCacheKey = "GlobalAccessibleFields/{0}/{1}";
        public const string UserAccessibleFieldsCacheKey = "UserAccessibleFields/{0}/{1}";
        // The user part is {0} of the context key, so a user's contexts of every tenant share its text.
        public const string UserContextCacheKey = "UserContext/{0}/{1}";
        public const string EntityByDomainAndUserNameKey = "User_{0}_{1}";
        public const string UserDashboardListCacheKey = "UserDashboardList/{0}/{1}";
        public const string ReportExportStatusCacheKey = CachingKey.ExportStatus;
        public const string ReportHashCodeCachingKey = "ReportHashCode/{0}";
        public const string OtherSettingCacheKey = CachingKey.OtherSettings;
        public const string ConnectionCacheKey = CachingKey.ConnectionsByTenant;
        public const string GlobalSettingCacheKey = "GlobalSetting";
        public const string CustomFunctionKey = CachingKey.CustomFunctionFilePath;
        public const string FunctionForFieldPropertyCacheKey = "FunctionForFieldProperty/{0}";
        public const string ReportDesignerFunctionCacheKey = "ReportDesignerFunction/{0}/{1}";
        public const string AdvancedSettingCacheKey = CachingKey.AdvancedSetting;
        public const string AllRolesCacheKey = CachingKey.AllRolesPermission;
        public const string DefaultExportMarginSettingCacheKey = CachingKey.ExportMarginSetting;
        public const string DataModelAccessConnectionDetailsCacheKey = CachingKey.DataModelAccessConnectionDetails;
        public const string LoginByIdCacheKey = "LoginById/{0}/{1}";
    }
}
