/*
 * Declares workspace management for copying: fetching, saving, listing, name-checking and deleting
 * workspaces, running a copy, and a set of Detect methods that each take a WorkspaceDetail and
 * return the ids or items in conflict. Validation is split into workspace, workspace tenant and
 * concurrency checks, and each returns a bool. SaveWorkspace, Copy and ValidateWorkspace all take
 * the same pair of a WorkspaceDetail and a list of selected source Connections.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.CopyConsole;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Logic.Contracts
{
    public interface ICopyManagementLogic
    {
        WorkspaceDetail GetWorkspace(Guid workspaceId);

        WorkspaceDetail SaveWorkspace(WorkspaceDetail workspace, List<Connection> selectedSources);

        bool DeleteWorkspace(Guid workspaceId);

        List<Workspace> GetWorkspaces(Guid? tenantId, string ownerId, bool myWorkspace);

        bool ValidateWorkspaceName(Workspace workspace);
        
        List<WorkspaceMappingDetail> ReplaceTokenMapping(WorkspaceDetail workspaceDetail);

        bool Copy(WorkspaceDetail workspace, List<Connection> selectedSources);

        List<Guid> GetConnectionHasDataModelSetup(List<Guid> connectionIds);

        /// <synopsis>
        /// Only get information from database, no relationship with workspace detail
        /// @param tenantId
        /// @param mappings
        /// @return Source connection available on destination tenant
        /// </synopsis>
        List<Connection> GetDestinationConnections(Guid? tenantId, List<WorkspaceMappingDetail> mappings);

        /// <synopsis>
        /// Return connection available in destination base on mappings
        /// @param tenantId
        /// @param connections
        /// @param mappings
        /// @param defaultChecked
        /// </synopsis>
        List<Connection> GetDestinationConnections(Guid? tenantId, List<Connection> connections,
            List<WorkspaceMappingDetail> mappings, bool defaultChecked = true);

        bool ValidateWorkspace(WorkspaceDetail workspace, List<Connection> selectedSources);

        /// <summary>
        /// Every argument after mappings is optional, so a caller can validate with only the tenant
        /// and its mappings. sourceHashCode defaults to an empty string, the lists, the field key
        /// and usingFields default to null, and loadWorkspaceTenantConnections defaults to true.
        /// </summary>
        bool ValidateWorkspaceTenant(
            WorkspaceTenantDetail workspaceTenant,
            List<WorkspaceMappingDetail> mappings,
            Guid? sourceId = null,
            string sourceHashCode = "",
            List<Connection> selectedSource = null,
            List<Category> selectedReports = null,
            List<Category> selectedTemplates = null,
            List<Category> selectedDashboards = null,
            string querySourceFieldComputeFieldsKey = null,
            Dictionary<string, HierarchyCompareResult> usingFields = null, bool loadWorkspaceTenantConnections = true);

        bool ValidateWorkspaceConcurrency(WorkspaceDetail workspace, string errorMessage = "");

        List<Guid> DetectConflictingAdvancedSettings(WorkspaceDetail workspace);

        List<Guid> DetectConflictingTenantPermissions(WorkspaceDetail workspace);

        List<object> DetectConflictingRolePermission(WorkspaceDetail workspace);

        Dictionary<Guid, string> GetDestinationHashcodes(WorkspaceDetail workspace);

        List<ConflictReportDashboardItem> DetectConflictingReport(WorkspaceDetail workspace);

        List<ConflictReportDashboardItem> DetectConflictingTemplate(WorkspaceDetail workspace);

        List<ConflictReportDashboardItem> DetectConflictingDashboard(WorkspaceDetail workspace);

        /// <summary>
        /// Takes the chosen reports and dashboards as Category lists and returns a string-keyed
        /// dictionary of HierarchyCompareResult, the same type as the usingFields argument of
        /// ValidateWorkspaceTenant.
        /// </summary>
        Dictionary<string, HierarchyCompareResult> GetListOfUsingFieldInReports(List<Category> seletedReports,
           List<Category> selectedDashboards);

        List<string> GetListOfUsingFieldInReportsForCopyConsole(InputWorkspace workspace);

        /// <summary>
        /// Takes the reports that have sub-reports and a Guid-to-Guid mapping of copied reports; it
        /// returns nothing, so any effect is a side effect.
        /// </summary>
        void UpdateSubReportSetting(List<ReportDefinition> listOfReportHasSubReport,
            Dictionary<Guid, Guid> tenantCopiedReportMappings);
    }
}
