namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Values of the system settings: how booleans are stored, and the defaults used when a
    /// setting is missing (the defaults are a choice; no caller fixes them).
    /// </summary>
    public static class KeyValues
    {
        public const string TrueValue = "true";
        public const string FalseValue = "false";

        public const int CommandTimeout = 30;
        public const int LostConnectionAllowPeriod = 0;
        public const int RefreshTokenPeriod = 30;
        public const int LicenseExpiredWarningTime = 30;
        public const int LicenseExpiredWarningTrial = 7;
        public const int SystemMode = 0;
        public const int ReportAdvancedMode = 0;
        public const int CommonFilterAndShow = 0;
        public const int ExportNavigationTimeout = 60;
        public const int ExportConversionDelay = 0;
        public const int Margin = 0;
        public const int DeploymentMode = (int)Constants.DeploymentMode.AllStandAlone;
        public const int LayoutSize = 0;
        public const int SubcriptionJobInterval = 1;
        public const int TracingType = (int)Constants.TracingType.None;
        public const int ReportSettingJobInterval = 1;
        public const int TokenTimeout = 30;
        public const int ProvisionStaticDataStatus = (int)Constants.ProvisionStaticDataStatus.NotStarted;
    }
}
