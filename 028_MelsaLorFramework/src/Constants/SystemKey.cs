/*
 * Names of system settings, one string constant per setting, with each value spelled exactly as
 * its constant's identifier. The class holds no logic. Callers pass these texts as the keys of
 * settings rows, so the text, not the identifier, is what has to match the stored name.
 */
namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Names of the system settings, as stored in the settings table.
    /// </summary>
    public static class SystemKey
    {
        /// <summary>
        /// The constants are kept in ordinal order of their names, where upper-case letters sort
        /// before lower-case ones; for example AuthValidateAccessTokenUrl comes before
        /// AuthenticationAPIPassword because 'V' sorts before 'e'.
        /// </summary>
        public const string AllowDuplicateUser = "AllowDuplicateUser";
        /// <summary>
        /// This and the two AuthenticationAPI keys below only name settings; the values they stand
        /// for are stored in the settings table, not in this class.
        /// </summary>
        public const string ApiSecretToken = "ApiSecretToken";
        public const string AuthGetAccessTokenUrl = "AuthGetAccessTokenUrl";
        public const string AuthRSAPublicKey = "AuthRSAPublicKey";
        public const string AuthValidateAccessTokenUrl = "AuthValidateAccessTokenUrl";
        public const string AuthenticationAPIPassword = "AuthenticationAPIPassword";
        public const string AuthenticationAPIUserName = "AuthenticationAPIUserName";
        /// <summary>
        /// Because each value is the stored name, editing the text of any value changes which
        /// stored setting it refers to, while renaming only the identifier leaves the lookups as
        /// they are.
        /// </summary>
        public const string CommandTimeout = "CommandTimeout";
        public const string CommonFilterSetting = "CommonFilterSetting";
        public const string CustomFunctionFilePath = "CustomFunctionFilePath";
        public const string DeploymentMode = "DeploymentMode";
        public const string EvoLicenseKey = "EvoLicenseKey";
        public const string ExportConversionDelay = "ExportConversionDelay";
        public const string ExportNavigationTimeout = "ExportNavigationTimeout";
        public const string FiscalYear = "FiscalYear";
        public const string HelpSystemUrl = "HelpSystemUrl";
        public const string ImportFileSystemPath = "ImportFileSystemPath";
        public const string LayoutSize = "LayoutSize";
        public const string LicenseExpiredWarningPeriod = "LicenseExpiredWarningPeriod";
        public const string LicenseExpiredWarningTrial = "LicenseExpiredWarningTrial";
        public const string LicenseWebAPIUrl = "LicenseWebAPIUrl";
        public const string LoggingSetting = "LoggingSetting";
        public const string LostConnectionAllowPeriod = "LostConnectionAllowPeriod";
        public const string Margin = "Margin";
        public const string PageSize = "PageSize";
        public const string ProvisionStaticDataStatus = "ProvisionStaticDataStatus";
        public const string RefreshTokenPeriod = "RefreshTokenPeriod";
        public const string ReportAdvancedMode = "ReportAdvancedMode";
        public const string ReportSettingJobInterval = "ReportSettingJobInterval";
        public const string RollbackSPWhenLoadSchema = "RollbackSPWhenLoadSchema";
        public const string StoredProcParamDelimiter = "StoredProcParamDelimiter";
        public const string SubcriptionJobInterval = "SubcriptionJobInterval";
        public const string SystemMode = "SystemMode";
        public const string TokenTimeout = "TokenTimeout";
        public const string UseADOJobStore = "UseADOJobStore";
        public const string WebAPIUrl = "WebAPIUrl";
        public const string WebUrl = "WebUrl";
    }
}
