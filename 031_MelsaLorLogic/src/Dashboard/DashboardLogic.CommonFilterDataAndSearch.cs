/*
 * Serves dashboard filter and search requests: it reads the values a shared filter field can take
 * and the comparison fields for it, and lists or searches dashboards grouped into categories. Each
 * public method first checks tenant module access, then authorization for the dashboard, tenant or
 * permission, before reading repository data. The common-filter methods load the dashboard parts
 * bound to the named filter, use the first part whose report shows a matching visible filter,
 * apply the dashboard's filter settings to that report's ReportFilter and ask reportDesignerLogic
 * for the values. Category listing can go through a per-user cache in AppCache, and the "2"
 * variants shape results into a paged tree whose counts are written into treePagingInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Logic;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Dashboard;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Core;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Models.HierachyComparer;

namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        public List<string> GetCommonFilterFieldData(DashboardDefinition dashboardDefinition, string commonFilterName)
        {
            var currentCommonFilterName = commonFilterName;
            ValidateTenantModuleAccess();
            ValidateExistingDashboard(dashboardDefinition.Id);
            // Authorization runs against the stored definition loaded by id, while the
            // CommonFilterFields used further down come from the definition passed in by the
            // caller.
            var entity = Repository.Select<DashboardDefinition>(dashboardDefinition.Id);
            AuthorizeNonGlobalDashboard(entity);

            var result = new List<string>();
            var dashboardParts = LoadDashboardParts(dashboardDefinition, currentCommonFilterName);
            // Handed to GetOrLoadReportDefinition together with each part's report id; it lives
            // only for this one call.
            var dictionaryReportDefinitions = new Dictionary<Guid, ReportDefinition>();
            foreach (var dashboardPart in dashboardParts)
            {
                // Any exception while handling a part, including ReportId.Value on a part without
                // a report id, moves the loop on to the next part, so the result stays empty if
                // every part fails or none qualifies.
                try
                {
                    var report = GetOrLoadReportDefinition(dictionaryReportDefinitions, dashboardPart.ReportId.Value);
                    var commonFilterField = dashboardDefinition.CommonFilterFields.FirstOrDefault(c => c.Name == currentCommonFilterName);
                    // Parts whose report does not expose a visible filter matching the common
                    // filter field are skipped without producing values.
                    if (!HasVisibleReportFilters(dashboardPart.Filters, commonFilterField, report))
                        continue;

                    // Only part filters that have both an Id and a FilterField take part in
                    // applying the settings.
                    var dashboardReportFilters = dashboardPart.Filters.Where(f => f != null && f.Id != null && f.FilterField != null).Select(f => f.FilterField).ToList();

                    // Receives the report's own ReportFilter along with the dashboard's common
                    // filter fields and this part's filter fields, before any values are
                    // requested.
                    ApplyFilterSettings(dashboardDefinition.CommonFilterFields, dashboardReportFilters, report.ReportFilter, currentCommonFilterName);

                    // Values are read for the current tenant; with no current tenant the report's
                    // TenantId becomes null.
                    report.TenantId = UserContext.Current.CurrentTenant?.Id ?? null;
                    var filterFieldData = reportDesignerLogic.GetFilterFieldData(report);
                    result.AddRange(filterFieldData);
                    // Only the first part that gets this far supplies values; for example, if part
                    // one throws, part two lacks a visible filter and part three succeeds, the
                    // values come from part three alone.
                    break;
                }
                catch
                {
                }
            }

            return result;
        }

        public List<ValueTreeNode> GetCommonFilterFieldDataAsTree(DashboardDefinition dashboardDefinition, string commonFilterName)
        {
            var currentCommonFilterName = commonFilterName;
            ValidateTenantModuleAccess();
            ValidateExistingDashboard(dashboardDefinition.Id);
            var entity = Repository.Select<DashboardDefinition>(dashboardDefinition.Id);
            AuthorizeNonGlobalDashboard(entity);

            var result = new List<ValueTreeNode>();
            var dashboardParts = LoadDashboardParts(dashboardDefinition, currentCommonFilterName);
            var dictionaryReportDefinitions = new Dictionary<Guid, ReportDefinition>();
            foreach (var dashboardPart in dashboardParts)
            {
                try
                {
                    var report = GetOrLoadReportDefinition(dictionaryReportDefinitions, dashboardPart.ReportId.Value);
                    var commonFilterField = dashboardDefinition.CommonFilterFields.FirstOrDefault(c => c.Name == currentCommonFilterName);
                    if (!HasVisibleReportFilters(dashboardPart.Filters, commonFilterField, report))
                        continue;

                    var dashboardReportFilters = dashboardPart.Filters.Where(f => f != null && f.Id != null && f.FilterField != null).Select(f => f.FilterField).ToList();

                    ApplyFilterSettings(dashboardDefinition.CommonFilterFields, dashboardReportFilters, report.ReportFilter, currentCommonFilterName);

                    report.TenantId = UserContext.Current.CurrentTenant?.Id ?? null;
                    var filterFieldData = reportDesignerLogic.GetFilterFieldDataAsTree(report);

                    // Without an ad hoc extension, the children of the first returned tree are
                    // placed under a single "(null)" root node, so the result holds one root whose
                    // children are the values.
                    if (extensibility.AdhocExtension == null)
                    {
                        if (result.Count == 0)
                        {
                            string nullObject = "(null)";
                            result.Add(new ValueTreeNode(nullObject));
                        }

                        if (filterFieldData.Count > 0)
                        {
                            result[0].Nodes.AddRange(filterFieldData[0].Nodes);
                        }
                    }
                    else
                    {
                        // With an ad hoc extension, the trees are returned exactly as
                        // reportDesignerLogic built them.
                        result.AddRange(filterFieldData);
                    }
                    break;
                }
                catch
                {
                }
            }

            return result;
        }

        public List<ReportFilterField> GetCommonReportFilterComparisonFields(DashboardDefinition dashboardDefinition, string commonFilterName)
        {
            ValidateTenantModuleAccess();
            ValidateExistingDashboard(dashboardDefinition.Id);
            var entity = Repository.Select<DashboardDefinition>(dashboardDefinition.Id);
            AuthorizeNonGlobalDashboard(entity);

            var result = new List<ReportFilterField>();
            var dashboardParts = LoadDashboardParts(dashboardDefinition, commonFilterName);
            // Unlike the value methods, every part contributes here and nothing is caught, so an
            // exception from any part reaches the caller.
            foreach (var dashboardPart in dashboardParts)
            {
                // First throws InvalidOperationException when a part has no filter with a
                // FilterField; the data type of that first filter selects the comparison fields.
                result.AddRange(reportDesignerLogic.GetReportFilterComparisonFields(new ReportFilterParameter
                {
                    ReportKey = new ReportKey
                    {
                        Key = dashboardPart.ReportId.Value
                    },
                    DataType = dashboardPart.Filters.First(f => f.FilterField != null).FilterField.DataType
                }));
            }

            // Parts that share comparison fields would produce duplicates, so fields are grouped
            // by Id, keeping the first occurrence in part order.
            return result.GroupBy(f => f.Id).Select(g => g.First()).ToList();
        }

        public List<Category> GetDashboardsByCategory(ReportDashboardSearchCriteria criterion, bool allowGetFromCache = false)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = criterion.TenantId
            });
            //Set Visible Category
            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(criterion, AvailableCategoryType.AllowedDashboards);

            // The cache is used only when no hash code is requested, the caller allows caching and
            // IsCategorySearchMatch accepts the criterion; entries are keyed by tenant and current
            // user id, which may be null.
            Func<List<Category>> reportListFunction = () =>
                {
                    if (criterion.IncludeHashcode == false && allowGetFromCache == true && IsCategorySearchMatch(criterion))
                    {
                        return AppCache.Instance.GetOrAddUserDashboardList(criterion.TenantId, UserContext.Current?.CurrentUser?.Id, () => GetCategoriesInternal(criterion));
                    }
                    return GetCategoriesInternal(criterion);
                };
            return reportListFunction();
        }

        /// <summary>
        /// Unlike GetDashboardsByCategory, this variant does not set the visible categories on the
        /// criterion. When the cache path is taken, hashCode is left as passed in and no paging is
        /// applied.
        /// </summary>
        public List<Category> GetDashboardsByCategory2(ReportDashboardSearchCriteria criterion, ref string hashCode, Dictionary<string, object> treePagingInfo, bool allowGetFromCache = false)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = criterion.TenantId
            });

            Func<List<Category>> reportListFunction = () => GetCategoriesInternal(criterion);

            if (criterion.IncludeHashcode == false && allowGetFromCache == true && IsCategorySearchMatch(criterion))
            {
                return AppCache.Instance.GetOrAddUserDashboardList(criterion.TenantId, UserContext.Current?.CurrentUser?.Id, reportListFunction);
            }

            var list = reportListFunction();
            // The hash is computed over the full category list, before paging cuts it down.
            hashCode = GetHashCodeDashboard(list);
            // The report setting snapshot is passed as a factory, so PagingTreeCategoryHandler can
            // obtain it when it needs it.
            return ReportCommon.PagingTreeCategoryHandler(criterion, list, treePagingInfo, false, () =>
                {
                    return GetReportSettingSnapshot();
                }, true);
        }

        public PagedResult<List<UserPermission>> LoadAccesses(AccessPagedRequest accessPagedRequest)
        {
            ValidateTenantModuleAccess();

            // The ConfigureAccessRights permission is required even when the request names no
            // dashboard.
            AuthorizationService.RequirePermission<Permission>(x => x.Dashboards.Actions.ConfigureAccessRights);

            // Without a dashboard id an empty page is returned and the repository is not queried.
            if (!accessPagedRequest.DashboardId.HasValue)
            {
                return new PagedResult<List<UserPermission>>
                    {
                        Result = new List<UserPermission>()
                    };
            }
            var entity = Repository.Select<DashboardDefinition>(accessPagedRequest.DashboardId.Value);
            AuthorizeNonGlobalDashboard(entity);

            // Empty criteria are removed from the request object itself before it reaches the
            // repository.
            accessPagedRequest.RemoveEmptyCriteria();
            return Repository.LoadAccesses(accessPagedRequest);
        }

        public List<Category> SearchDashboards(ReportDashboardSearchCriteria criterion)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = criterion.TenantId
            });
            // Visible categories are written onto the criterion, using the SearchDashboards
            // category type, before the repository search reads it.
            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(criterion, AvailableCategoryType.SearchDashboards);

            // The timestamp offset from the advanced settings is stored on the criterion so the
            // repository search can use it.
            criterion.TimestampOffset = GetTimestampOffset(advancedSettingLogic);

            var dashboardCollection = Repository.SearchDashboards(criterion);

            // The repository result is cut down to the categories the current user may access
            // before it is returned.
            dashboardCollection = FilterCategoriesByAccess(dashboardCollection);

            return dashboardCollection;
        }

        public List<Category> SearchDashboards2(ReportDashboardSearchCriteria criterion, Dictionary<string, object> treePagingInfo)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            {
                Repository = Repository,
                TenantId = criterion.TenantId
            });
            // Uses the ProductSearchDashboards category type, so the visible categories can differ
            // from those in SearchDashboards.
            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(criterion, AvailableCategoryType.ProductSearchDashboards);

            criterion.TimestampOffset = GetTimestampOffset(advancedSettingLogic);

            var dashboardCollection = Repository.SearchDashboards(criterion);

            dashboardCollection = FilterCategoriesByAccess(dashboardCollection);

            // When requested, ReportCommon.BuildGlobalCategory rebuilds the collection with a
            // global category, using the setting snapshot.
            if (criterion.IncludeGlobalCategory)
            {
                dashboardCollection = ReportCommon.BuildGlobalCategory(dashboardCollection, GetReportSettingSnapshot);
            }

            ReportCommon.GetTreePagingInfo(dashboardCollection, treePagingInfo, false);
            var totalItems = (int)treePagingInfo[PagingInfo.TOTAL_ITEMS];
            // Dashboards inside first-level subcategories are taken out of the total; for example,
            // a reported total of 20 with 5 dashboards in subcategories becomes 15.
            totalItems -= dashboardCollection.SelectMany(c => c.SubCategories).Sum(c => c.Dashboards.Count);
            treePagingInfo[PagingInfo.TOTAL_ITEMS] = totalItems;

            IHierarchyComparable selectedItem = null;
            IHierarchyComparable parent = null;
            // Walks the tree along ParentIds and SkipItems, fills selectedItem and parent through
            // ref, and returns the list whose children are paged next.
            var parentList = ReportCommon.FindObjectByFullPath(dashboardCollection, criterion.ParentIds, criterion.SkipItems, ref selectedItem, ref parent);
            bool pagingTreeCategoryHandler = false;
            // Pages from index 0 up to PageSize items; the ref flag reports whether more items
            // remain and is stored as HAS_MORE_ITEMS.
            var result = ReportCommon.BuildPagingTree(parentList, 0, criterion.PageSize, false, ref pagingTreeCategoryHandler, false).Cast<Category>().ToList();
            treePagingInfo[PagingInfo.HAS_MORE_ITEMS] = pagingTreeCategoryHandler;

            // For a nested request the page is attached as children of the found parent, and only
            // selectedItem is returned, cast to Category.
            if (criterion.ParentIds != null && criterion.ParentIds.Count > 0)
            {
                parent.AddChilds(result.Cast<IHierarchyComparable>().ToList());
                return new List<Category>{
                    selectedItem as Category
                };
            }

            return result;
        }
    }
}
