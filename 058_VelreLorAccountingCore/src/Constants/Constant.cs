namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Product codes, licence and API names, request headers and security tasks that the partner (DPP) API
    /// controllers name in their attributes.
    /// </summary>
    public static class Constant
    {
        public const string JC_PRODUCTCODE = "JC";
        public const string EQ_PRODUCTCODE = "EQ";
        public const string PJ_PRODUCTCODE = "PJ";
        public const string API_LICENSE = "APIL";

        public const string HttpHeaderCredentials = "X-Credentials";
        public const string HttpHeaderCredentialsDescription = "The user credentials token.";
        public const string HttpHeaderDatabaseAlias = "X-DatabaseName";
        public const string HttpHeaderDatabaseAliasDescription = "The name of the company data folder.";
        public const string HttpHeaderDppKey = "X-DPPKey";
        public const string HttpHeaderDppKeyDescription = "The license key provided for access to this API.";

        /// <summary>
        /// Documentation groups; "JobCost" is spaced by the APIGroup attribute.
        /// </summary>
        public static class ApiGroup
        {
            public const string Common = "Common";
            public const string JobCost = "JobCost";
            public const string Equipment = "Equipment";
            public const string ProjectManagement = "Project Management";
        }

        /// <summary>
        /// The API names a DPP licence key grants (the ApiId of DPPAuthorization).
        /// </summary>
        public static class ApiIdentifiers
        {
            public const string JobCost = AuthorizationConstants.DppLicense.JCLookUps;
            public const string Equipment = AuthorizationConstants.DppLicense.EQLookUps;
            public const string ProjectManagement = AuthorizationConstants.DppLicense.PJFieldReports;
            public const string SageInternal = AuthorizationConstants.DppLicense.SageInternal;
        }

        public static class SecurityTasks
        {
            public const string EnterTime = AuthorizationConstants.Task.EnterTime;
            public const string PostJobCostTransactions = AuthorizationConstants.Task.JCPost;
            public const string SecurityTaskMobileProjects = AuthorizationConstants.Task.MobileProjects;
        }
    }
}
