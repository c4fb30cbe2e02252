/*
 * Cache key templates and cache times. Members holding {0} or {1} are composite-format patterns to
 * fill with string.Format; the rest are used as they are. The three int times rank long above
 * default above short.
 */
namespace MelsaLor.Framework.Constants
{
    public static class CachingKey
    {
        #region Constants

        public const int LongCachingTime = 120;

        public const int DefaultCachingTime = 30;

        public const int ShortCachingTime = 3;

        public const string OtherSettings = "OtherSettings_Ternent_{0}";

        /// <summary>
        /// A two-slot key: e.g. string.Format(User, "a", "b") gives "User_a_b", while passing only
        /// one argument throws FormatException.
        /// </summary>
        public const string UserContext = "userContext_{0}_{1}";

        public const string User = "User_{0}_{1}";

        public const string UserDefinedFunctions = "UserDefinedFunction_{0}";

        public const string AdvancedSetting = "AdvancedSetting_{0}";

        public const string ExportMarginSetting = "ExportMarginSetting";

        public const string AllSystemSetting = "AllSystemSetting";

        public const string CustomFunctionFilePath = "CustomFunctionFilePath";

        public const string AllRolesPermission = "AllRolesPermission";

        public const string ExportStatus = "ExportStatus_{0}";

        public const string ConnectionsByTenant = "ConnectionsByTenant_{0}";

        public const string DataModelAccessConnectionDetails = "DataModelAccessConnectionDetails_{0}";

        #endregion
    }
}
