/*
 * Copies a workspace's dashboards and reports to its tenants, relinks sub-reports, and checks
 * workspaces and mappings before a copy. CopyWorkspaceContent passes one list of reports that have
 * sub-reports and one map from source to copied report ids through the dashboard copy and then the
 * report copy. Only after both have filled them does it rewrite sub-report settings. Destination
 * connections come from grouping mappings by server, type and database, and are then filtered by
 * authorization. ValidateWorkspace fills each tenant's source connections and reports success only
 * when every tenant ends up ReadyToCopy.
 */
namespace MelsaLor.Logic.CopyManagement
{
    using Core.Utility;
    using Framework.Constants;
    using Framework.Models.Common;
    using Framework.Models.CopyManagement;
    using Framework.Models.DBStructure;
    using Framework.Models.HierachyComparer;
    using Framework.Models.ReportDesigner;
    using Logging;
    using Microsoft.CSharp.RuntimeBinder;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Utility;
    using SystemRepository;
    using Contracts;
    using Authorization;
    using Authorization.FilteringHandler.ConnectionFilter;
    using Connection = Framework.Models.Connection;

    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        /// <summary>
        /// Walks sub-reports depth first. Each element of each part that has a sub-report id is
        /// parsed as a Guid, appended to lstReport, and that sub-report's design definition is
        /// loaded and searched the same way. The one list collects ids from every level and is also
        /// returned. A value that is not a GUID makes Guid.Parse throw.
        /// </summary>
        private List<Guid> GetListOfSubReport(ReportDefinition reportDefinition, List<Guid> lstReport)
        {
            if (ReportUtility.HasSubReport(reportDefinition))
            {
                foreach (ReportPartDefinition rp in reportDefinition.ReportPart)
                {
                    var reportPartContent = rp.ReportPartContent;
                    foreach (var ele in reportPartContent.GetAllElements())
                    {
                        var valueSubReport = ele.GetPropertyValueByPath(MelsaLor.Core.ElementProperty.SubReportIdPath);
                        if (valueSubReport != null)
                        {
                            var subreportId = Guid.Parse(valueSubReport.ToString());
                            lstReport.Add(subreportId);
                            // The foreach already holds the original report's parts, so
                            // reassigning reportDefinition here does not change what the outer
                            // loops go on visiting.
                            reportDefinition = reportLogic.GetReportDefinition(subreportId, ReportProperty.Design);
                            GetListOfSubReport(reportDefinition, lstReport);
                        }
                    }
                }
            }
            return lstReport;
        }
        private void CopyWorkspaceContent(WorkspaceDetail workspace, List<Connection> selectedSources)
        {
            var listOfReportHasSubReport = new List<ReportDefinition>();
            var tenantCopiedReportMappings = new Dictionary<Guid, Guid>();

            // Both copy steps add to the shared list and id map, so UpdateSubReportSetting must
            // run last, once every copied id is known.
            CopyDashboard(workspace, selectedSources, listOfReportHasSubReport, tenantCopiedReportMappings);
            // Only favorite and ad hoc reports are copied in this step.
            CopyReport(workspace, new List<CategoryType> { CategoryType.FavoriteReport, CategoryType.AdHocReport }, selectedSources, null, true, listOfReportHasSubReport, tenantCopiedReportMappings);
            UpdateSubReportSetting(listOfReportHasSubReport, tenantCopiedReportMappings);
        }
        public void UpdateSubReportSetting(List<ReportDefinition> listOfReportHasSubReport, Dictionary<Guid, Guid> tenantCopiedReportMappings)
        {
            var subReportLinker = new SubReportLinker(Repository, reportLogic);
            subReportLinker.UpdateSubReportSetting(listOfReportHasSubReport, tenantCopiedReportMappings);
        }

