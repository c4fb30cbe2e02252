/*
 * Builds the SQL text for workspaces and their three child tables: workspace tenants, workspace
 * mappings and the tenants of each mapping. The four column arrays drive the select lists, the
 * insert columns and parameters, and the update assignments. Adding a stored column therefore
 * means adding it to the right array, and callers must then supply a matching parameter. Deletes
 * reach mapping tenants only through the mapping rows that own them. Because of that, every delete
 * path removes mapping tenants before it removes mappings.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    /// Command text of the workspaces (copy management): workspaces, their tenants, mappings and mapping tenants, written from their callers' Dapper parameters and the models' members.
    /// </summary>
    public abstract partial class QueryCommandBase
    {

        #region Workspaces

        /// <summary>
        /// Order here sets the select list and the insert column and parameter order;
        /// UpdateWorkspace writes every entry except Id, Created and CreatedBy.
        /// </summary>
        private static readonly string[] WorkspaceColumns = { "Id", "Name", "Description", "TenantId", "OwnerId", "CopyRoles", "CopyRolePermission", "CopyAdvancedSettings", "CopyDataModel", "CopyReport", "CopyDashboard", "CopyTenantPermissions", "SourceId", "SelectAllTenants", "SourceDataModel", "SourceReportModel", "SourceTemplateModel", "SourceDashboardModel", "SourceHashCode", "CopiedRolesData", "CopiedRolePermissionData", "TotalHashCode", "Created", "CreatedBy", "Modified", "ModifiedBy" };

        private static readonly string[] WorkspaceTenantColumns = { "Id", "WorkspaceId", "TenantId", "Status", "PhysicalDataModel", "SourceDataModel", "DestinationHashCode" };

        private static readonly string[] WorkspaceMappingColumns = { "Id", "WorkspaceId", "FromServer", "ToServer", "FromDatabaseName", "Type", "FromObject", "ToDatabaseName", "ToObject", "IsGlobal" };

        private static readonly string[] WorkspaceMappingTenantColumns = { "Id", "WorkspaceMappingId", "TenantId" };

        /// <summary>
        /// The workspaces with their tenant's name.
        /// </summary>
        private string SelectWorkspaces(string condition)
        {
            // Workspace columns carry the "w." prefix because the tenant table also has Id and
            // Name. The LEFT JOIN keeps a workspace whose TenantId matches no tenant, with
            // TenantName coming back NULL. {1} serves twice, as t.Name for TenantName and as
            // w.Name for sorting.
            return string.Format("SELECT {0}, t.{1} AS {2} FROM {3} w LEFT JOIN {4} t ON t.{5} = w.{6} WHERE {7} ORDER BY w.{1}",
                string.Join(", ", WorkspaceColumns.Select(c => "w." + Q(c))), Q("Name"), Q("TenantName"), T("TelteraWorkspace"), T("TelteraTenant"), Q("Id"), Q("TenantId"), condition);
        }

        /// <summary>
        /// The workspaces of a tenant; with myWorkspace only those the user owns.
        /// </summary>
        public virtual string GetWorkspacesByTenantAndCreator
        {
            get
            {
                // With @myWorkspace false the base text reads "@myWorkspace = 0", which holds, so
                // every workspace of the tenant passes. With it true, only rows whose OwnerId
                // equals @userId pass.
                return SelectWorkspaces(string.Format("{0} AND ({1} = {2} OR w.{3} = {4})", NullableEquals("w." + Q("TenantId"), "tenantId"),
                    FormatParam("myWorkspace"), BooleanLiteral(false), Q("OwnerId"), FormatParam("userId")));
            }
        }

        public virtual string GetWorkspacesByName
        {
            get { return SelectWorkspaces(string.Format("w.{0} = {1}", Q("Name"), FormatParam("workspaceName"))); }
        }

        public virtual string GetWorkspaceById
        {
            get { return SelectWorkspaces(string.Format("w.{0} = {1}", Q("Id"), FormatParam("id"))); }
        }

        public virtual string GetWorkspaceTenantsByWorkspaceId
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Columns(WorkspaceTenantColumns), T("TelteraWorkspaceTenant"), Q("WorkspaceId"), FormatParam("workspaceId")); }
        }

        public virtual string GetWorkspaceMappingsByWorkspaceId
        {
            get { return string.Format("SELECT {0} FROM {1} WHERE {2} = {3}", Columns(WorkspaceMappingColumns), T("TelteraWorkspaceMapping"), Q("WorkspaceId"), FormatParam("workspaceId")); }
        }

        public virtual string GetWorkspaceMappingTenantsByWorkspaceId
        {
            get
            {
                // Mapping tenant rows hold no WorkspaceId, so they are found through the Ids of
                // the workspace's mappings.
                return string.Format("SELECT {0} FROM {1} mt WHERE mt.{2} IN (SELECT m.{3} FROM {4} m WHERE m.{5} = {6})",
                    string.Join(", ", WorkspaceMappingTenantColumns.Select(c => "mt." + Q(c))), T("TelteraWorkspaceMappingTenant"), Q("WorkspaceMappingId"), Q("Id"), T("TelteraWorkspaceMapping"), Q("WorkspaceId"), FormatParam("workspaceId"));
            }
        }

        public virtual string AddWorkspace
        {
            // Id is among the inserted columns, so the caller supplies the key instead of the
            // database generating it.
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraWorkspace"), Columns(WorkspaceColumns), Params(WorkspaceColumns)); }
        }

        public virtual string AddWorkspaceTenant
        {
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraWorkspaceTenant"), Columns(WorkspaceTenantColumns), Params(WorkspaceTenantColumns)); }
        }

        public virtual string AddWorkspaceMapping
        {
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraWorkspaceMapping"), Columns(WorkspaceMappingColumns), Params(WorkspaceMappingColumns)); }
        }

        public virtual string AddWorkspaceMappingTenant
        {
            get { return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", T("TelteraWorkspaceMappingTenant"), Columns(WorkspaceMappingTenantColumns), Params(WorkspaceMappingTenantColumns)); }
        }

        public virtual string UpdateWorkspace
        {
            get
            {
                // Leaving out Id, Created and CreatedBy keeps the key and the creation audit
                // values as first stored. The key is used only in the WHERE, through @Id with a
                // capital I.
                var columns = WorkspaceColumns.Where(c => c != "Id" && c != "Created" && c != "CreatedBy");
                return string.Format("UPDATE {0} SET {1} WHERE {2} = {3}", T("TelteraWorkspace"),
                    string.Join(", ", columns.Select(c => string.Format("{0} = {1}", Q(c), FormatParam(c)))), Q("Id"), FormatParam("Id"));
            }
        }

        /// <summary>
        /// The workspace with its tenants, mappings and mapping tenants.
        /// </summary>
        public virtual string DeleteWorkspace
        {
            get
            {
                // All four statements go out as one "; "-joined command sharing @id. Mapping
                // tenants must go first: once the mappings are deleted, their subquery finds no
                // Ids and the mapping tenant rows would stay behind.
                return string.Join("; ", DeleteWorkspaceMappingTenants("id"), DeleteWorkspaceChildren("TelteraWorkspaceMapping", "id"), DeleteWorkspaceChildren("TelteraWorkspaceTenant", "id"),
                    string.Format("DELETE FROM {0} WHERE {1} = {2}", T("TelteraWorkspace"), Q("Id"), FormatParam("id")));
            }
        }

        /// <summary>
        /// table is a logical name, mapped and quoted through T, and param is the parameter matched
        /// against WorkspaceId.
        /// </summary>
        private string DeleteWorkspaceChildren(string table, string param)
        {
            return string.Format("DELETE FROM {0} WHERE {1} = {2}", T(table), Q("WorkspaceId"), FormatParam(param));
        }

        private string DeleteWorkspaceMappingTenants(string param)
        {
            // Works only while the workspace's mapping rows still exist.
            return string.Format("DELETE FROM {0} WHERE {1} IN (SELECT m.{2} FROM {3} m WHERE m.{4} = {5})", T("TelteraWorkspaceMappingTenant"), Q("WorkspaceMappingId"), Q("Id"), T("TelteraWorkspaceMapping"), Q("WorkspaceId"), FormatParam(param));
        }

        public virtual string DeleteWorkspaceTenantsByWorkspaceId
        {
            // Uses @workspaceId rather than the @id that DeleteWorkspace uses.
            get { return DeleteWorkspaceChildren("TelteraWorkspaceTenant", "workspaceId"); }
        }

        public virtual string DeleteWorkspaceMappingsByWorkspaceId
        {
            // When run on its own, this must come after
            // DeleteWorkspaceMappingTenantsByWorkspaceId, because that command finds its rows
            // through these mappings.
            get { return DeleteWorkspaceChildren("TelteraWorkspaceMapping", "workspaceId"); }
        }

        public virtual string DeleteWorkspaceMappingTenantsByWorkspaceId
        {
            get { return DeleteWorkspaceMappingTenants("workspaceId"); }
        }

        #endregion
    }
}
