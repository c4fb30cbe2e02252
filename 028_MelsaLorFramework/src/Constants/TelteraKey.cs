/*
 * Gathers shared constants: fixed category GUIDs, default names and formats, a shared empty report
 * field, and many strings that name configuration settings. It also holds a few numeric defaults
 * and composite format strings for cache keys. The const members are fixed at compile time. The
 * static fields, meaning the GUIDs, the default names and EmptyReportField, are not readonly, so
 * any code can replace them and every later reader sees the change.
 */
using MelsaLor.Framework.Models.DBStructure;
using System;

namespace MelsaLor.Framework.Constants
{
    public static class TelteraKey
    {
        /// <summary>
        /// Same text that SequenceWorkflow looks for in assembly names when it discovers
        /// activities.
        /// </summary>
        public const string Teltera = "Teltera";
        /// <summary>
        /// Guid.Parse runs once, when the class is first initialized, and not on each read.
        /// </summary>
        public static Guid GlobalCategoryKey = Guid.Parse("49392E9E-63A9-49BA-A5E7-9C4E0E49BACE");
        public static Guid LocalCategoryKey = Guid.Parse("D58411AA-AF0B-4CB0-A7A0-667E4E328575");
        // Root of the local subcategories in a role's category permissions.
        public static Guid LocalSubcategoryKey = Guid.Parse("97EF4BB5-3B25-42B6-9ED4-26ACC7868CDD");
        public static string DefaultLocalName = "Local";
        public static string DefaultGlobalName = "Global";
        public static string DefaultDateFormat = "mm/dd/yyyy";
        public static string DefaultTheme = "Default";
        /// <summary>
        /// One ReportField instance shared by every reader of this field, so a change made through
        /// one reference is seen through all of them.
        /// </summary>
        public static ReportField EmptyReportField = new ReportField();
        public const string LicenseExpiredWarningPeriod = "LicenseExpiredWarningPeriod";
        public const string LicenseWebAPIUrl = "LicenseWebAPIUrl";
        public const string WebAPIUrl = "WebAPIUrl";
        public const string LostConnectionAllowPeriod = "LostConnectionAllowPeriod";
        public const string RefreshTokenPeriod = "RefreshTokenPeriod";
        public const string SystemMode = "SystemMode";
        public const string LicenseExpiredWarningTrial = "LicenseExpiredWarningTrial";
        public const string ReportAdvancedMode = "ReportAdvancedMode";
        public const string FiscalYear = "FiscalYear";
        public const string StartFieldSymbol = "[";
        public const string EndFieldSymbol = "]";
        public const string HasCreatePermissionOnReportingDatabase = "HasCreatePermissionOnReportingDatabase";
        public const string CustomFunctionFilePath = "CustomFunctionFilePath";
        public const string CommonFilterSetting = "CommonFilterSetting";
        public const string EvoLicenseKey = "EvoLicenseKey";
        public const string ExportNavigationTimeout = "ExportNavigationTimeout";
        public const string ExportConversionDelay = "ExportConversionDelay";
        public const string PageSize = "PageSize";
        public const string Margin = "Margin";
        public const string DeploymentMode = "DeploymentMode";
        public const string AuthValidateAccessTokenUrl = "AuthValidateAccessTokenUrl";
        public const string AuthGetAccessTokenUrl = "AuthGetAccessTokenUrl";
        public const string AuthRSAPublicKey = "AuthRSAPublicKey";
        public const string AuthenticationAPIUserName = "AuthenticationAPIUserName";
        public const string AuthenticationAPIPassword = "AuthenticationAPIPassword";
        public const string LayoutSize = "LayoutSize";
        public const string SubscriptionJobInterval = "SubscriptionJobInterval";
        public const string TracingType = "TracingType";
        public const string ProvisionStaticDataStatus = "ProvisionStaticDataStatus";
        public const string ApiSecretToken = "ApiSecretToken";
        public const string StoredProcParamDelimiter = "StoredProcParamDelimiter";
        public const string AllowDuplicateUser = "AllowDuplicateUser";
        public const string RollbackSPWhenLoadSchema = "RollbackSPWhenLoadSchema";
        /// <summary>
        /// Plain numbers mixed in among the setting-name strings; these are values, not keys.
        /// </summary>
        public const int ExpiryDate = 3;
        public const string CultureDefault = "en-US";
        public const string WebUrl = "WebUrl";
        /// <summary>
        /// A two-character separator, so splitting on it needs the string overload of Split; "a;#b"
        /// splits into "a" and "b".
        /// </summary>
        public const string ValueSeparator = ";#";
        public const string ReportSettingJobInterval = "ReportSettingJobInterval";
        public const string HelpSystemUrl = "HelpSystemUrl";
        public const int DefaultPreviewRecord = 10;
        public const string TokenTimeout = "TokenTimeout";
        public const string SubTotal = "subTotal";
        public const string GrandTotal = "grandTotal";
        public const string Format = "format";
        public const string FormatId = "formatId";
        public const string CustomFilter = "Custom Filter";
        public const string DefaultImageUrl = "DefaultImageUrl";
        public const string CustomFormat = "Custom Format";
        public const string CommandTimeout = "CommandTimeout";
        public const string InsertBatchSize = "InsertBatchSize";
        public const int DefaultCommandTimeout = 500;
        public const int DefaultBatchInsertSize = 10000;
        public const int MaximumParamSQL = 2000;
        public const string HashCodeMetadata = "hashCodeMetaData";
        public const string ReportSetting = "Teltera_ReportSetting";
        /// <summary>
        /// Composite format strings with one {0} slot; string.Format(ReportCacheKey, 42) gives
        /// "ReportCacheKey_42".
        /// </summary>
        public const string ReportCacheKey = "ReportCacheKey_{0}";
        public const string CategoryId = "CategoryId";
        public const string HashCodeReportCacheKey = "HashCodeReportCacheKey_{0}";
        public const string DefaultSubTotal = "DefaultSubTotal";
        public const string DefaultGrandTotal = "DefaultGrandTotal";
        public const string DefaultSideTotal = "DefaultSideTotal";
        public const string NormalTotal = "NormalTotal";
        /// <summary>
        /// Wherever this text stands in for a null group value, a real value with exactly this text
        /// falls into the same group.
        /// </summary>
        public const string GroupKeyForNull = "#izGroupKeyForNull#";
        public const string UseADOJobStore = "UseADOJobStore";
        public const string ImportFileSystemPath = "ImportFileSystemPath";
        public const string LeftOperand = "LeftOperand";
    };
}
