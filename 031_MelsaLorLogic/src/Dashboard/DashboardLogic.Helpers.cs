/*
 * Private helpers for the dashboard logic class that work on category trees, subscriptions, access
 * flags and report definitions. Category results from the repository are flattened into dashboard
 * lists, and tenant authorization runs before any category query. The current user from
 * UserContext.Current is read in several places: it owns new subscriptions, decides which
 * subscriptions survive pruning, and becomes creator and modifier of copies. Access rights are
 * turned into numeric priorities and then into edit, delete, move and copy flags. Report
 * definitions are memoized in a dictionary the caller owns and are checked for connection and
 * field visibility through Repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Core;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logging;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Authorization.FilteringHandler.DataPermission;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Utility;
using MelsaLor.Resource;
using DBStructures = MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Setting.ReportVersion;

namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        private List<DashboardDefinition> BuildDashboardDefinitions(List<Category> categories)
        {
            if (categories == null || categories.Count == 0)
            {
                return new List<DashboardDefinition>();
            }
            var dashboardDefinition = new List<DashboardDefinition>();

            // Walks three levels (category, subcategory, part) and gathers each part's dashboards
            // into one flat list.
            categories.ForEach(category => category.SubCategories.ForEach(subCategory =>
            {
                subCategory.SubCategories.ForEach(part =>
                {
                    if (part.Dashboards != null && part.Dashboards.Count > 0)
                    {
                        // OfType keeps only entries that are DashboardDefinition instances and
                        // drops null entries.
                        dashboardDefinition.AddRange(part.Dashboards.OfType<DashboardDefinition>());
                    }
                });
            }));

            return dashboardDefinition;
        }

        private void AssignSubscriptionOwners(DashboardDefinition definition)
        {
            var userContext = UserContext.Current;
            // With no user context, the system user (SysAdmin, as RunInAdminContext names it) is used as the owner.
            var user = userContext == null ? new MelsaLor.Framework.Models.DBStructure.User { UserName = MelsaLor.Framework.Constants.SystemUsers.AdminName } : userContext.CurrentUser;
            if (definition.Subscriptions != null && definition.Subscriptions.Count > 0)
            {
                foreach (var item in definition.Subscriptions)
                {
                    // Only new subscriptions, either with an empty Id or in Added state, get their
                    // creator stamped; existing ones keep their recorded creator.
                    if (item.Id == Guid.Empty || item.State == EntityState.Added)
                    {
                        item.CreatedById = user?.Id;
                        item.CreatedBy = user?.FullName ?? StringHelper.Empty;
                        if (item.IsSubscription)
                        {
                            // For a subscription item the recipient list is replaced by the
                            // current user's address, not appended to.
                            item.Recipients = user?.EmailAddress ?? StringHelper.Empty;
                        }
                    }

                    // Normalizes the list to end with a semicolon, so "list" becomes "list;" while
                    // "list;" is left unchanged; an empty list stays empty.
                    if (!string.IsNullOrEmpty(item.Recipients) && !item.Recipients.EndsWith(StringHelper.Semicolon))
                    {
                        item.Recipients = item.Recipients + StringHelper.Semicolon;
                    }

                    // Every subscription passed through here is marked scheduled, whether it is
                    // new or not.
                    item.IsScheduled = true;
                }
            }
        }

        private void RemoveUnauthorizedSubscriptions(DashboardDefinition dashboard)
        {
            var hasFullAccess = GetDashboardAccessRight(dashboard) == DashboardAccessRight.FullAccess;
            var userContext = UserContext.Current;
            Guid? userId = userContext?.CurrentUser?.Id;
            // Either full or owned access, or the FullAccess right, keeps every subscription.
            var isSave = HasFullOrOwnedAccess(dashboard.Id, userId) || hasFullAccess;
            if (!isSave)
            {
                // Otherwise only the caller's own subscriptions stay; with no user context userId
                // is null, so only subscriptions whose CreatedById is null survive.
                dashboard.Subscriptions.RemoveAll(x => x.CreatedById != userId);
            }
        }

        private void LoadDashboardOwnerNames(DashboardDefinition dashboard)
        {
            dashboard.Owner = Repository.GetFullNameByUserId(dashboard.OwnerId);
            dashboard.CreatedBy = Repository.GetFullNameByUserId(dashboard.CreatedById);
            dashboard.ModifiedBy = Repository.GetFullNameByUserId(dashboard.ModifiedById);
        }

        private void RefreshDashboardAccess(DBStructures.Dashboard dashboard)
        {
            var dashboardId = dashboard.Id;
            // Passes a null user id, leaving HasFullOrOwnedAccess to decide which user is checked.
            var hasFullAccess = HasFullOrOwnedAccess(dashboardId, null);

            // Builds a minimal definition carrying only the fields the access-right lookup reads,
            // so the stored entity can be rated without loading the full dashboard.
            var dashboardAccess = GetDashboardAccessRight(new DashboardDefinition
            {
                Id = dashboard.Id,
                CreatedById = dashboard.CreatedById,
                OwnerId = dashboard.OwnerId,
                CategoryId = dashboard.CategoryId,
                SubCategoryId = dashboard.SubCategoryId,
                IsGlobal = dashboard.IsGlobal
            });

            RefreshDashboardAccess(dashboard, hasFullAccess, dashboardAccess);
        }

        /// <summary>
        /// Sets the list flags from the access right with the same thresholds the saves use:
        /// FullAccess to edit, move or delete, SaveAs to copy. Full or owned access passes both.
        /// </summary>
        private void RefreshDashboardAccess(DBStructures.Dashboard dashboard, bool hasFullAccess, Guid accessRight)
        {
            int priority;
            // When the right is missing from the priority table, TryGetValue leaves priority at 0.
            DashboardAccessRight.Priority.TryGetValue(accessRight, out priority);
            // The indexer throws KeyNotFoundException if FullAccess has no entry in the table.
            var fullPriority = DashboardAccessRight.Priority[DashboardAccessRight.FullAccess];
            dashboard.AccessPriority = hasFullAccess ? fullPriority : priority;
            dashboard.Editable = dashboard.AccessPriority >= fullPriority;
            dashboard.Deletable = dashboard.Editable;
            dashboard.Movable = dashboard.Editable;
            dashboard.Copyable = dashboard.AccessPriority >= DashboardAccessRight.Priority[DashboardAccessRight.SaveAs];
        }

        private List<Category> GetDashboardCategories(Guid? tenantId, bool checkAccess = true, ReportDashboardSearchCriteria searchCriteria = null)
        {
            if (searchCriteria == null)
            {
                // The default criteria search dashboards in the given tenant by Name with an empty
                // value.
                searchCriteria = new ReportDashboardSearchCriteria
                {
                    Criterias = new List<SearchCriteria>
                    {
                        new SearchCriteria
                        {
                            Key = "Name",
                            Value = StringHelper.Empty
                        }
                    },
                    TenantId = tenantId,
                    Type = CategoryType.Dashboard
                };
            }
            var dashboards = GetDashboardsByCategory(searchCriteria, checkAccess);
            // The reshaping below runs on the clone rather than on the list
            // GetDashboardsByCategory returned.
            dashboards = ObjectCloner.Clone(dashboards);
            // Each subcategory's Dashboards becomes the first dashboard of each of its child
            // entries, so a child with no dashboards contributes a null.
            dashboards.ForEach(sidebar => sidebar.SubCategories.ForEach(category => category.Dashboards = category.SubCategories.Select(report => report.Dashboards.FirstOrDefault()).ToList()));
            return new List<Category>(dashboards);
        }
        private bool IsCategorySearchMatch(ReportDashboardSearchCriteria searchCriteria)
        {
            // With no criteria the search matches unless it targets uncategorized items; otherwise
            // it fails only when the first criterion is Name with a null value. First() throws on
            // an empty criteria list.
            return searchCriteria.Criterias == null 
                ? !searchCriteria.IsUncategorized
                : (searchCriteria.Criterias.First().Key != "Name" || searchCriteria.Criterias.First().Value != null);
        }

        private List<Category> GetCategoriesInternal(ReportDashboardSearchCriteria searchCriteria)
        {
            // Security checker for tenant
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = searchCriteria.TenantId
            });

            // Narrows the criteria to the dashboard categories visible to the caller before the
            // repository query uses them.
            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(searchCriteria, AvailableCategoryType.Dashboard);
            var categories = Repository.GetDashboardsByCategory(searchCriteria);
            categories = FilterCategoriesByAccess(categories);

            // Default search criteria for uncategorized
            searchCriteria.VisibleCategoryIds = new List<Guid>();
            searchCriteria.VisibleSubCategoryIds = new List<Guid>();
            searchCriteria.VisibleGlobalUncategorized = true;
            searchCriteria.VisibleLocalUncategorized = true;

            return categories;
        }

        private void RemoveDashboardFromCache(Guid dashboardId)
        {
            var repository = Repository;
            // The dashboard is read only to learn its tenant; when no row matches, the cache is
            // left untouched.
            var dashboard = repository.SelectByField<DBStructures.Dashboard>(dashboardEntity => dashboardEntity.Id, dashboardId).FirstOrDefault();
            if (dashboard != null)
            {
                // Drops the current user's cached dashboard list for that tenant; the user id is
                // null without a user context.
                AppCache.Instance.RemoveUserDashboardList(dashboard.TenantId, UserContext.Current?.CurrentUser?.Id);
            }
        }

        private void ValidateTenantModuleAccess()
        {
            if (!AuthorizationService.HasModule(MelsaLor.Framework.Constants.TelteraLicenseModule.Dashboard))
            {
                throw new TelteraException(Messages.TenantAccessToInvalidModule);
            }
        }

        private int GetDefaultExpandLevel(ReportPartDefinition partDefinition)
        {
            var defaultTreeExpandLevel = 0;
            var rptContent = partDefinition.ReportPartContent;
            // With no report part content the expand level falls back to 0.
            return rptContent == null ? defaultTreeExpandLevel : rptContent.DefaultExpandLevel();
        }

        private PagingInfo GetReportPartPagingInfo(ReportPartDefinition partDefinition)
        {
            var reportPartContent = partDefinition.ReportPartContent;
            // Returns null when the part has no content, so callers must handle a missing paging
            // info.
            return reportPartContent == null ? null : reportPartContent.GetPagingInfo();
        }

        private void CopyDashboardProperties(DashboardDefinition dashboard, DashboardDefinition currentDashboard)
        {
            var userContext = UserContext.Current;
            var user = userContext == null ? null : userContext.CurrentUser;
            var userId = user == null ? (Guid?)null : user.Id;

            // Copies the name, category placement, scope and tenant from currentDashboard, then
            // resets the usage counters and the version so the copy starts fresh.
            dashboard.Name = currentDashboard.Name;
            dashboard.CategoryId = currentDashboard.CategoryId;
            dashboard.CategoryName = currentDashboard.CategoryName;
            dashboard.SubCategoryId = currentDashboard.SubCategoryId;
            dashboard.SubCategoryName = currentDashboard.SubCategoryName;
            dashboard.IsGlobal = currentDashboard.IsGlobal;
            dashboard.TenantId = currentDashboard.TenantId;
            dashboard.NumberOfView = 0;
            dashboard.RenderingTime = 0;
            dashboard.Version = 1;
            dashboard.LastViewed = null;
            dashboard.ModifiedById = userId;
            dashboard.CreatedById = userId;
            // Access entries are rebuilt from the Create defaults for the copy's global flag, and
            // subscriptions are emptied rather than carried over.
            dashboard.Accesses = LoadAccessDefaults(AccessRightType.Create, dashboard.IsGlobal);
            dashboard.Subscriptions = new List<Subscription>();
            // Runs last, after every field above has been set.
            ResetDataInfoOfEntity(dashboard);
        }

        private ReportDefinition GetOrLoadReportDefinition(Dictionary<Guid, ReportDefinition> reportDefinitions, Guid reportId)
        {
            var reportDefinition = default (ReportDefinition);

            // Loads each report at most once per dictionary, so repeated parts of the same report
            // reuse one definition.
            if (!reportDefinitions.ContainsKey(reportId))
            {
                // The first load fetches the report with ReportProperty.FilePath.
                reportDefinition = reportDesignerLogic.GetReportDefinition(reportId, ReportProperty.FilePath);
                reportDefinitions.Add(reportId, reportDefinition);
            }

            reportDefinition = reportDefinitions[reportId];

            // Sets the filter on the cached instance itself, so later lookups of the same report
            // already have a non-null ReportFilter.
            reportDefinition.ReportFilter = reportDefinition.ReportFilter ?? new ReportFilterSetting();

            return reportDefinition;
        }

        private bool HasVisibleReportFilters(List<DashboardPartFilterField> filterFields, CommonFilterField categoryFields, ReportDefinition reportDefinition)
        {
            // Gives a report with no parameters an empty list, so the connection check below gets
            // an empty id list.
            reportDefinition.ReportParams = reportDefinition.ReportParams ?? new List<ReportConnectionParam>
            {
            };

            var connectionParameterIds = reportDefinition.ReportParams.Select(x => x.Id).ToList();
            // The connection check runs first, and a hidden connection returns false without
            // checking any fields.
            if (!Repository.CheckConnectionsVisible(connectionParameterIds))
            {
                return false;
            }

            // Adhoc filter fields are left out of the visibility check.
            var filterParams = filterFields.Where(x => !x.IsAdhoc).Select(x => x.FilterField).ToList();
            // The default category settings have no FilterFields, so they add no ids.
            categoryFields = categoryFields ?? new CommonFilterField
            {
                SortType = "Asc"
            };

            var categoryFieldIds = new List<Guid>();

            if (categoryFields.FilterFields != null)
            {
                // Each stored category field is unboxed to a Guid.
                categoryFieldIds = categoryFields.FilterFields.Select(x => ((Guid)x)).ToList();
            }

            // Only filter fields that are QuerySourceField instances contribute ids; the category
            // ids are added to the same list, so one repository call checks both.
            var filterFieldIds = filterParams.Where(x => x is QuerySourceField).Where(x => x is QuerySourceField).Select(x => x.Id).ToList();
            filterFieldIds.AddRange(categoryFieldIds);
            if (!Repository.CheckQuerySourceFieldsVisible(filterFieldIds))
            {
                return false;
            }

            return true;
        }

        private void AuthorizeNonGlobalDashboard(DashboardDefinition dashboardDefinition)
        {
            if (dashboardDefinition == null)
            {
                return;
            }

            // Global dashboards skip the tenant check, and a null definition skips it too.
            if (dashboardDefinition.IsGlobal)
            {
                return;
            }

            // check permission for tenant
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = dashboardDefinition.TenantId
            });
        }

        private void OverrideFilterFieldSystemVariables(DashboardDefinition dashboardDefinition, bool overrideSelectedOption)
        {
            // DashboardFilterOverrider does the work; overrideSelectedOption is forwarded
            // unchanged.
            var overrider = new DashboardFilterOverrider(dashboardDefinition, Repository);

            overrider.OverrideSystemVariableForFilterField(overrideSelectedOption);
        }

        private ReportDefinition GetReportDefinitionForDashboard(Guid reportId)
        {
            // Loads every report property and passes GetReportConnectionParams as the callback for
            // connection parameters.
            return Repository.GetReport(reportId, ReportProperty.All, GetReportConnectionParams);
        }

        private List<ReportConnectionParam> GetReportConnectionParams(Guid connectionId)
        {
            var mapper = new DataModelMapper();
            // Creates a new mapper on each call and reads the tenant's parameters for the
            // connection using the class's extensibility field.
            return mapper.GetTenantReportParam(connectionId, extensibility);
        }

        private ReportSetting GetReportSetting()
        {
            return Repository.GetReportSetting();
        }

	    private ReportSetting GetReportSettingSnapshot()
	    {
		    // Reads the same repository call as GetReportSetting.
		    return this.Repository.GetReportSetting();
	    }

        private ReportDefinition GetReportDefinitionWithParams(Guid reportId)
        {
            // Loads only the file-path property, with connection parameters supplied through
            // GetReportConnectionParamsForPart.
            return Repository.GetReport(reportId, ReportProperty.FilePath, GetReportConnectionParamsForPart);
        }

        private List<ReportConnectionParam> GetReportConnectionParamsForPart(Guid connectionId)
        {
            var mapper = new DataModelMapper();
            return mapper.GetTenantReportParam(connectionId, extensibility);
        }
    }
}
