/*
 * Lists report and dashboard categories and subcategories for the current user, and merges a saved
 * report's custom fields into category data sources. Users with FullReportAndDashboardAccess read
 * straight from Repository. Everyone else gets lists from ReportDashboardCategoryFilter, trimmed
 * of subcategories or of the two fake category ids as each method decides. The "2" variants take a
 * ReportDashboardSearchCriteria, filter by its "Value" keyword and hand the result to
 * ReportCommon.PagingListBaseHandler. Report and template searches first run tenant authorization,
 * and may go through a per-user cache.
 */
using App.Reporting;
using MelsaLor.Core;
using MelsaLor.Framework;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Contracts;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Logic.Authorization.Filters;
namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>
    /// The logic of the Report Designer
    /// </summary>
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Returns the same sources list it was given, after giving every data source a non-null
        /// Fields list and, when editing, swapping in the report's custom fields.
        /// </summary>
        private List<ReportDataSourceCategory> AttachQuerySourceFields(List<ReportDataSourceCategory> sources, ReportKey key, OtherSetting setting)
        {
            var includeDataSourceKeys = new List<Guid>();
            var isEditing = false;

            var queryFields = new List<QuerySourceField>();
            // A null key, or a key without a value, leaves queryFields empty, so only the null
            // Fields fix is applied below.
            if (key != null)
                if (key.Key.HasValue)
                {
                    isEditing = true;
                    // A draft of the report takes precedence; the stored report is read only when
                    // no draft exists.
                    var report = GetReportAsDraft(key.Key.Value);
                    if (report == null)
                    {
                        report = Repository.GetReport(key.Key.Value, GetTenantReportParams);
                        // A missing report, or one whose Id differs from the requested key, is
                        // reported through ThrowModelError with ReportIdInvalid.
                        if (report == null || report.Id != key.Key.Value)
                            ThrowModelError(string.Empty, Messages.ReportIdInvalid);
                    }

                    includeDataSourceKeys = report.ReportDataSource.Select(x => x.Id).ToList();
                    // Only the report's custom fields are kept; they will replace whatever custom
                    // fields the matching data sources already carry.
                    queryFields = report.DynamicQuerySourceFields.Where(x => x.IsCustomField).ToList();
                }

            var selectableFieldsKeys = GetRelatedQuerySourceIds(includeDataSourceKeys);

            // All categories' data sources are flattened into one list, so a custom field can find
            // its source by id whatever category holds it.
            var categoryDataSources = sources.SelectMany(x => x.QuerySource).ToList();
            // Fields must be non-null before RemoveAll and AddRange run on it below.
            categoryDataSources.ForEach(AdjustDataSourceFields);

            if (queryFields.Any())
            {
                // Custom fields are grouped by their data source; e.g. three fields, two on source
                // A and one on B, give two groups.
                var queryFieldByDataSourceGroup = queryFields.GroupBy(f => f.QuerySourceId);
                foreach (var dsg in queryFieldByDataSourceGroup)
                {
                    // Only the first data source with the group's id is updated, and a group whose
                    // id matches no data source is ignored.
                    var dataSource = categoryDataSources.FirstOrDefault(x => x.Id == dsg.Key);
                    if (dataSource != null)
                    {
                        // Old custom fields are removed before adding the report's ones, so a
                        // field is not listed twice after the merge.
                        dataSource.Fields.RemoveAll(x => x.IsCustomField);
                        dataSource.Fields.AddRange(dsg);

                        // Sort fields ascending
                        if (setting.SortColumnNameValue)
                            dataSource.Fields.Sort((x, y) => String.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase));
                    }
                }
            }

            return sources;
        }

        /// <summary>
        /// Gives a data source an empty field list when it has none, so custom fields can be
        /// merged into it.
        /// </summary>
        private static void AdjustDataSourceFields(ReportQuerySource dataSource)
        {
            dataSource.Fields = dataSource.Fields ?? new List<QuerySourceField>();
        }

        /// <summary>
        /// Get report categories for searching criterias. This returns all available categories which is not sub
        /// </summary>
        /// <remarks>
        /// Returns a <see cref="List{T}"/> of <see cref="Category"/>
        /// </remarks>
        public List<Category> GetReportCategories(CategoryType type, Guid? tenantId, bool isGlobal = false, bool loadVisible = false)
        {
            // Full-access users get the repository list directly, skipping both the subcategory
            // removal and the fake-id filter below.
            var authorizeResult = Authorization.AuthorizationService.HasPermission<Permission>(p => p.FullReportAndDashboardAccess);
            if (authorizeResult)
            {
                return Repository.GetCategories(tenantId, type, isGlobal, "");
            }

            var result = new List<Category>();

            // loadVisible picks categories the user may view; otherwise categories the user may
            // save into are used.
            if (loadVisible)
            {
                result = ReportDashboardCategoryFilter.GetVisibleCategories(Repository, AvailableCategoryType.ReportPanel, type, isGlobal);
            }
            else
            {
                result = ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository, AvailableCategoryType.ReportPanel, type, isGlobal);
            }

            // Only top-level categories remain: any entry with a ParentId is dropped.
            var shouldRemoveSubCategories = result.RemoveAll(x => x.ParentId.HasValue);
            // The fake report and dashboard categories are never returned to non-full-access
            // callers.
            return result.Where(x => x.Id != Constants.FakeReportCategoryId && x.Id != Constants.FakeDashboardCategoryId).ToList();
        }

        /// <summary>
        /// Get report categories for searching criterias. This returns all available categories which is not sub
        /// </summary>
        /// <remarks>
        /// Returns a <see cref="List{T}"/> of <see cref="Category"/>
        /// </remarks>
        public List<Category> GetReportCategories2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo)
        {
            var result = new List<Category>();
            criteria.Criteria = criteria.Criteria ?? new List<SearchCriteria>();
            criteria.ParentIds = criteria.ParentIds ?? new List<Guid?>();
            // ParentIds is non-null here, but an empty list makes First() throw
            // InvalidOperationException; isGlobal is true only when the first parent id is the
            // global category key.
            var isGlobal = criteria.ParentIds.First().Equals(TelteraKey.GlobalCategoryKey);
            // The keyword comes from the criterion keyed "Value"; a missing criterion or a null
            // value gives an empty string, meaning no filter.
            var keyword = (criteria.Criteria.FirstOrDefault(x => x.Key == "Value") ?? new SearchCriteria()).Value ?? string.Empty;

            var authorizeResult = Authorization.AuthorizationService.HasPermission<Permission>(p => p.FullReportAndDashboardAccess);
            if (authorizeResult)
            {
                // In this branch the keyword goes to the repository and the fake ids are not
                // removed.
                result = Repository.GetCategories(criteria.TenantId, criteria.Type, isGlobal, keyword);
            }
            else
            {
                result = ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository, AvailableCategoryType.ReportPanel, criteria.Type, isGlobal);
                result = result.Where(x => x.Id != Constants.FakeReportCategoryId && x.Id != Constants.FakeDashboardCategoryId).ToList();

                if (!string.IsNullOrWhiteSpace(keyword))
                {
                    // The category name and the keyword are both lowered, so matching ignores
                    // case in this branch.
                    result = result.Where(x => x.Name.ToLower().Contains(keyword.ToLower())).ToList();
                }
            }

            // Subcategories are removed in both branches before paging, so pages count only
            // top-level categories.
            var shouldRemoveSubCategories = result.RemoveAll(x => x.ParentId.HasValue);
            return ReportCommon.PagingListBaseHandler(criteria, result, treePagingInfo);
        }

        /// <summary>
        /// Get sub categories for searching criterias
        /// </summary>
        /// <returns>
        /// Returns a <see cref="List{T}"/> of <see cref="Category"/>
        /// </returns>
        public List<Category> GetSubReportCategories(Guid? parentId, bool loadVisible = false)
        {
            // A category-access handler checks the parent category before either branch runs; a
            // null parentId is checked as Guid.Empty in the current tenant.
            var handlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>();

            handlers.Add(new ReportCategoryAccessAuthorizeHandler());

            var context = new ReportHandlerContextBase(extensibility)
            {
                Category = new Category { Id = parentId ?? Guid.Empty, TenantId = UserContext.Current.CurrentTenant?.Id }
            };

            Authorization.AuthorizationService.Authorizes(handlers, context);

            // Full-access users get the parent's subcategories straight from the repository with
            // no keyword.
            var authorizeResult = Authorization.AuthorizationService.HasPermission<Permission>(p => p.FullReportAndDashboardAccess);
            if (authorizeResult)
            {
                return Repository.GetSubCategories(parentId, "");
            }

            var result = new List<Category>();
            if (loadVisible)
            {
                // Report and dashboard categories are merged into one list, both read as
                // non-global.
                result = ReportDashboardCategoryFilter.GetVisibleCategories(Repository, AvailableCategoryType.ReportPanel, CategoryType.Report, false);
                result.AddRange(ReportDashboardCategoryFilter.GetVisibleCategories(Repository, AvailableCategoryType.ReportPanel, CategoryType.Dashboard, false));
            }
            else
            {
                result = ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository, AvailableCategoryType.ReportPanel, CategoryType.Report);
                result.AddRange(ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository, AvailableCategoryType.ReportPanel, CategoryType.Dashboard));
            }

            // An empty allowed list gives an empty result instead of searching it.
            if (result == null || result.Count == 0)
            {
                return new List<Category>();
            }

            // Only categories whose Id equals parentId are kept, and their subcategories are
            // flattened into one list.
            return result.Where(x => x.Id == parentId).SelectMany(x => x.SubCategories).ToList();
        }

        /// <summary>
        /// Get sub categories for searching criterias
        /// </summary>
        /// <returns>
        /// Returns a <see cref="List{T}"/> of <see cref="Category"/>
        /// </returns>
        public List<Category> GetSubReportCategories2(ReportDashboardSearchCriteria criteria, Dictionary<string, object> treePagingInfo)
        {
            var result = new List<Category>();

            criteria.Criteria = criteria.Criteria??new List<SearchCriteria>();
            criteria.ParentIds = criteria.ParentIds ?? new List<Guid?>();
            var keyword = (criteria.Criteria.FirstOrDefault(x => x.Key == "Value") ?? new SearchCriteria()).Value ?? string.Empty;
            var authorizeResult = Authorization.AuthorizationService.HasPermission<Permission>(p => p.FullReportAndDashboardAccess);

            if (authorizeResult)
            {
                // Last() throws InvalidOperationException when ParentIds is empty, whereas the
                // other branch uses LastOrDefault and falls back to an empty list.
                result = Repository.GetSubCategories(criteria.ParentIds.Last(), keyword);
            }
            else
            {
                // Report and dashboard categories the user may save into are combined before the
                // parent is looked up.
                var categories = ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository, AvailableCategoryType.ReportPanel, CategoryType.Report);
                categories.AddRange(ReportDashboardCategoryFilter.GetAllowedSavingCategories(Repository, AvailableCategoryType.ReportPanel, CategoryType.Dashboard));
                // The last parent id selects the category whose subcategories are listed; if it is
                // missing or not among the allowed categories, an empty list is used.
                result = categories.FirstOrDefault(x => x.Id == criteria.ParentIds.LastOrDefault())?.SubCategories ?? new List<Category>();

                if (!string.IsNullOrWhiteSpace(keyword))
                {
                    // Keyword matching here lowers both strings, so it ignores case.
                    result = result.Where(x => x.Name.ToLower().Contains(keyword.ToLower())).ToList();
                }
            }

            // Both branches are paged the same way from the criteria and treePagingInfo.
            return ReportCommon.PagingListBaseHandler(criteria, result, treePagingInfo);
        }

        /// <summary>
        /// Get all categories for searching criterias
        /// </summary>
        /// <remarks>
        /// Returns a <see cref="List{T}"/> of <see cref="Category"/>
        /// </remarks>
        public List<Category> GetAllReportCategories(Guid? tenantId)
        {
            // No permission or tenant check is done here; the repository call is returned as is.
            return Repository.GetAllReportCategories(tenantId);
        }
        /// <summary>
        /// Get all reports for sub report setting
        /// </summary>
        /// <remarks>
        /// Returns a <see cref="List{T}"/> of <see cref="Category"/>
        /// </remarks>
        public List<Category> GetAllReportsForSubReportSetting(Guid? tenantId)
        {
            // The search is fixed to report categories of the given tenant.
            var criterian = new ReportDashboardSearchCriteria { Type = CategoryType.Report, TenantId = tenantId};

            // Visibility is set for report templates before the tenant check and search.
            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(criterian, AvailableCategoryType.ReportTemplate);

            // Tenant access is authorized against the given tenantId before any search runs.
            Authorization.AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(
                new TenantAccessHandlerContext { Repository = Repository, TenantId = tenantId });

            return SearchReportsOrTemplates(criterian);
        }

        /// <summary>
        /// Get added reports or templates.
        /// </summary>
        /// <remarks>
        /// Returns a <see cref="List{T}"/> of <see cref="Category"/>
        /// </remarks>
        public List<Category> GetReportsOrTemplates(ReportDashboardSearchCriteria criterion, bool allowGetFromCache = false)
        {
            // Tenant access is checked first, so neither the cache nor the search is reached for a
            // tenant that fails this check.
            Authorization.AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(
                new TenantAccessHandlerContext { Repository = Repository, TenantId = criterion.TenantId });

            // Template searches also call CheckReportTypeModule before any visibility filtering.
            if (criterion.Type == CategoryType.Template)
                CheckReportTypeModule();

            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(criterion, AvailableCategoryType.ReportTemplate);

            // Note that cached result should be done after applied filtering the visibility
            Func<List<Category>> func = () => SearchReportsOrTemplates(criterion);
            // The cache is used only when the criterion asks for a hashcode, the caller allows
            // caching and IsEmptyCategorySearch is true; entries are keyed by tenant, current user
            // id and category type.
            if (criterion.IncludeHashcode && allowGetFromCache && IsEmptyCategorySearch(criterion))
                return AppCache.Instance.GetOrAddUserReportList(
                    criterion.TenantId,
                    UserContext.Current?.CurrentUser?.Id,
                    criterion.Type,
                    func);

            // In every other case the search runs directly and its result is not cached.
            return func();
        }
    }
}
