/*
 * Bundles the data for one source workspace item to be copied: its report or dashboard definition,
 * destination tenants, connections, roles and per-user permissions. The constructor fills the most
 * used collections, so callers can add to them directly.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.ReportDesigner;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.CopyConsole
{
    public class WorkspaceDetailConsole
    {
        #region Constructor

        public WorkspaceDetailConsole()
        {
            ReportDefinition = new ReportDefinition();
            DestinationTenants = new List<DestinationTenant>();
            DataSourceConnections = new DataSourceConnections();
            SourceTenantConnections = new List<Connection>();
            SourceRoles = new List<Role>();
            // Dictionary rejects a null key, so each entry needs a Guid value even though the key
            // type is nullable.
            SourceUserPermissions = new Dictionary<Guid?, List<UserPermission>>();
        }

        #endregion Constructor
        
        #region Property
        
        public ReportDefinition ReportDefinition { get; set; }

        public List<DestinationTenant> DestinationTenants { get; set; }

        public int MappingType { get; set; }

        public DataSourceConnections DataSourceConnections { get; set; }
        
        public List<Connection> SourceTenantConnections { get; set; }

        public List<Role> SourceRoles { get; set; }

        public CategoryType CategoryType { get; set; }

        public Dictionary<Guid?, List<UserPermission>> SourceUserPermissions { get; set; }

        /// <summary>
        /// The constructor does not set this, so it and the two lists below start as null.
        /// </summary>
        public DashboardDefinition DashBoardDefinition { get; set; }

        public List<Report> SourceReports { get; set; }

        public List<ReportDefinition> ReportDefinitions { get; set; }

        #endregion Property
    }

}
