using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// Teltera global setting domain model
    /// </summary>
    public class GlobalSetting : SystemSettingListAdapter
    {
        #region Constants
        /// <summary>
        /// Upper limit in hours for LostConnectionAllowPeriod: 168 hours is 7 days.
        /// </summary>
        private const int Hours168 = 168;
        #endregion

        #region Public properties

        private int _licenseExpiredWarningPeriod;
        /// <summary>
        /// License warning period
        /// </summary>
        public int LicenseExpiredWarningPeriod
        {
            get { return _licenseExpiredWarningPeriod; }
            set { _licenseExpiredWarningPeriod = value; }
        }

        private String _licenseWebAPIUrl;
        public string LicenseWebAPIUrl
        {
            get { return _licenseWebAPIUrl; }
            set { _licenseWebAPIUrl = value; }
        }

	    private String _webAPIUrl;
	    public string WebAPIUrl
	    {
		    get { return _webAPIUrl; }
		    set { _webAPIUrl = value; }
	    }

        private int _lostConnectionAllowPeriod;
        /// <summary>
        /// License connection lost period
        /// </summary>
        public int LostConnectionAllowPeriod
        {
            get { return _lostConnectionAllowPeriod; }
            set { _lostConnectionAllowPeriod = value; }
        }

        private int _refreshTokenPeriod;
        /// <summary>
        /// License refresh period
        /// </summary>
        public int RefreshTokenPeriod
        {
            get { return _refreshTokenPeriod; }
            set { _refreshTokenPeriod = value; }
        }

        private int _systemMode;
        /// <summary>
        /// System mode
        /// Normal (12), Licensed (13) = 0, Trial (+10 days) 14 = 1, Expired 15 = 2
        /// </summary>
        public int SystemMode
        {
            get { return _systemMode; }
            set { _systemMode = value; }
        }

        private int _licenseExpiredWarningTrial;
        /// <summary>
        /// Warning trial in hours
        /// </summary>
        public int LicenseExpiredWarningTrial
        {
            get { return _licenseExpiredWarningTrial; }
            set { _licenseExpiredWarningTrial = value; }
        }

        private int _reportAdvancedMode;
        /// <summary>
        /// Report advanced mode, Normal Mode = 0, Classic Advanced Mode = 2, BI Advanced Mode = 4, BI Standard Mode = 1
        /// </summary>
        public int ReportAdvancedMode
        {
            get { return _reportAdvancedMode; }
            set { _reportAdvancedMode = value; }
        }

        private string _fiscalYear;
        /// <summary>
        /// Fiscal year starting month, "January"...
        /// </summary>
        public string FiscalYear
        {
            get { return _fiscalYear; }
            set { _fiscalYear = value; }
        }

        private string _customFunctionFilePath;
        /// <summary>
        /// Path to custom function parser
        /// ClassName::MethodName
        /// </summary>
        public string CustomFunctionFilePath
        {
            get { return _customFunctionFilePath; }
            set { _customFunctionFilePath = value; }
        }

        private int _commonFilterSetting;
        public int CommonFilterSetting
        {
            get { return _commonFilterSetting; }
            set { _commonFilterSetting = value; }
        }

        private String _webUrl;
        /// <summary>
        /// Teltera's web server address
        /// </summary>
        public string WebUrl
        {
            get { return _webUrl; }
            set { _webUrl = value; }
        }
        
        private String _evoLicenseKey;
        /// <summary>
        /// Teltera's license key
        /// </summary>
        public string EvoLicenseKey
        {
            get { return _evoLicenseKey; }
            set { _evoLicenseKey = value; }
        }

        private int _exportConversionDelay;
        /// <summary>
        /// Delay to convert html to other format in export.
        /// </summary>
        public int ExportConversionDelay
        {
            get { return _exportConversionDelay; }
            set { _exportConversionDelay = value; }
        }

        private int _exportNavigationTimeout;
        /// <summary>
        /// Timeout to navigate html file in export.
        /// </summary>
        public int ExportNavigationTimeout
        {
            get { return _exportNavigationTimeout; }
            set { _exportNavigationTimeout = value; }
        }

        private string _pageSize;
        /// <summary>
        /// To define the default widths and heights of Letter, Legal, Executive, 
        /// A3, A4, A5, B4(JIS), and B5(JIS) pages without defining the values according to Aspose-report.
        /// </summary>
        public string PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        private int _margin;
        /// <summary>
        /// Determine the width of margins.
        /// </summary>
        public int Margin
        {
            get { return _margin; }
            set { _margin = value; }
        }

        /// <summary>
        /// Deployment mode
        /// </summary>
        public DeploymentMode DeploymentMode { get; set; }

        /// <summary>
        /// Authentication api validate access token url
        /// </summary>
        public String AuthValidateAccessTokenUrl { get; set; }

        /// <summary>
        /// Authentication api RSA public key
        /// </summary>
        public String AuthRSAPublicKey { get; set; }

        /// <summary>
        /// Authentication api get access token url
        /// </summary>
        public String AuthGetAccessTokenUrl { get; set; }

        /// <summary>
        /// Authentication api user name
        /// </summary>
        public String AuthenticationAPIUserName { get; set; }

        /// <summary>
        /// Authentication api password
        /// </summary>
        public String AuthenticationAPIPassword { get; set; }

        /// <summary>
        /// Define display mode of report designer
        /// </summary>
        public int LayoutSize { get; set; }

        /// <summary>
        /// Type of Teltera tracing
        /// </summary>
        public TracingType TracingType { get; set; }

        /// <summary>
        /// Interval time to run job to execute subscription report
        /// </summary>
        public int SubscriptionJobInterval { get; set; }

        /// <summary>
        /// Secret token for API access
        /// </summary>
        public string ApiSecretToken { get; set; }

        /// <summary>
        /// Allow duplicate user
        /// </summary>
        public bool AllowDuplicateUser { get; set; }

        #region SecurityOperator

        /// <summary>
        /// Stored procedure paramater delimiter
        /// </summary>
        public string StoredProcParamDelimiter { get; set; }

        #endregion

        /// <summary>
        /// Interval time to run job to execute report setting
        /// </summary>
        public int ReportSettingJobInterval { get; set; }

        /// <summary>
        /// Help system url
        /// </summary>
        public string HelpSystemUrl { get; set; }

        /// <summary>
        /// Authentication token time
        /// </summary>
        public int TokenTimeout { get; set; }

        /// <summary>
        /// Provision mode
        /// S = Setup Database Only
        /// R = Overwrite Static Data (Data not referenced by Schema Objects)
        /// A = Overwrite All Static Data
        /// </summary>
        public ProvisionStaticDataStatus ProvisionStaticDataStatus { get; set; }

        /// <summary>
        /// Roll back stored process when relationship is changed
        /// </summary>
        public bool RollbackSPWhenLoadSchema { get; set; }

        /// <summary>
        /// Database command timeout
        /// </summary>
        public int CommandTimeout { get; set; }

        /// <summary>
        /// Use ADO storage for scheduler job 
        /// </summary>
        public bool UseADOJobStore { get; set; }

        /// <summary>
        /// Path to system file
        /// </summary>
        public string ImportFileSystemPath { get; set; } 
        #endregion

        #region Query-tree constants
        // A field subtotal left to the engine; the engine writes the expression itself.
        public const string SubTotalExpression = "Auto";
        public const string SumFunction = DatabaseOperations.SumFunction;
        // Key of the subtotal node in the query-tree builder's stored nodes.
        public const string SubTotalOperatorKey = "SubTotalOperator";
        #endregion

        #region constructors
        public GlobalSetting()
        {}

        /// <summary>
        /// Each integer setting falls back to its KeyValues default. Some values are then adjusted:
        /// the lost-connection period is capped and the refresh period has a floor.
        /// </summary>
        public GlobalSetting(List<SystemSetting> settings)
        {
            // CommandTimeout is read here but assigned near the end of the constructor, so it
            // takes the same value either way.
            var commandTimeout = GetIntegerValue(settings, SystemKey.CommandTimeout, KeyValues.CommandTimeout);
            var lostConnectionAllow = GetIntegerValue(settings, SystemKey.LostConnectionAllowPeriod, KeyValues.LostConnectionAllowPeriod);
            var refreshTokenPeriod = GetIntegerValue(settings, SystemKey.RefreshTokenPeriod, KeyValues.RefreshTokenPeriod);

            LicenseExpiredWarningPeriod = GetIntegerValue(settings, SystemKey.LicenseExpiredWarningPeriod, KeyValues.LicenseExpiredWarningTime); 
            // Capped at 168. A stored value of 200 becomes 168, while 48 is kept unchanged.
            LostConnectionAllowPeriod = lostConnectionAllow <= Hours168 ? lostConnectionAllow : Hours168;
            // Floor of 5. A stored value of 3 or 5 becomes 5, and 10 is kept. Because the test is
            // "> 5", the value 5 itself is also set to 5.
            RefreshTokenPeriod = refreshTokenPeriod > 5 ? refreshTokenPeriod : 5;
            LicenseWebAPIUrl = GetStringValue(settings, SystemKey.LicenseWebAPIUrl);
	        WebAPIUrl = GetStringValue(settings, SystemKey.WebAPIUrl);
            SystemMode = GetIntegerValue(settings, SystemKey.SystemMode, KeyValues.SystemMode);
            LicenseExpiredWarningTrial = GetIntegerValue(settings, SystemKey.LicenseExpiredWarningTrial, KeyValues.LicenseExpiredWarningTrial);
            ReportAdvancedMode = GetIntegerValue(settings, SystemKey.ReportAdvancedMode, KeyValues.ReportAdvancedMode);
            FiscalYear = GetStringValue(settings, SystemKey.FiscalYear);
            CustomFunctionFilePath = GetStringValue(settings, SystemKey.CustomFunctionFilePath);
            CommonFilterSetting = GetIntegerValue(settings, SystemKey.CommonFilterSetting, KeyValues.CommonFilterAndShow);
            WebUrl = GetStringValue(settings, SystemKey.WebUrl);
            EvoLicenseKey = GetStringValue(settings, SystemKey.EvoLicenseKey);
            ExportNavigationTimeout = GetIntegerValue(settings, SystemKey.ExportNavigationTimeout, KeyValues.ExportNavigationTimeout);
            ExportConversionDelay = GetIntegerValue(settings, SystemKey.ExportConversionDelay, KeyValues.ExportConversionDelay);
            PageSize = GetStringValue(settings, SystemKey.PageSize);
            Margin = GetIntegerValue(settings, SystemKey.Margin, KeyValues.Margin);
            // The stored integer is cast straight to the enum. A number with no matching member
            // still converts without error and yields an undefined enum value.
            DeploymentMode = (DeploymentMode)GetIntegerValue(settings, SystemKey.DeploymentMode, KeyValues.DeploymentMode);
            AuthValidateAccessTokenUrl = GetStringValue(settings, SystemKey.AuthValidateAccessTokenUrl);
            AuthRSAPublicKey = GetStringValue(settings, SystemKey.AuthRSAPublicKey);
            AuthGetAccessTokenUrl = GetStringValue(settings, SystemKey.AuthGetAccessTokenUrl);
            AuthenticationAPIUserName = GetStringValue(settings, SystemKey.AuthenticationAPIUserName);
            AuthenticationAPIPassword = GetStringValue(settings, SystemKey.AuthenticationAPIPassword);
            LayoutSize = GetIntegerValue(settings, SystemKey.LayoutSize, KeyValues.LayoutSize);
            SubscriptionJobInterval = GetIntegerValue(settings, SystemKey.SubcriptionJobInterval, KeyValues.SubcriptionJobInterval);
            // Read from the LoggingSetting key, not from a key named after TracingType.
            TracingType = (TracingType)GetIntegerValue(settings, SystemKey.LoggingSetting, KeyValues.TracingType);
            ApiSecretToken = GetStringValue(settings, SystemKey.ApiSecretToken);

            // Calls Equals on the returned string, so this relies on GetStringValue not returning
            // null for an absent key. Only an exact match with KeyValues.TrueValue gives true; any
            // other text gives false.
            AllowDuplicateUser = GetStringValue(settings, SystemKey.AllowDuplicateUser).Equals(KeyValues.TrueValue);
            RollbackSPWhenLoadSchema = GetStringValue(settings, SystemKey.RollbackSPWhenLoadSchema).Equals(KeyValues.TrueValue);
            StoredProcParamDelimiter = GetStringValue(settings, SystemKey.StoredProcParamDelimiter);
            ReportSettingJobInterval = GetIntegerValue(settings, SystemKey.ReportSettingJobInterval, KeyValues.ReportSettingJobInterval);
            HelpSystemUrl = GetStringValue(settings, SystemKey.HelpSystemUrl);
            TokenTimeout = GetIntegerValue(settings, SystemKey.TokenTimeout, KeyValues.TokenTimeout);

            // Cast the same way as DeploymentMode, so no range check is made on the stored number.
            ProvisionStaticDataStatus = (ProvisionStaticDataStatus)GetIntegerValue(settings, SystemKey.ProvisionStaticDataStatus, KeyValues.ProvisionStaticDataStatus);
            CommandTimeout = commandTimeout;
            UseADOJobStore = GetStringValue(settings, SystemKey.UseADOJobStore).Equals(KeyValues.TrueValue);

            ImportFileSystemPath = GetStringValue(settings, SystemKey.ImportFileSystemPath);
        }
        #endregion

        #region Public functions

        /// <summary>
        /// Convert Application Setting object to list of updated system settings
        /// </summary>
        public List<SystemSetting> ToUpdatedSystemSettings()
        {
            // Only these three settings are written back; every other property changed on this
            // object is left out of the update list.
            var result = new List<SystemSetting>();

            result.Add(new SystemSetting {Name = SystemKey.SystemMode, Value = SystemMode.ToString()});
            // Booleans are stored as the KeyValues.TrueValue and KeyValues.FalseValue strings.
            // This matches how the constructor parses them.
            result.Add(new SystemSetting { Name = SystemKey.AllowDuplicateUser, Value = AllowDuplicateUser ? KeyValues.TrueValue : KeyValues.FalseValue });
            // Stored as the enum's integer, the form the constructor reads back.
            result.Add(new SystemSetting { Name = SystemKey.ProvisionStaticDataStatus, Value = ((int)ProvisionStaticDataStatus).ToString() });
            return result;
        }

        #endregion
        public const string YES = "Y";
        public const string INTERNALSEARCHKEY = "InternalSearch";
        public string HiddenFilterValue { get; set; }
    }
}
