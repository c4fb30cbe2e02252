/*
 * Validates, authorizes, saves and loads dashboard definitions for the current tenant, using the
 * base class's Repository and AuthorizationService. SaveDashboard runs a fixed sequence on the
 * definition it is given: permission and access checks, subscription and category preparation,
 * then insert or update, and then entity updates; it returns the same instance it was passed. Both
 * GetDashboard overloads check module access and dashboard access before returning data. The
 * composer overload also refreshes access and common filters, sorts the parts and fills in filter
 * values for parts that use global reports. Most public entry points call
 * ValidateTenantModuleAccess first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.Dashboard
{
    /// <summary>
    /// The dashboard logic.
    /// </summary>
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        /// <summary>
        /// The report designer logic.
        /// </summary>
        private readonly IReportDesignerLogic reportDesignerLogic;

        /// <summary>
        /// The subscription logic.
        /// </summary>
        private readonly ISubscriptionLogic subscriptionLogic;

        /// <summary>
        /// The fusion logic.
        /// </summary>
        private readonly IFusionLogic fusionLogic;

        /// <summary>
        /// Access the right logic
        /// </summary>
        private readonly IAccessRightLogic accessRightLogic;

        /// <summary>
        /// Access advance settings
        /// </summary>
        private readonly IAdvancedSettingLogic advancedSettingLogic;

        /// <summary>
        /// Whether report admins see global dashboard categories read-only (appSetting
        /// "ReadOnlyCategoriesForReportAdmins"); false when unset.
        /// </summary>
        private static bool ReadOnlyCategoriesForReportAdmins
        {
            get
            {
                bool value;
                // bool.TryParse returns false for a missing (null) or non-boolean setting, so only
                // a value such as "true" or "True" turns the flag on.
                return bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["ReadOnlyCategoriesForReportAdmins"], out value) && value;
            }
        }

        /// <summary>
        /// Creates an instance of DashboardLogic
        /// </summary>
        /// <param name="extensibility">Extensibility</param>
        /// <param name="reportDesignerLogic">Report designer logic</param>
        /// <param name="subscriptionLogic">Subscription logic</param>
        /// <param name="fusionLogic">Fusion logic</param>
        /// <param name="accessRightLogic">Access right logic</param>
        /// <param name="advancedSettingLogic">Advanced setting logic</param>
        public DashboardLogic(IExtensibilityFactory extensibility, IReportDesignerLogic reportDesignerLogic, 
            ISubscriptionLogic subscriptionLogic, IFusionLogic fusionLogic, IAccessRightLogic accessRightLogic, IAdvancedSettingLogic advancedSettingLogic)
            : base(extensibility)
        {
            this.reportDesignerLogic = reportDesignerLogic;
            this.subscriptionLogic = subscriptionLogic;
            this.fusionLogic = fusionLogic;
            this.accessRightLogic = accessRightLogic;
            this.advancedSettingLogic = advancedSettingLogic;
        }

        /// <summary>
        /// The save dashboard.
        /// </summary>
        /// <param name="dashboardDefinition">
        /// The dashboard definition.
        /// </param>
        /// <param name="isSaveAs">
        /// The is save as.
        /// </param>
        /// <param name="newID">
        /// New ID
        /// </param>
        /// <returns>
        /// The <see cref="DashboardDefinition"/>.
        /// </returns>
        public DashboardDefinition SaveDashboard(
            DashboardDefinition dashboardDefinition, bool isSaveAs, Guid? newID = null)
        {
            // This common permission check lets through a user who can either create or overwrite;
            // each branch below then narrows the check to the permission that branch needs.
            ValidateTenantModuleAccess();
            // require common permission first
            AuthorizationService.RequirePermission(x => x.Dashboards.CanCreateNewDashboard.Value || x.Dashboards.Actions.OverwriteExistingDashboard);
            // track whether the definition is new (not existing in db)
            var isNew = dashboardDefinition.Id == Guid.Empty;

            // These run before the insert/update branch, so subscriptions and the category are
            // settled on the definition before anything is written.
            LoadDashboardOwnerNames(dashboardDefinition);
            AuthorizeNonGlobalDashboard(dashboardDefinition);
            RemoveUnauthorizedSubscriptions(dashboardDefinition);
            EnsureDashboardCategory(dashboardDefinition);

            // validate and save the definition
            if (dashboardDefinition.IsGlobal)
            {
                // A global dashboard must pass the system-admin and global-report checks before
                // any write happens.
                ValidateGlobalDashboard(dashboardDefinition);
            }
            // The flag is false here, before persisting, and true after the write further down, so
            // the saved data and the returned instance get different handling of filter-field
            // system variables.
            OverrideFilterFieldSystemVariables(dashboardDefinition, false);

            // Stays null on every path; the save-as branch assigns it to OwnerId.
            Guid? id = null;
            // An empty Id means the dashboard has never been stored, so this branch takes priority
            // over isSaveAs.
            if (dashboardDefinition.Id == Guid.Empty)
            {
                // plain new, never save before (not save as)
                if (!AuthorizationService.HasPermission(x => x.Dashboards.CanCreateNewDashboard.Value)
                    || AuthorizationService.IsSystemAdmin() == false && dashboardDefinition.IsGlobal)
                {
                    throw new TelteraException(Messages.Unauthorized);
                }
                SetNullIds(dashboardDefinition);
                // A caller-supplied newID is used as the new key when one is given; otherwise a
                // fresh Guid is generated.
                dashboardDefinition.Id = newID ?? Guid.NewGuid();
                InsertDashboard(dashboardDefinition);
            }
            else if (isSaveAs)
            {
                // save as
                if (!AuthorizationService.HasPermission(x => x.Dashboards.CanCreateNewDashboard.Value)
                    || AuthorizationService.IsSystemAdmin() == false && dashboardDefinition.IsGlobal)
                {
                    throw new TelteraException(Messages.Unauthorized);
                }
                SetNullIds(dashboardDefinition);
                // Write access is checked against the source dashboard before ResetId and the new
                // Id replace its identity.
                EnsureWriteAccess(dashboardDefinition, isSaveAs);
                dashboardDefinition.ResetId();
                dashboardDefinition.Id = Guid.NewGuid();
                dashboardDefinition.OwnerId = id;
                // The copy starts with no subscriptions and with the owner's default access
                // rights, instead of the source's subscriptions and access rights.
                dashboardDefinition.Subscriptions = new List<Subscription>();
                // apply default access rights of the owner
                dashboardDefinition.Accesses = LoadAccessDefaults(AccessRightType.Dashboard, dashboardDefinition.IsGlobal);
                // save
                InsertDashboard(dashboardDefinition);
            }
            else
            {
                // For an overwrite, write access is checked first, before the overwrite and
                // global-admin permission check below.
                EnsureWriteAccess(dashboardDefinition, false);
                // security check
                if (!AuthorizationService.HasPermission(x => x.Dashboards.Actions.OverwriteExistingDashboard)
                    || AuthorizationService.IsSystemAdmin() == false && dashboardDefinition.IsGlobal)
                {
                    throw new TelteraException(Messages.Unauthorized);
                }
                // isNew was captured before any step that could assign an Id. On this branch the
                // Id was non-empty, so the flag is false here unless an earlier helper changed the
                // Id.
                UpdateDashboardDefinition(dashboardDefinition, isNew);
            }
            // Runs after every branch, so dependent entities are written with the final Id set
            // above.
            UpdateDashboardEntities(dashboardDefinition, false);
            OverrideFilterFieldSystemVariables(dashboardDefinition, true);
            return dashboardDefinition;
        }

        /// <summary>
        /// Returns true only when the repository reports a change for at least one filter field
        /// used by the dashboard's parts.
        /// </summary>
        public bool DetectDashboardChange(DashboardDefinition dashboardDefinition)
        {
            ValidateTenantModuleAccess();
            if (dashboardDefinition.DashboardParts != null)
            {
                // Filter ids are flattened across all parts and de-duplicated. For example, parts
                // with filters {A, B} and {B} yield [A, B].
                var filterFieldIds = dashboardDefinition.DashboardParts.SelectMany(p => p.Filters).Select(f => f.Id).Distinct().ToList();
                // With no parts, or parts that have no filters, the method returns false without
                // calling the repository.
                if (filterFieldIds.Count != 0)
                {
                    return Repository.DetectDashboardFielterFieldChange(filterFieldIds); ;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The validate dashboard.
        /// </summary>
        /// <param name="dashboardDefinition">
        /// The dashboard definition.
        /// </param>
        public void ValidateDashboard(DashboardDefinition dashboardDefinition)
        {
            ValidateTenantModuleAccess();
            // Access is checked only when the Id already exists in storage; a new or save-as
            // definition skips this check.
            ValidateExistingDashboard(dashboardDefinition.Id);
            AuthorizeNonGlobalDashboard(dashboardDefinition);
            ValidateDashboardFilters(dashboardDefinition);

            if (dashboardDefinition.Subscriptions != null)
            {
                // Only subscriptions already tied to a dashboard are validated, each against the
                // dashboard's common filter fields.
                var dashboardSubscriptions =
                    dashboardDefinition.Subscriptions.Where(s => s.DashboardId != null).ToList();

                foreach (var subscription in dashboardSubscriptions)
                {
                    subscriptionLogic.ValidateDashboardSubscription(subscription, dashboardDefinition.CommonFilterFields);
                }
            }
            // Access settings are validated last, after the filter and subscription checks.
            ValidateAccess(dashboardDefinition);
        }

        /// <summary>
        /// Fills the category and subcategory names from their ids where the caller gave none,
        /// so the name check compares against the target category.
        /// </summary>
        private void SetCategoryNamesForValidation(DashboardDefinition dashboard)
        {
            if (string.IsNullOrEmpty(dashboard.CategoryName) && dashboard.CategoryId.HasValue)
            {
                // If no category matches the id, the name stays null.
                dashboard.CategoryName = Repository.SelectByField<MelsaLor.Framework.Models.Category>(c => c.Id, dashboard.CategoryId).FirstOrDefault()?.Name;
            }

            if (string.IsNullOrEmpty(dashboard.SubCategoryName) && dashboard.SubCategoryId.HasValue)
            {
                dashboard.SubCategoryName = Repository.SelectByField<MelsaLor.Framework.Models.Category>(c => c.Id, dashboard.SubCategoryId).FirstOrDefault()?.Name;
            }
        }

        private void ValidateExistingDashboard(Guid id)
        {
            // A null result means the dashboard is not stored yet, which is not an error here.
            var dashboardDefine = this.Repository.Select<DashboardDefinition>(id);
            if (dashboardDefine != null)
            {
                this.ThrowIfNoAccess(dashboardDefine);
            }
        }

        public void ValidateDashboardBeforeSaving(DashboardDefinition dashboardDefinition)
        {
            // dashboardDefinition's ids don't exist when saving "save as" or before saving a new dashboardDefinition
            ValidateDashboardName(dashboardDefinition);
            ValidateDashboard(dashboardDefinition);
        }

        /// <summary>
        /// Checks that a global dashboard does not contain a local report.
        /// </summary>
        /// <param name="dashboardDefinition">The dashboard definition.</param>
        public void ValidateGlobalDashboard(DashboardDefinition dashboardDefinition)
        {
            // System-admin permission is required even for a non-global definition, before the
            // IsGlobal check returns early.
            AuthorizationService.RequireSystemAdminPermission();

            // Only check definition of global dashboard.
            if (!dashboardDefinition.IsGlobal)
            {
                return;
            }

            AuthorizeNonGlobalDashboard(dashboardDefinition);

            var reportIds = dashboardDefinition.DashboardParts
                .Select(x => x.ReportId)
                .Distinct()
                .ToList();

            // Parts without a report (null ReportId) are dropped, and the remaining distinct ids
            // are fetched in one call.
            var reports = Repository.GetReportById(reportIds.Where(id => id.HasValue).Select(id => id.Value).ToList());

            // A single local report fails the whole dashboard. For example, parts using one global
            // and one local report cause the exception.
            if (reports.Any(rd => rd.IsGlobal == false))
            {
                throw new TelteraException(Messages.GlobalDashboardCannotContainLocalReport);
            }
        }

        public void ValidateDashboardName(DashboardDefinition dashboardDefinition)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.RequirePermission(x => x.Dashboards.Actions.OverwriteExistingDashboard || x.Dashboards.CanCreateNewDashboard.Value);
            AuthorizeNonGlobalDashboard(dashboardDefinition);
            // Any exception raised inside this try, including the ReportExistException instances
            // thrown below, is handled by calling ValidateDashboardNameAndUniqueness instead of
            // propagating directly.
            try
            {
                if (string.IsNullOrWhiteSpace(dashboardDefinition.Name))
                {
                    throw new ReportExistException(Messages.InvalidDashboarName);
                }

                // When a category or subcategory is given by name only, without an id, the
                // existence lookup is skipped. For example, CategoryId null with CategoryName
                // "Sales" returns here.
                if (!dashboardDefinition.CategoryId.HasValue && !string.IsNullOrEmpty(dashboardDefinition.CategoryName)
                    || !dashboardDefinition.SubCategoryId.HasValue && !string.IsNullOrEmpty(dashboardDefinition.SubCategoryName))
                {
                    return;
                }

                if (Repository.DashboardExists(dashboardDefinition))
                {
                    throw new ReportExistException(BuildExistsMessage(dashboardDefinition));
                }
            }
            catch
            {
                ValidateDashboardNameAndUniqueness(dashboardDefinition);
            }
        }

        /// <summary>
        /// The get dashboard.
        /// </summary>
        /// <param name="parameter">
        /// The parameter
        /// </param>
        /// <returns>
        /// The <see cref="DashboardDefinition"/>.
        /// </returns>
        public DashboardDefinition GetDashboard(DashboardParameter parameter)
        {
            // Without a dashboard id, an empty definition is returned, and no tenant module or
            // access check runs.
            if (!parameter.DashboardId.HasValue)
            {
                return new DashboardDefinition();
            }

            ValidateTenantModuleAccess();

            var dashboadDefinition = Repository.GetDashboard(parameter.DashboardId.Value, parameter.Section);

            // The non-global authorization runs before the access check, on the definition just
            // loaded for the requested section.
            AuthorizeNonGlobalDashboard(dashboadDefinition);
            ThrowIfNoAccess(dashboadDefinition);

            OverrideFilterFieldSystemVariables(dashboadDefinition, true);
            
            return dashboadDefinition;
        }

        /// <summary>
        /// The get dashboard for composer.
        /// </summary>
        /// <param name="dashboardId">
        /// The parameter
        /// </param>
        /// <returns>
        /// The dashboard with limited data for composer <see cref="DashboardDefinition"/>.
        /// </returns>
        public DashboardDefinition GetDashboard(Guid dashboardId)
        {
            ValidateTenantModuleAccess();

            var dashboardDefinition = Repository.GetDashboard(dashboardId, DashboardSection.Composer);

            AuthorizeNonGlobalDashboard(dashboardDefinition);
            ThrowIfNoAccess(dashboardDefinition);
            // Access and common filter fields are refreshed before the parts are sorted and global
            // report values are applied.
            RefreshDashboardAccess(dashboardDefinition);
            RefreshCommonFilterFields(dashboardDefinition);

            // Parts are ordered by ZIndex and then by OrderIndex. For example, (Z1, O0), (Z0, O2),
            // (Z0, O1) become (Z0, O1), (Z0, O2), (Z1, O0).
            dashboardDefinition.DashboardParts = dashboardDefinition.DashboardParts.OrderBy(x => x.ZIndex)
                                                                                   .ThenBy(x => x.OrderIndex)
                                                                                   .ToList();
            PopulateGlobalReports(dashboardDefinition);
            // This call uses false, after PopulateGlobalReports has already called the same method
            // with true on the same definition.
            OverrideFilterFieldSystemVariables(dashboardDefinition, false);
            return dashboardDefinition;
        }

        private void PopulateGlobalReports(DashboardDefinition dashboardDefinition)
        {
            // With no current tenant, the parts are left unchanged.
            var tenantId = UserContext.Current.CurrentTenant?.TenantID;
            if (string.IsNullOrEmpty(tenantId))
            {
                return;
            }

            // Parts with no report or an empty Guid report id are excluded before asking which
            // reports are global.
            var reportIds = dashboardDefinition.DashboardParts
                .Where(p => p.ReportId.HasValue && p.ReportId != Guid.Empty)
                .Select(p => p.ReportId.Value)
                .ToList();
            // Only the ids the repository reports as global are loaded as report definitions, one
            // per id.
            var globalReportIds = Repository.GetGlobalReportIdsByIds(reportIds);
            var reportDefinitions = globalReportIds
                .Select(GetReportDefinitionForDashboard)
                .ToList();

            var querySourceIds = reportDefinitions
                .SelectMany(r => r.ReportDataSource.Where(d => d.QuerySourceId.HasValue).Select(d => d.QuerySourceId.Value));
            var user = UserContext.Current.CurrentUser;
            // Query sources are collected from every data source of the loaded reports that has an
            // id, and are resolved for the current user's tenant; a null user passes a null tenant
            // id.
            var reportQuerySources = GetQuerySourcesForTenant(user?.TenantId, querySourceIds);

            // Only parts whose report is among the global ids receive filter values.
            var dashboardParts = dashboardDefinition
                .DashboardParts
                .Where(p => p.ReportId.HasValue && globalReportIds.Contains(p.ReportId.Value))
                .ToList();

            foreach (var dashboardPart in dashboardParts)
            {
                ApplyPartFilterValues(dashboardPart, reportDefinitions, reportQuerySources, tenantId);
            }

            // Common filter fields are processed only when the dashboard has at least one.
            if (dashboardDefinition.CommonFilterFields != null && dashboardDefinition.CommonFilterFields.Any())
            {
                ApplyCommonFilterValues(dashboardDefinition.CommonFilterFields, reportDefinitions, reportQuerySources, tenantId);
            }

            // The true flag is applied after the filter values have been filled in.
            OverrideFilterFieldSystemVariables(dashboardDefinition, true);
        }
    }
}
