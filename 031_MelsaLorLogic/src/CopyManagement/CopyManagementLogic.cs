/*
 * Copies workspace content from a source connection into a set of target tenants, and stores the
 * workspace definitions that describe each copy. GetWorkspace and SaveWorkspace read and persist a
 * workspace through the repository, resolving its tenants, mappings and connection graph. Copy
 * runs the copy steps in a fixed order: advanced settings, the data model inside a transaction,
 * tenant permissions, roles, role permissions, then content. CopyDashboard copies dashboard
 * reports first, then each tenant's dashboards, then their categories and access rights. The
 * public methods except ReplaceTokenMapping and CopyDashboard demand system admin permission
 * before doing anything.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.CopyManagement.TokenMapping;
using MelsaLor.Logic.Tenant;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using Connection = MelsaLor.Framework.Models.Connection;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        private const string AdvancedSettingsKey = "advancedSettings";
        private const string TenantPermissionKey = "tenantPermission";
        private const string RolesKey = "roles";
        private const string ReportsKey = "reports";
        private const string TemplatesKey = "templates";
        private const string RolePermissionsKey = "rolePermissions";
        private const string DashboardsKey = "dashboards";
        // QuerySourceField properties joined into its compute name when the caller names none.
        private const string DefaultCachedKeyComputedFields = "Name,Alias,DataType,Visible,Filterable";
        protected readonly IConnectionLogic connectionLogic;
        private readonly IAdvancedSettingLogic advancedSettingLogic;
        private readonly ITenantLogic tenantLogic;
        private readonly IRoleLogic roleLogic;
        protected readonly IReportDesignerLogic reportLogic;
        protected readonly IDashboardLogic dashboardLogic;

        /// <summary>
        /// The log of the extensibility's log manager; a null log when none is given.
        /// </summary>
        private MelsaLor.Logging.ILog Log => extensibility?.GetDefaultLogManager()?.GetLogger(GetType()) ?? new MelsaLor.Logging.NullLog();

        /// <summary>
        /// Stores the collaborating logic services and passes the extensibility factory to the base
        /// class.
        /// </summary>
        public CopyManagementLogic(IExtensibilityFactory extensibility, IConnectionLogic connectionLogic, IAdvancedSettingLogic advanceSettingLogic, ITenantLogic tenantLogic, IRoleLogic roleLogic, IReportDesignerLogic reportLogic, IDashboardLogic dashboardLogic)
            : base(extensibility)
        {
            this.connectionLogic = connectionLogic;
            advancedSettingLogic = advanceSettingLogic;
            this.tenantLogic = tenantLogic;
            this.roleLogic = roleLogic;
            this.reportLogic = reportLogic;
            this.dashboardLogic = dashboardLogic;
        }

        /// <summary>
        /// Returns null when no workspace has the given id, but the tenant and mapping queries run
        /// before that check.
        /// </summary>
        public WorkspaceDetail GetWorkspace(Guid workspaceId)
        {
            AuthorizationService.RequireSystemAdminPermission();
            var workspace = Repository.GetWorkspace(workspaceId);
            var workspaceTenants = Repository.GetWorkspaceTenants(workspaceId);
            var workspaceMappings = Repository.GetWorkspaceMappings(workspaceId);
            var workspaceMappingTenants = Repository.GetWorkspaceMappingTenants(workspaceId);

            if (workspace == null) return null;

            // Each mapping gets the tenant rows whose WorkspaceMappingId equals its Id, so a
            // mapping without tenant rows gets an empty list.
            workspaceMappings.ForEach(x => x.MappingTenants = workspaceMappingTenants
                .Where(y => y.WorkspaceMappingId == x.Id).ToList());
            workspace.WorkspaceTenants = workspaceTenants;
            workspace.WorkspaceMappings = workspaceMappings;

            #region Mark builtin and custom SQL
            // Sets IsSqlCommand on every query source, in every category of every source
            // connection, by whether BuiltinSource knows its Id.
            workspace.SourceConnections.SelectMany(x => x.QuerySourceCategories)
                .SelectMany(x => x.QuerySources)
                .ToList()
                .ForEach(x => x.IsSqlCommand = BuiltinSource.HasBuiltinSource(x.Id));
            #endregion
            
            return workspace;
        }

        /// <summary>
        /// Persists the workspace after the name check, which throws on a blank or duplicate name,
        /// and returns the same instance with its SourceConnections replaced.
        /// </summary>
        public WorkspaceDetail SaveWorkspace(WorkspaceDetail workspace, List<Connection> selectedSources)
        {
            AuthorizationService.RequireSystemAdminPermission();

            if (!ValidateWorkspaceName(workspace)) return null;


            // serverConnStr is only filled as an out value and is not read again.
            var serverConnStr = "";
            List<Connection> connDetails = new List<Connection>();
            // With none of the copy flags set, connection details load with the default options;
            // when any data model, dashboard or report copy is requested, the longer overload runs
            // with its extra flags set.
            if (!workspace.CopyDataModel && !workspace.CopyDashboard && !workspace.CopyReport)
            {
                // A null SourceId becomes Guid.Empty before it is turned into the string key.
                connDetails = connectionLogic.GetConnectionDetails(workspace.SourceId.GetValueOrDefault().ToString(), out serverConnStr);
            }
            else
            {
                connDetails = connectionLogic.GetConnectionDetails(workspace.SourceId.GetValueOrDefault().ToString(), out serverConnStr, false, true, true, true, true, true,
                    true, null);
            }
            // These steps run in order: clean the selected sources, fill missing hashcodes,
            // reassign collections, then copy the selected graph onto the loaded details, before
            // the result is attached to the workspace.
            CleanConnections(selectedSources);

            FillMissingHashcodes(workspace);

            ReassignWorkspaceCollections(workspace);

            CopyConnectionGraph(selectedSources, connDetails);

            workspace.SourceConnections = connDetails;


            // An empty Id marks a workspace that has not been stored yet, so it is added; any
            // other Id updates the existing row.
            if (workspace.Id.Equals(Guid.Empty))
            {
                Repository.AddWorkspace(workspace);

            }
            else
            {
                Repository.UpdateWorkspace(workspace);


            }
            return workspace;
        }

        public bool DeleteWorkspace(Guid workspaceId)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // Returns whatever the repository reports for the delete.
            return Repository.DeleteWorkspace(workspaceId);

        }

        public List<Workspace> GetWorkspaces(Guid? tenantId, string ownerId, bool myWorkspace)
        {
            AuthorizationService.RequireSystemAdminPermission();
            var workspaces = Repository.GetWorkspaces(tenantId, ownerId, myWorkspace);
            // Timestamps of the listed workspaces are shifted by the offset read from the advanced
            // settings.
            ApplyTimestampOffset(workspaces, GetTimestampOffset(advancedSettingLogic));
            return workspaces;
        }

        /// <summary>
        /// Returns true or throws; it never returns false.
        /// </summary>
        public bool ValidateWorkspaceName(Workspace workspace)
        {
            AuthorizationService.RequireSystemAdminPermission();
            var errors = new ModelErrors();

            if (String.IsNullOrEmpty(workspace.Name))
            {
                errors.AddError("Name", Messages.WorkspaceNameBlank, ModelErrorCode.InputInvalid);
            }
            else
            {
                // A clash is a stored workspace whose name matches case-insensitively and whose Id
                // differs, so re-saving a workspace under its own name passes. Saving "Sales"
                // while another workspace is named "SALES" fails.
                var existedWorkspaces = Repository.GetWorkspaces(workspace.Name);
                if (existedWorkspaces != null && existedWorkspaces.Any(x => String.Equals(x.Name, workspace.Name, StringComparison.OrdinalIgnoreCase) && !x.Id.Equals(workspace.Id)))
                {
                    errors.AddError("Name", String.Format(Messages.WorkspaceNameExisted, workspace.Name), ModelErrorCode.InputInvalid);
                }
            }

            // All name errors are gathered and thrown together as one TelteraModelException.
            if (errors.Errors.Any())
            {
                throw new TelteraModelException(errors);
            }
            return true;
        }

        public List<WorkspaceMappingDetail> ReplaceTokenMapping(WorkspaceDetail workspaceDetail)
        {
            // The workflow runs the TokenMappingActivity steps over this shared context, and the
            // result is read back from context.Mappings after they finish.
            var context = new TokenMappingContext
            {
                WorkspaceInfo = workspaceDetail
            };
            var workflow = new Framework.Components.SequenceWorkflows.SequenceWorkflow<TokenMappingActivity, TokenMappingContext>();
            workflow.Execute(context);
            return context.Mappings;
        }

        public bool Copy(WorkspaceDetail workspace, List<Connection> selectedSources)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // The steps run in this order and each takes the same workspace; the method returns
            // true once all of them have run.
            CopyAdvancedSettings(workspace);
            CopyDataModelInTransaction(workspace, selectedSources);
            CopyTenantPermissions(workspace);
            CopySecurityRole(workspace);
            CopyRolePermissions(workspace);
            CopyWorkspaceContent(workspace, selectedSources);

            return true;
        }

        public void CopyDashboard(WorkspaceDetail workspace, List<Connection> selectedSources, List<ReportDefinition> listOfReportHasSubReport = null, Dictionary<Guid, Guid> tenantCopiedReportMappings = null)
        {
            // Does nothing unless the workspace asks for dashboards to be copied.
            if (!workspace.CopyDashboard) return;

            var authorizedDashboardIds = CollectDashboardIdsToCopy(workspace);
            var sourceTenantCopiedReportMappings = new Dictionary<Guid, Guid>();

            // Reports in the ReportsAndDashboards category are copied before any dashboard,
            // limited by the authorized dashboard ids and sharing the report id mappings the
            // caller passes in.
            CopyReport(workspace, new List<CategoryType>() { CategoryType.ReportsAndDashboards }, selectedSources, null, false, listOfReportHasSubReport, tenantCopiedReportMappings, sourceTenantCopiedReportMappings, authorizedDashboardIds);

            //retrieve source workspace's dashboard
            var sourceDashboards = FlattenListCategory(workspace.SourceDashboards);

            // Token mappings are built once for the whole workspace rather than once per tenant.
            var tokenMappings = ReplaceTokenMapping(workspace);
            // Collects the dashboards copied for each tenant so the access-right step at the end
            // can use them.
            var dashboardDefinitionDict = new Dictionary<Guid?, List<MelsaLor.Framework.Models.DBStructure.Dashboard>>();
            foreach (var tenant in workspace.WorkspaceTenants)
            {
                // Loads the tenant's existing dashboards by category, without hashcodes, so that
                // source dashboards can be matched by name.
                var tenantDashboardCategories = dashboardLogic.GetDashboardsByCategory(new ReportDashboardSearchCriteria
                {
                    TenantId = tenant.TenantId,
                    IncludeHashcode = false
                }, true);
                var tenantDashboards = FlattenListCategory(tenantDashboardCategories);

                var sourceTenantMappings = tokenMappings.Where(x => x.TenantId == tenant.Id).ToList();

                //copy dashboard if need
                foreach (dynamic sourceDashboard in sourceDashboards)
                {
                    List<MelsaLor.Framework.Models.DBStructure.Dashboard> dashboardsByNames = sourceDashboard.Dashboards;
                    if (dashboardsByNames == null || !dashboardsByNames.Any()) continue;

                    foreach (var sourceReport in dashboardsByNames)
                    {
                        // The tenant category is matched on both name and category type; when no
                        // category matches, the empty list below makes every dashboard count as
                        // new.
                        var tenantCategoryItem = tenantDashboards.FirstOrDefault(x => ((dynamic)x).Name == sourceDashboard.Name && ((dynamic)x).CategoryType == sourceDashboard.CategoryType);
                        List<MelsaLor.Framework.Models.DBStructure.Dashboard> tenantCategoryDashboards = (tenantCategoryItem == null ? null : ((dynamic)tenantCategoryItem).Dashboards) ?? new List<MelsaLor.Framework.Models.DBStructure.Dashboard>();
                        var tenantDashboard = tenantCategoryDashboards.FirstOrDefault(x => x.Name == sourceReport.Name);

                        if (tenantDashboard != null)
                        {
                            // An existing dashboard of the same name is replaced only when
                            // CopyDashboardOption holds its Id with true. With the Id missing or
                            // set to false it is left as it is and nothing is copied.
                            if (!workspace.CopyDashboardOption.ContainsKey(tenantDashboard.Id) || !workspace.CopyDashboardOption[tenantDashboard.Id]) continue;

                            // The old dashboard is deleted before the copy is made, so the tenant
                            // never holds two dashboards with the same name.
                            dashboardLogic.DeleteDashboard(tenantDashboard.Id);
                        }
                        CopyDashboardForTenant(dashboardDefinitionDict, tenant, sourceReport);
                    }
                }
            }
            // Categories and subcategories are copied using the dashboard category trees of all
            // workspace tenants, flattened into one list.
            CopyCategorySubCategory(workspace, CategoryType.ReportsAndDashboards, () =>
            {
                var tenantIds = workspace.WorkspaceTenants.Select(x => x.TenantId).ToList();
                return tenantIds.SelectMany(tenantId => dashboardLogic.GetDashboardCategoryTreeSturcture(tenantId, false)).ToList();
            });

            // Access rights are copied for the dashboards gathered above, keyed by dashboard Id
            // and grouped by CategoryId.
            this.CopyReportAccessRight(workspace, dashboardDefinitionDict, () => CollectDashboardIdsToCopy(workspace), x => x.Id, x => x.CategoryId);
        }
    }
}
