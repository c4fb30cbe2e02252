/*
 * Renames, moves, copies and deletes dashboards, lists and validates dashboard subscriptions, and
 * looks up e-mail templates. Every public method first calls ValidateTenantModuleAccess, and most
 * also require a dashboard action permission through AuthorizationService. Methods that change a
 * dashboard call AuthorizeNonGlobalDashboard before touching data, and global dashboards get
 * further checks against their stored version. Changes go through Repository, and
 * RemoveDashboardFromCache drops the cached entry so later reads load the new state. When the name
 * check or save fails, ValidateDashboardNameAndUniqueness runs and the method returns false or
 * null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Logic.Authorization;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using MelsaLor.Logic.Authorization.Validators;
using DashboardPermission = MelsaLor.Framework.Models.Permissions.Dashboards.Dashboards;
using MelsaLor.Logging;
using Group = System.Text.RegularExpressions.Group;

namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        /// <summary>
        /// Returns false when the key is null or no stored dashboard matches it.
        /// </summary>
        public bool RenameDashboard(Guid? dashboardKey, string dashboardName)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.RequirePermission(p => p.Dashboards.Actions.OverwriteExistingDashboard);
            if (dashboardKey == null) return false;
            var dashboard = Repository.Select<DashboardDefinition>(dashboardKey.Value);
            if (dashboard == null) return false;
            // Throws only when the dashboard is global and the caller is neither system admin nor
            // at system level.
            if (!AuthorizationService.IsSystemAdmin(null) && dashboard.IsGlobal &&
                !AuthorizationService.IsSystemLevel())
            {
                throw new TelteraException(Messages.Unauthorized);
            }
            AuthorizeNonGlobalDashboard(dashboard);
            try
            {
                if (dashboard == null) return false;
                // The new name is set on the loaded entity before ValidateDashboardName, so the
                // check sees the new name and the update is not reached if it fails.
                dashboard.Name = dashboardName;
                ValidateDashboardName(dashboard);
                Repository.Update(dashboard);

                // The cache entry is dropped only after the update has gone through, so readers
                // reload the renamed dashboard.
                RemoveDashboardFromCache(dashboard.Id);

                return true;
            }
            catch
            {
                // Any failure in the rename path leads here, and the name and uniqueness check
                // runs before returning false.
                ValidateDashboardNameAndUniqueness(dashboard);
                return false;
            }           
        }

        public PagedResult<List<Subscription>> LoadSubscriptions(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.RequirePermission(p => p.Dashboards.Actions.Schedule || p.Dashboards.Actions.Subscribe);

            // Returns an empty page, without loading the dashboard, when the request has no
            // DashboardId or the tenant lacks the Scheduling module.
            if (!subscriptionPagedRequest.DashboardId.HasValue || !AuthorizationService.HasModule(MelsaLor.Framework.Constants.TelteraLicenseModule.Scheduling))
                return new PagedResult<List<Subscription>>
                {
                    Result = new List<Subscription>()
                };

            var dashboard = Repository.GetDashboard(subscriptionPagedRequest.DashboardId.Value, Framework.Constants.DashboardSection.Subscribe);
            AuthorizeNonGlobalDashboard(dashboard);

            var accessRight = GetDashboardAccessRight(dashboard);
            var isDashboardOwner = accessRight == ReportAccessRight.FullAccess;

            // CreatedById and IsReportingOwner are written into the caller's request object before
            // it goes to the repository. IsReportingOwner is true when the user has FullAccess on
            // the dashboard or HasFullOrOwnedAccess holds for this dashboard and user.
            subscriptionPagedRequest.CreatedById = UserContext.Current?.CurrentUser?.Id;
            subscriptionPagedRequest.IsReportingOwner =
                HasFullOrOwnedAccess(subscriptionPagedRequest.DashboardId.Value,
                    subscriptionPagedRequest.CreatedById)
                || isDashboardOwner;
            
            var result = Repository.LoadSubscriptions(subscriptionPagedRequest);

            return result;
        }

        public Subscription ValidateSubscription(Subscription subscription, List<CommonFilterField> commonFilterFields)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.RequirePermission(p => p.Dashboards.Actions.Schedule || p.Dashboards.Actions.Subscribe);

            // The tenant check uses the subscription's own TenantId, and it runs before validation
            // is handed to subscriptionLogic.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = subscription.TenantId
            });
            return subscriptionLogic.ValidateDashboardSubscription(subscription, commonFilterFields);
        }

        public List<KeyValuePair<string, string>> GetEmailTemplates(TemplateType templateType)
        {
            ValidateTenantModuleAccess();
            // Forwards to the overload fixed to ReportingType.Dashboard. No action permission is
            // checked here, only module access.
            return GetEmailTemplates(ReportingType.Dashboard, templateType);
        }

        public bool MoveDashboard(DashboardDefinition dashboard)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.RequirePermission(p => p.Dashboards.Actions.OverwriteExistingDashboard);

            AuthorizeNonGlobalDashboard(dashboard);

            // For a global dashboard, the stored Designer version is loaded, marked global and
            // validated. Its Accesses then replace those on the incoming dashboard.
            if (dashboard.IsGlobal)
            {
                var dashboardParameter = new DashboardParameter
                {
                    DashboardId = dashboard.Id,
                    Section = DashboardSection.Designer
                };

                var originalDashboard = GetDashboard(dashboardParameter);
                originalDashboard.IsGlobal = dashboard.IsGlobal;
                ValidateGlobalDashboard(originalDashboard);
                dashboard.Accesses = originalDashboard.Accesses;
            }

            try
            {
                // EnsureDashboardCategory and SetCategoryNamesForValidation prepare the
                // dashboard's category data before ValidateDashboardName reads the dashboard.
                EnsureDashboardCategory(dashboard);

                SetCategoryNamesForValidation(dashboard);

                ValidateDashboardName(dashboard);

                // The cache entry is cleared before the repository move, so it is gone even if the
                // move reports failure.
                RemoveDashboardFromCache(dashboard.Id);

                var isSuccess = Repository.MoveDashboardToOtherCategory(dashboard);

                // Empty dashboard categories are deleted after every move attempt that does not
                // throw, whatever isSuccess holds.
                Repository.DeleteEmptyDashboardCategory();

                if (dashboard.IsGlobal)
                {
                    // For a global dashboard, every UserPermission row tied to it is passed to
                    // UpdateSharingCategoriesPermission with the new CategoryId and SubCategoryId.
                    var dashboardPermissions = Repository.SelectByField<UserPermission>(x => x.DashboardId, dashboard.Id).ToList();
                    UpdateSharingCategoriesPermission(dashboardPermissions, dashboard.CategoryId, dashboard.SubCategoryId, CategoryType.Dashboard, dashboard.TenantId, dashboard.IsGlobal);
                }
                return isSuccess;
            }
            catch (ReportExistException)
            {
                ValidateDashboardNameAndUniqueness(dashboard);
                return false;
            }
        }

        public DashboardDefinition CopyDashboard(DashboardDefinition dashboard)
        {
            ValidateTenantModuleAccess();
            AuthorizeNonGlobalDashboard(dashboard);
            AuthorizationService.RequirePermission(p => p.Dashboards.CanCreateNewDashboard.Value);

            // A global source is loaded in the Viewer section and validated as global before any
            // copy work starts.
            if (dashboard.IsGlobal)
            {
                var dashboardParameter = new DashboardParameter
                {
                    DashboardId = dashboard.Id,
                    Section = DashboardSection.Viewer
                };

                var originalDashboard = GetDashboard(dashboardParameter);
                originalDashboard.IsGlobal = dashboard.IsGlobal;
                ValidateGlobalDashboard(originalDashboard);
            }

            try
            {
                EnsureDashboardCategory(dashboard);

                SetCategoryNamesForValidation(dashboard);

                ValidateDashboardName(dashboard);

                var dashboardParameter = new DashboardParameter
                {
                    DashboardId = dashboard.Id,
                    Section = DashboardSection.Designer
                };
                // The source is loaded again in the Designer section and combined with the
                // incoming dashboard by CopyDashboardProperties. Filter field system variables are
                // then overridden with false before SaveDashboard stores it. The saved dashboard
                // is returned, or null when ReportExistException is caught.
                var originalDashboard = GetDashboard(dashboardParameter);
                CopyDashboardProperties(originalDashboard, dashboard);
                OverrideFilterFieldSystemVariables(originalDashboard, false);

                var savedDashboard = SaveDashboard(originalDashboard, true);
                RemoveDashboardFromCache(dashboard.Id);
                return savedDashboard;
            }
            catch (ReportExistException)
            {
                ValidateDashboardNameAndUniqueness(dashboard);
                return null;
            }
        }

        public bool DeleteDashboard(Guid dashboardId, bool hardDelete = false,
            bool deleteSubscription = true, bool deleteAccessRight = true)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.RequirePermission(p => p.Dashboards.Actions.Del);
            // Guid.Empty returns false before any lookup.
            if (dashboardId == Guid.Empty) return false;

            // A missing dashboard is replaced by a new DashboardDefinition, so the checks below
            // run on a non-null object.
            var dashboard = Repository.Select<DashboardDefinition>(dashboardId) ?? new DashboardDefinition();
            AuthorizeNonGlobalDashboard(dashboard);

            // Because && binds tighter than ||, this is two alternatives. A global dashboard needs
            // system admin at system level, and a non-global one needs full or owned access or the
            // Del permission.
            if (dashboard.IsGlobal && AuthorizationService.IsSystemAdmin(null) &&
                AuthorizationService.IsSystemLevel()
                || !dashboard.IsGlobal && (HasFullOrOwnedAccess(dashboardId, null) ||
                                           AuthorizationService.HasPermission(p => p.Dashboards.Actions.Del)))
            {
                RemoveDashboardFromCache(dashboardId);

                // The hardDelete, deleteSubscription and deleteAccessRight flags pass through
                // unchanged, and empty categories are removed afterwards.
                var isSuccess = Repository.DeleteDashboard(dashboardId, hardDelete, deleteSubscription, deleteAccessRight);
                Repository.DeleteEmptyDashboardCategory();
                return isSuccess;
            }

            // Reached when neither branch of the access condition holds.
            throw new TelteraException(Messages.Unauthorized);
        }
        
    }
}