        /// <summary>
        /// Groups copies under the id of the report they came from: the first copy starts a list
        /// and later ones are appended. For example, copying report A to two tenants gives A mapped
        /// to [copy1, copy2].
        /// </summary>
        protected void AddToReportMappings(Dictionary<Guid?, List<Report>> reportMappings, Report report, ReportSavingResult result)
        {
            if (reportMappings.ContainsKey(report.Id))
            {
                reportMappings[report.Id].Add(result.Report);
            }
            else
            {
                reportMappings.Add(report.Id, new List<Report> { result.Report });
            }
        }
        /// <summary>
        /// Works like AddToReportMappings, collecting every copy of a dashboard under the original
        /// dashboard's id.
        /// </summary>
        public void AddToDashboardMappings(Dictionary<Guid?, List<Dashboard>> dashboardMappings, Dashboard dashboard, Framework.Models.Dashboard.DashboardDefinition copiedDashboard)
        {
            if (dashboardMappings.ContainsKey(dashboard.Id))
            {
                dashboardMappings[dashboard.Id].Add(copiedDashboard);
            }
            else
            {
                dashboardMappings.Add(dashboard.Id, new List<Dashboard> { copiedDashboard });
            }
        }
        /// <summary>
        /// Needs system admin rights. Each id is loaded on its own, and the ids whose connection
        /// has query sources are returned in their input order.
        /// </summary>
        public List<Guid> GetConnectionHasDataModelSetup(List<Guid> connectionIds)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var connIds = new List<Guid>();
            foreach (var cId in connectionIds)
            {
                var con = connectionLogic.GetConnection(cId);
                if (HasQuerySources(con))
                {
                    connIds.Add(cId);
                }
            }
            return connIds;
        }
        public List<Connection> GetDestinationConnections(Guid? tenantId, List<WorkspaceMappingDetail> mappings)
        {
            string error = string.Empty;
            // tenantId is passed as a string, so a null tenant id becomes an empty string.
            List<Connection> connectionDestinations = connectionLogic.GetConnectionDetails(tenantId.ToString(),out error);
            return GetDestinationConnections(tenantId, connectionDestinations, mappings);
        }

        public List<Connection> GetDestinationConnections(Guid? tenantId, List<Connection> connections, List<WorkspaceMappingDetail> mappings, bool defaultChecked = true)
        {
            AuthorizationService.RequireSystemAdminPermission();
            // Invalid mappings throw here, before any connection is looked up.
            if (!ValidateMapping(mappings))
            {
                ThrowMappingErrors(mappings);
            }

            var destinationConnections = new List<Connection>();
            // Yields one lookup for each distinct server, type and target database. For example,
            // three mappings where two share all three values give two groups.
            var mappingGroups = mappings.GroupBy(m => new { m.ToServer, m.Type, m.ToDatabaseName }, m => m);
            foreach (var mappingGroup in mappingGroups)
            {
                var destination = CopyManagementUtil.FindConnectionByServerTypeAndDatabase(mappingGroup.Key.ToDatabaseName, mappingGroup.Key.ToServer, connections, extensibility, mappingGroup);
                // Groups with no matching connection, or whose match has an empty name, add
                // nothing.
                if (destination != null && !string.IsNullOrEmpty(destination.Name))
                {
                    destinationConnections.Add(destination);
                }
            }

            // The checked flag is set and fields are loaded first. The authorization filter then
            // decides which of these connections are returned.
            ConnectionUtil.SetDefaultChecked(destinationConnections, defaultChecked);
            connectionLogic.LoadQuerySourceFields(destinationConnections);
            destinationConnections = AuthorizationService.Filter<ConnectionHandlerContext, List<Connection>, ConnectionFilteringHandler>(new ConnectionHandlerContext { Connections = destinationConnections });
            return destinationConnections;
        }

        public bool ValidateWorkspace(WorkspaceDetail workspace, List<Connection> selectedSources)
        {
            // A null selection is treated as empty.
            selectedSources = selectedSources ?? new List<Connection>();
            // Without a source id the workspace is invalid, and no tenant is examined.
            if (!workspace.SourceId.HasValue)
            {
                return false;
            }
            else
            {
                // Collects data source ids from the source reports and templates into the
                // selection, then cleans it before the latest source connections are resolved.
                CollectSelectedDataSourceIds(selectedSources, workspace.SourceReports, workspace.SourceTemplates);
                CleanConnections(selectedSources);

                // The result is the tuple of hash code, source connections and their cleaned
                // clone for the destinations.
                var latest = (Tuple<string, List<Connection>, List<Connection>>)GetLatestSourceConnection(workspace.SourceId, selectedSources);
                List<Connection> availSource = latest.Item2;

                List<Connection> availTenant = latest.Item3;
                workspace.SourceConnections = availSource;

                var datasetsForMapping = ReplaceTokenMapping(workspace);
                foreach (var workspaceTenant in workspace.WorkspaceTenants)
                {
                    var matchedMap = datasetsForMapping.Where(mapping => mapping.ToTenantId == workspaceTenant.Id).ToList();
                    if (!workspaceTenant.SourceConnections.Any())
                    {
                        // Only tenants that have no connections of their own receive the
                        // destination list taken from latest.
                        workspaceTenant.SourceConnections = ObjectCloner.Clone<List<Connection>>(availTenant);
                    }

                    // The list of fields used by reports and dashboards is built from
                    // workspace-level data, so it is the same for every tenant.
                    var usingConnections = GetListOfUsingFieldInReports(workspace.SourceReports, workspace.SourceDashboards);
                    // No source id is passed: the tenant's source connections are set above, so
                    // the tenant check compares them instead of loading the source again.
                    bool ret = ValidateWorkspaceTenant(workspaceTenant, matchedMap, null, string.Empty, null, null, null, null, null, usingConnections);
                }
                // The result depends only on the statuses set by ValidateWorkspaceTenant. A
                // workspace with no tenants yields true.
                return workspace.WorkspaceTenants.All(m => m.Status == (int)WorkspaceTenantStatus.ReadyToCopy);
            }
        }
    }
}
