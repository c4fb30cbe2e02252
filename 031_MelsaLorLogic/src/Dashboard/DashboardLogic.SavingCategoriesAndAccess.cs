#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using App.Reporting;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Utility;
using Category = MelsaLor.Framework.Models.Category;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Framework.Models.Paging;

#endregion

namespace MelsaLor.Logic.Dashboard
{
    /// <summary>
    /// Dashboard's logic API method accept data objects as arguments.
    /// Validate arguments and throw exception if it's wrong.
    /// Handle main operation.
    /// Interact with database throw SystemRepository communication only.
    /// Return data objects.
    /// </summary>
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        /// <summary>
        /// Updates the dashboard subscriptions.
        /// </summary>
        /// <param name="dashboard">The dashboard.</param>
        /// <returns></returns>
        public bool UpdateDashboardSubscriptions(DashboardDefinition dashboard)
        {
            ValidateTenantModuleAccess();

            // Either the schedule or the subscribe action is enough to change subscriptions.
            AuthorizationService.RequirePermission(permission => permission != null
                                                                && permission.Dashboards != null
                                                                && permission.Dashboards.Actions != null
                                                                && (permission.Dashboards.Actions.Schedule || permission.Dashboards.Actions.Subscribe));
            var subscription = dashboard.Subscriptions?.FirstOrDefault();
            var tenantId = subscription?.TenantId;
            // Tenant access is checked only when the first subscription carries a tenant id.
            // Otherwise no tenant check runs here.
            if (tenantId.HasValue)
            {
                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext() { Repository = Repository, TenantId = tenantId.Value });
            }
            // Email permissions are checked before the empty-list test; a missing list is
            // checked as an empty one.
            EmailingPermissionValidator.CheckEmailPermissions(dashboard.Subscriptions ?? new List<Subscription>());
            var subscriptions = dashboard.Subscriptions;
            if (subscriptions == null || subscriptions.Count == 0)
            {
                // An empty or missing subscription list saves nothing and reports false.
                return false;
            }
            // Every subscription is stamped with the dashboard id. This lets the first
            // subscription's id stand for the whole list below.
            EntityUtil.EnsureId(dashboard, subscriptions, (d, s) => { s.DashboardId = d.Id; });
            var dashboardId = subscriptions[0].DashboardId;
            // Common filters come from the stored dashboard, not from the incoming definition.
            var filters = GetDashboard(dashboardId.Value).CommonFilterFields;
            return subscriptionLogic.UpdateDashboardSubscriptions(subscriptions, filters);
        }

        /// <summary>
        /// Gets the dashboard part.
        /// </summary>
        /// <param name="dashboardPartId">The dashboard part id.</param>
        /// <returns></returns>
        public DashboardPart GetDashboardPart(Guid dashboardPartId)
        {
            ValidateTenantModuleAccess();
            return Repository.GetDashboardPart(dashboardPartId);
        }
        /// <summary>
        /// Get list of allowed dashboard categories for saving
        /// </summary>
        /// <param name="tenantId">current tenant id</param>
        /// <param name="isGlobal">Is Global category type?</param>
        /// <returns></returns>
        public List<Category> GetAllowedSavingDashboardCategories(Guid? tenantId, bool isGlobal = false)
        {
            ValidateTenantModuleAccess();
            var visiableCategories = new List<Category>();
            // A system admin gets the complete tree with an empty search value. Everyone else gets
            // only categories the filter allows for saving.
            if (AuthorizationService.IsSystemAdmin(UserHolder.CurrentUser))
                visiableCategories = Repository.GetCategoryAsTreeSturcture(tenantId, CategoryType.Dashboard, isGlobal, "");
            else
                visiableCategories =
                    ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository,
                        AvailableCategoryType.Dashboard, CategoryType.Dashboard, isGlobal);
            return visiableCategories;
        }

        /// <summary>
        /// Get list of allowed dashboard (depend on parent Id)  categories for saving
        /// </summary>
        /// <param name="criteria">Request search criteria</param>
        /// <param name="treePagingInfo">tree paging dictionary</param>
        /// <returns></returns>
        public List<Category> GetAllowedSavingDashboardCategories2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo)
        {
            ValidateTenantModuleAccess();
            List<Category> visiableCategories = new List<Category>();
            //Check Permission of Users for Dashboards
            AuthorizationService.RequirePermission(permission => permission != null
                                                        && permission.Dashboards != null
                                                        && permission.Dashboards.Actions != null
                                                        && (permission.Dashboards.Actions.OverwriteExistingDashboard
                                                               || permission.Dashboards.CanCreateNewDashboard.Value));
            // Tenant access is checked against the tenant named in the criteria, after the
            // dashboard permission check.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext() { Repository = Repository, TenantId = criteria.TenantId });

            // Null criteria and parent lists are replaced with empty lists so the lookups below
            // can run.
            criteria.Criteria = criteria.Criteria ?? new List<SearchCriteria>();
            criteria.ParentIds = criteria.ParentIds ?? new List<Guid?>();
            // Global or tenant scope is decided only by the first parent id. The global category
            // key selects the global tree.
            bool isGlobal = criteria.ParentIds.FirstOrDefault().Equals(TelteraKey.GlobalCategoryKey);
            var currentValue = criteria.Criteria.FirstOrDefault(x => x.Key == ReportCommon.Value)?.Value ??
                               string.Empty;
            //Show all Categories For Full Permission
            if (AuthorizationService.HasPermission(permission => permission != null 
                                                        && permission.FullReportAndDashboardAccess))
            {
                // Full report and dashboard access bypasses per-category filtering and returns the
                // whole dashboard category tree for the tenant.
                visiableCategories = Repository.GetCategoryAsTreeSturcture(criteria.TenantId, CategoryType.Dashboard, isGlobal, currentValue);
            }
            else
            {
                visiableCategories =
                    ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository,
                        AvailableCategoryType.Dashboard, CategoryType.Dashboard, isGlobal);
                if (!string.IsNullOrWhiteSpace(currentValue))
                {
                    // Substring match on the category value uses ordinal Contains, so it is
                    // case-sensitive. It applies only to categories returned by the filter, not to
                    // the full-access path.
                    visiableCategories = visiableCategories.Where(x => x.Name.Contains(currentValue)).ToList();
                }
            }
            //remove all child of invisbile category 
            visiableCategories.RemoveAll(category => category.ParentId != null);
            // Drops categories whose Id is already in the requested parent path.
            visiableCategories.RemoveAll(item => criteria.ParentIds.Contains(item.Id));
            return ReportCommon.PagingListBaseHandler(criteria, visiableCategories, treePagingInfo);

        }

        /// <summary>
        /// Get list of allowed sub dashboard (depend on parent Id)  categories for saving
        /// </summary>
        /// <param name="criteria">Request search criteria</param>
        /// <param name="treePagingInfo">tree paging dictionary</param>
        /// <returns></returns>
        public List<Category> GetAllowedSavingDashboardSubCategories2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo)
        {
            var subCategories = new List<Category>();
            // Null lists are defaulted for the same reason as in the root-category method.
            criteria.Criteria = criteria.Criteria ?? new List<SearchCriteria>();
            criteria.ParentIds = criteria.ParentIds ?? new List<Guid?>();
            var currentValue = criteria.Criteria.FirstOrDefault(x => x.Key == ReportCommon.Subs)?.Value ??
                               string.Empty;
            AuthorizationService.RequirePermission(permission => permission != null
                                                                && permission.Dashboards != null
                                                                && permission.Dashboards.Actions != null
                                                                && (permission.Dashboards.Actions.OverwriteExistingDashboard
                                                                        || permission.Dashboards.CanCreateNewDashboard.Value));
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext() { Repository = Repository, TenantId = criteria.TenantId });
           //Get All Sub Catgories Depend on ParentId ( It may be a GlobalParentId or Tenant)
            if (AuthorizationService.HasPermission(permission => permission != null 
                                                        && permission.FullReportAndDashboardAccess))
            {
                // The last parent id is the node whose children are listed. The search value is
                // passed to the repository instead of being filtered here.
                subCategories = Repository.GetSubCategories(criteria.ParentIds.Last(), currentValue);
            }
            else
            {
                var allowedSavingCategories =
                ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository, AvailableCategoryType.Dashboard, CategoryType.Dashboard,
                    false);
                // Tenant and global allowed categories are merged, so the parent node may come
                // from either tree.
                allowedSavingCategories.AddRange(
                    ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository, AvailableCategoryType.Dashboard, CategoryType.Dashboard,
                        true));
                //if tenant admin isn't super admin
                subCategories =
                    allowedSavingCategories.FirstOrDefault(i => i.Id == criteria.ParentIds.Last())
                    .SubCategories;
                if (!string.IsNullOrWhiteSpace(currentValue))
                {
                    // Same case-sensitive substring filter, applied to the children of the
                    // selected parent.
                    subCategories = subCategories.Where(x => x.Name.Contains(currentValue)).ToList();
                }
            }
            return ReportCommon.PagingListBaseHandler(criteria, subCategories, treePagingInfo);
        }

        /// <summary>
        /// Validate view access to the dashboard 
        /// </summary>       
        /// <param name="dashboard">Dashboard definition object</param>       
        /// <returns></returns>
        public bool ValidateAccess(DashboardDefinition dashboard)
        {
            ValidateTenantModuleAccess();
            var originalDashboard = Repository.Select<DashboardDefinition>(dashboard.Id);
            // Authorization uses the stored dashboard, so the caller cannot change the scope being
            // checked by editing the request.
            AuthorizeNonGlobalDashboard(originalDashboard);
            if (dashboard.Accesses == null || dashboard.Accesses.Count == 0)
            {
                // With no accesses supplied, nothing is validated and the result is false.
                return false;
            }
            var dashboardId = dashboard.Id;
            var previousAccesses = Repository.SelectByField<UserPermission>((ua) => ua.DashboardId, dashboardId);
            //spliting the current user permissions list due to the logic in ValidateAccessRights
            var dashboardIds = dashboard.Accesses.Where((ua) => ua.DashboardId.HasValue).Select((ua) => ua.DashboardId.Value).ToList();        
            var userAccesses = dashboard.Accesses.Where((ua) => ua.PrincipalId.HasValue).ToList();
            // Stored accesses for every dashboard id named in the incoming list are discarded and
            // replaced. For example, 3 stored rows for dashboard D plus 2 incoming rows tagged
            // with D and a user id leave only those 2 rows for validation.
            previousAccesses.RemoveAll((ua) => dashboardIds.Contains(ua.DashboardId.GetValueOrDefault()));
            // Only incoming entries that carry a UserId are added back. Entries with only a
            // DashboardId serve solely to mark which stored rows to replace.
            previousAccesses.AddRange(userAccesses);
            // The merged list is validated against the owner given in the request, under the
            // "Dashboard" label.
            return accessRightLogic.ValidateAccessRights(previousAccesses, dashboard.OwnerId, (int)ReportingType.Dashboard);
        }
        /// <summary>
        /// Update Rendering Time of Dashbboard
        /// </summary>
        /// <param name="dashboard">Dashboard Defintion</param>
        /// <returns>True ( Updated ) otherwise ( False )</returns>
        public bool UpdateDashboardRenderingTime(DashboardDefinition dashboard)
        {
            ValidateTenantModuleAccess();
            // Existence is checked first so that the select below works on a dashboard that is
            // known to exist.
            ValidateExistingDashboard(dashboard.Id);
            var originalDashboard = Repository.Select<DashboardDefinition>(dashboard.Id);
            // The same non-global authorization as for access changes applies before the rendering
            // time is written.
            AuthorizeNonGlobalDashboard(originalDashboard);
            return Repository.UpdateDashboardRenderingTime(dashboard);
        }
    }
}
