namespace Dashboard.Core.Constants
{
    /// <summary>
    /// Mobile Dashboard application constants 
    /// Any constants using in CRE300 or MobileDashboard application remain here
    /// </summary>
    public static class DashboardApplicationConstants
    {
        ///<summary>
        /// Default teltera database configurtion json string template
        ///</summary>
        public const string IZENDADBCONFIG = "{\"ServerTypeId\":\"572bd576-8c92-4901-ab2a-b16e38144813\",\"ServerTypeName\":\"[MSSQL] SQLServer\",\"ConnectionString\":\"\",\"ConnectionId\":\"00000000-0000-0000-0000-000000000000\"}";

        /// <summary>
        /// The Administrator role name for mobile dashboard web application
        /// Use this role name to manage the web application role configuration
        /// </summary>
        public const string APPADMIN = "Mobile Application Administrator";

        /// <summary>
        /// The Report/Dashboard designer role name for mobile dashboard web application
        /// Use as the default designer role name
        /// </summary>
        public const string DASHBOARDDESIGNER = "Mobile Dashboard Designer";

        /// <summary>
        /// The Mobile dashboard user role name for mobile dashboard web application
        /// Use as the role name for Web API services for mobile dashboard web application
        /// </summary>
        public const string DASHBOARDUSER = "Mobile Dashboard User";

        /// <summary>
        /// Default Sql database server type id
        /// </summary>
        public const string SQLSERVERTYPEID = "572bd576-8c92-4901-ab2a-b16e38144813";

        /// <summary>
        /// Teltera Database name
        /// </summary>
        public const string IZENDADATABASENAME = "Teltera";

    }
}
