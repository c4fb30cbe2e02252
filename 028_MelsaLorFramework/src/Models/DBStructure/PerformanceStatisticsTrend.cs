using System;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// To store performance stats trends without impact to the main data table stats
    /// </summary>
    [Entity("TelteraPerformanceStatsTrend")]
    public class PerformanceStatisticsTrend : Entity
    {
        /// <summary>
        /// Each row is a snapshot of system-wide counts and settings, kept apart from the main
        /// statistics.
        /// </summary>
        public PerformanceStatisticsTrend() : base()
        {
        }
        /// <summary>
        /// It is considered as an isolated table so that it does not require a [ReportId] references so the serial/id primary will be here
        /// </summary>
        [ColumnName(ColumnName = "Unique identifier for each record")]
        public Guid RecordId
        {
            // Carries no EntityMember attribute; the Guid is created once per object, so every read
            // of the same object returns the same value.
            get
            {
                return _recordId;
            }
        }
        private readonly Guid _recordId = Guid.NewGuid();
        /// <summary>
        /// Count the number of CPU Core in the system
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Cores")]
        public int NumberOfCore { get; set; }
        /// <summary>
        /// Count the number of Server in the infrastructure
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Servers")]
        public int NumberOfServer { get; set; }
        /// <summary>
        ///  Count All the reports in the system
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Reports in db")]
        public long NumberOfReport { get; set; }
        /// <summary>
        /// Get all the unique Created Id who creates the report from the [CreatedId] colum on the records
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of unique creator ids for reports (user id's in report creator field)")]
        public long NumberOfReportCreator { get; set; }
        /// <summary>
        ///  Count All the dashboard in the system
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Dashboards in db")]
        public long NumberOfDashboard { get; set; }
        /// <summary>
        /// Get all the unique Created Id who creates the dashboard from the [CreatedId] colum on the records
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of unique creator ids for dashboards (user id's in dashboard creator field)")]
        public long NumberOfDashboardCreator { get; set; }
        /// <summary>
        /// For the report that is loaded into browser count it up, if it is loaded off the cache then add count with cache [Dashboard]
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Report Views")]
        public long NumberOfReportView { get; set; }
        /// <summary>
        /// For the dashboard that is loaded into browser count it up, if it is loaded off the cache then add count with cache [Dashboard]
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Dashboard Views")]
        public long NumberOfDashboardView { get; set; }
        /// <summary>
        /// The number of tenant ids actively logging into Teltera
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Active Unique Tenant ID's")]
        public long NumberOfActiveTenant { get; set; }
        /// <summary>
        /// The number of tenant ids inactive
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Inactive Unique Tenant ID's")]
        public long NumberOfInactiveTenant { get; set; }
        /// <summary>
        /// The number of users actively logging into Teltera
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Active Unique Users")]
        public long NumberOfActiveUser { get; set; }
        /// <summary>
        /// The number of users inactive
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Inactive Unique Users")]
        public long NumberOfInactiveUser { get; set; }
        /// <summary>
        /// The number of users that have Access to Create reports(1.UserTask) - Create new reports
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Report Design Mode Access Users")]
        public long NumberOfCreateReportUser { get; set; }
        /// <summary>
        /// The number of users that have Access to Create dashboards
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "# of Dashboard Design Access Users")]
        public long NumberOfCreateDashboardUser { get; set; }
        /// <summary>
        /// Current version of Teltera in use
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "Current Teltera Software version")]
        public string TelteraVersion { get; set; }
        /// <summary>
        /// Free text holding the configuration database entry.
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "Teltera configuration Database")]
        public string TelteraConfigurationDatabase { get; set; }
        /// <summary>
        /// Free text; several database types may be listed in one value.
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "Database types in use (MS SQL/PostGreSQL/MS Azure/Oracle/MySQL)")]
        public string DatabaseTypesInUse { get; set; }
        /// <summary>
        /// Stored as a plain string column alongside the statistics.
        /// </summary>
        [EntityMember]
        [ColumnName(ColumnName = "Client License Key")]
        public string ClientLicenseKey { get; set; }
    }
}
