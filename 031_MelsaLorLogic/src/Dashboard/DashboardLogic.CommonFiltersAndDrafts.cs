/*
 * Loads a dashboard's common filters, keeps dashboard drafts as temporary data, hashes category
 * trees, and serves paged value lists for common filter fields, either flat or as a tree. Most
 * public methods check a permission or tenant access through AuthorizationService before reading
 * Repository. The flat and tree value loaders check both the tenant named in the request and the
 * tenant of the stored dashboard. Definitions loaded from storage or drafts go through
 * system-variable overriding before they are returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.SystemRepository;
using MelsaLor.Framework.Models.ReportDesigner;
using Newtonsoft.Json;
using FieldUtil = MelsaLor.Framework.Utility.FieldUtil;
using MelsaLor.Framework.Constants;

namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        /// <summary>The dashboard's common filters that its reports' filters still use, in the reports' order.</summary>
        public List<CommonFilterField> LoadCommonFilters(DashboardDefinition dashboard)
        {
            ValidateTenantModuleAccess();
            // Parts without a report id are dropped, and a null parts list counts as empty.
            var parts = (dashboard.DashboardParts ?? new List<DashboardPart>()).Where(p => p.ReportId.HasValue).ToList();
            // Each report is loaded with its filter fields; a report that comes back null or
            // without filter fields adds nothing, and a field id used by two reports is kept once.
            var fieldIds = parts
                .Select(p => Repository.GetReport(p.ReportId.Value, ReportProperty.DataFields | ReportProperty.ReportParameters,
                    GetReportConnectionParams, null, ReportExtraProperty.ReportFilterCommonField))
                .Where(r => r?.ReportFilter?.FilterFields != null)
                .SelectMany(r => r.ReportFilter.FilterFields.Where(f => f.FieldId.HasValue).Select(f => f.FieldId.Value))
                .Distinct().ToList();
            // The repository is not called when no report has a filter field id.
            var fields = fieldIds.Count > 0 ? Repository.GetQuerySourceFieldByIds(fieldIds, false) : new List<QuerySourceField>();
            // The stored common filters, the kept parts, the global common filter setting and the
            // loaded fields are all passed to ResolveCommonFilters, which builds the returned
            // list.
            return ResolveCommonFilters(dashboard.CommonFilterFields ?? new List<CommonFilterField>(), parts, GlobalSetting.CommonFilterSetting, fields);
        }

        /// <summary>
        /// Reads the stored common filters of a saved dashboard, after checking module access, that
        /// the dashboard exists and that a non-global dashboard may be used.
        /// </summary>
        public List<CommonFilterField> LoadCommonFilters(Guid dashboardId)
        {
            ValidateTenantModuleAccess();
            ValidateExistingDashboard(dashboardId);

            var dashboard = Repository.Select<DashboardDefinition>(dashboardId);
            AuthorizeNonGlobalDashboard(dashboard);

            var commonFilters = Repository.SelectByField<CommonFilterField>(x => x.DashboardId, dashboardId);
            var result = commonFilters.OrderBy(x => x.SortOrder).ToList();

            var allFilterIds = new List<Guid>();
            foreach (var commonFilter in result)
            {
                // A null FilterFields becomes an empty list so both loops can read it; each stored
                // entry is cast to Guid, so a non-Guid entry throws.
                commonFilter.FilterFields = commonFilter.FilterFields ?? new List<object>();
                allFilterIds.AddRange(new List<Guid>(commonFilter.FilterFields.Select(ff => (Guid)ff)));
            }

            // Filter fields for every common filter are fetched in one repository call.
            var filters = Repository.GetFilterFieldsByIds(allFilterIds);

            foreach (var commonFilter in result)
            {
                var filterIds = new List<Guid>(commonFilter.FilterFields.Select(ff => (Guid)ff));
                var filtersOfCommon = filters.Where(f => filterIds.Contains(f.Id)).ToList();

                // All on an empty set is true, so a common filter whose ids match no loaded filter
                // field is also marked cascading. With one Static and one MultiSelect filter it is
                // set true; any other method leaves Cascading as loaded.
                if (filtersOfCommon.All(f => f.FilterMethod == FilterMethod.Static || f.FilterMethod == FilterMethod.MultiSelect))
                {
                    commonFilter.Cascading = true;
                }
            }

            // Tenant-specific values are applied only when the current tenant has a non-empty id.
            var userTenant = UserContext.Current.CurrentTenant;
            var tenantId = userTenant != null ? userTenant.TenantID : null;
            if (!string.IsNullOrEmpty(tenantId))
            {
                // Only report-sourced filters with a report id count, each report once.
                var reportIds = filters.Where(f =>
                    f.DataSource == DataSourceType.Report
                    && f.ReportId != null).Select(f => f.ReportId.Value).Distinct().ToList();
                // Of those reports, only the ones the repository returns as global are loaded with
                // their parameters.
                var globalReportIds = Repository.GetGlobalReportIdsByIds(reportIds);
                var globalReports = globalReportIds.Select(f => GetReportDefinitionWithParams(f))
                    .ToList();
                var baseReportIds = globalReports.SelectMany(f => f.ReportDataSource.Where(d => d.QuerySourceId.HasValue).Select(d => d.QuerySourceId.Value));
                // Query source ids of the global reports are mapped for the current user's tenant
                // before the values are applied to the result.
                var querySourceIds = GetQuerySourcesForTenant(UserContext.Current.CurrentUser?.TenantId, baseReportIds.ToList());
                ApplyCommonFilterValues(result, globalReports, querySourceIds, tenantId);
            }

            var commonFilterOverrider = new DashboardFilterOverrider(Repository);
            // The overrider changes the common filters in place, so it runs last on the finished
            // list.
            commonFilterOverrider.OverrideSystemVariableCommonFilter(result, false);
            return result;
        }

        /// <summary>
        /// Get Hash code of dashboard
        /// </summary>
        [SuppressMessage("ReSharper", "LoopCanBeConvertedToQuery")]
        public string GetHashCodeDashboard(List<Category> categories)
        {
            // Categories are sorted by name, and dashboards by name inside each, so input order
            // does not change the hash.
            var sb = new StringBuilder();
            foreach (var category in categories.OrderBy(x => x.Name))
            {
                sb.Append(category.ComputeCode(x => x.Dashboards == null || !x.Dashboards.Any(), x => x.Dashboards.OrderBy(d => d.Name).ToList()));
            }

            // The concatenated codes of all categories are hashed with MD5 into the returned
            // string.
            return FieldUtil.GetMd5Hash(sb.ToString(), "");
        }

        public Guid InsertDashboardAsDraft(DashboardDefinition dashboard)
        {
            // Any one of the four dashboard permissions is enough to save a draft.
            var draftId = Guid.NewGuid();
            AuthorizationService.RequirePermission(p =>
                p.Dashboards.Actions.OverwriteExistingDashboard
                || p.Dashboards.CanCreateNewDashboard.Value
                || p.Dashboards.Actions.Print
                || p.Dashboards.Actions.Exporting);

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            { Repository = this.Repository, TenantId = dashboard.TenantId });

            // The draft is stored under the new id with the dashboard's tenant and the current
            // user's id, which is null when there is no current user.
            Repository.InsertDashboardAsDraft(
                draftId,
                dashboard,
                dashboard.TenantId,
                UserContext.Current?.CurrentUser?.Id);
            // This id is the key GetDashboardAsDraft takes.
            return draftId;
        }

        public DashboardDefinition GetDashboardAsDraft(Guid draftId)
        {
            AuthorizationService.RequirePermission(p
                => p.Dashboards.HasAnyDashboardPermission());

            // An unknown draft id gives null rather than an error.
            var tempData = Repository.Select<TemporaryData>(draftId);

            if (tempData == null)
            {
                return null;
            }

            // Tenant access is checked against the tenant stored with the draft, not one supplied
            // by the caller.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            { Repository = this.Repository, TenantId = tempData.TenantId });

            // The draft's ObjectData is the dashboard serialized as JSON.
            var dashboard = JsonConvert.DeserializeObject<DashboardDefinition>(tempData.ObjectData);

            OverrideFilterFieldSystemVariables(dashboard, false);
            return dashboard;
        }

        public PagedResult<List<string>> LoadCommonFilterFieldData(DashboardFilterFieldPagedRequest pagedRequest)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            { Repository = this.Repository, TenantId = pagedRequest.Dashboard.TenantId });

            // A request with no common filter name gets an empty result.
            if (pagedRequest.Dashboard == null || string.IsNullOrWhiteSpace(pagedRequest.CommonFilterName))
            {
                return new PagedResult<List<string>>
                {
                    Result = new List<string>()
                };
            }

            // Also checks the tenant of the stored dashboard; an unsaved dashboard has nothing
            // stored and skips this check.
            AuthorizeStoredDashboardTenant(pagedRequest.Dashboard.Id);

            var data = GetCommonFilterFieldData(pagedRequest.Dashboard, pagedRequest.CommonFilterName);

            if (pagedRequest.IncludeBlank)
            {
                // "(Blank)" and an empty string go in at positions 1 and 2, after the first value,
                // and before "(All)" is put at 0. With both flags set, the list starts "(All)",
                // first value, "(Blank)", "". An empty data list takes them at positions 0 and
                // 1 instead.
                data.Insert(Math.Min(1, data.Count), "(Blank)");
                data.Insert(Math.Min(2, data.Count), "");
            }

            if (pagedRequest.IncludeAll)
            {
                data.Insert(0, "(All)");
            }

            pagedRequest.RemoveEmptyCriteria();
            pagedRequest.Criteria = pagedRequest.Criteria ?? new List<SearchCriteria>();

            // The search text is the criterion whose key equals ReportCommon.Value by ordinal
            // comparison.
            var searchCriteria = pagedRequest.Criteria.FirstOrDefault(x => string.Compare(ReportCommon.Value, x.Key, StringComparison.Ordinal) == 0);

            if (searchCriteria != null)
            {
                if (!string.IsNullOrWhiteSpace(searchCriteria.Value))
                {
                    // Matching ignores case through ToUpper, and the inserted placeholders always
                    // stay. Searching "ab" in "(All)", "Abc", "xyz" keeps "(All)" and "Abc".
                    data = data.Where(d =>
                        d.ToUpper().Contains(searchCriteria.Value.ToUpper()) ||
                        d == "(Blank)" || d == "" || d == "(All)").ToList();
                }
            }

            // Sort orders are cleared so paging keeps the order built above, placeholders first.
            pagedRequest.SortOrders = new List<SortOrder>();
            var pagingInfo = PagingUtil.CreatePageResult(data, pagedRequest);

            return pagingInfo;
        }

        public PagedResult<List<ValueTreeNode>> LoadCommonFilterFieldDataAsTree(DashboardFilterFieldPagedRequest pagedRequest)
        {
            ValidateExistingDashboard(pagedRequest.Dashboard.Id);

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            { Repository = this.Repository, TenantId = pagedRequest.Dashboard.TenantId });

            if (pagedRequest.Dashboard == null || string.IsNullOrWhiteSpace(pagedRequest.CommonFilterName))
            {
                return new PagedResult<List<ValueTreeNode>>
                {
                    Result = new List<ValueTreeNode>()
                };
            }

            AuthorizeStoredDashboardTenant(pagedRequest.Dashboard.Id);

            var tree = new List<ValueTreeNode>();
            var data = GetCommonFilterFieldDataAsTree(pagedRequest.Dashboard, pagedRequest.CommonFilterName);

            // When SkipItems is 0 the whole tree is one page with a total of 1.
            var totalItems = 1;
            if (pagedRequest.SkipItems == 0)
            {
                tree = data;
            }
            else
            {
                var level1 = data[0]; // assume that the first level is the root
                // Later pages page over the leaves of the first root node in reverse order;
                // SkipItems of -1 takes every leaf.
                var leafNodes = ValueTreeNode.GetLeafNodes(level1);
                leafNodes.Reverse();
                totalItems = leafNodes.Count;
                leafNodes = pagedRequest.SkipItems == -1 ? leafNodes : leafNodes.Skip(pagedRequest.SkipItems).Take(pagedRequest.PageSize).ToList();

                // The picked leaves are rebuilt into one tree, whose parent links are reset before
                // it is added. With 25 leaves, SkipItems 10 and PageSize 10, leaves 11 to 20 of
                // the reversed list form the tree and the total is 25.
                var newFlatTree = ValueTreeNode.BuildTreeFromLeaves(leafNodes);
                ValueTreeNode.ResetParentNode(newFlatTree);
                tree.Add(newFlatTree);
            }

            // In that example 10 + 10 is below 25, so it is not the last page; with SkipItems 0
            // the total of 1 makes any PageSize of 1 or more the last page.
            var isLastPage = pagedRequest.SkipItems == -1 || pagedRequest.SkipItems + pagedRequest.PageSize >= totalItems ? true : false;

            var pagingInfo = new PagedResult<List<ValueTreeNode>>
            {
                SkipItems = pagedRequest.SkipItems,
                PageSize = pagedRequest.PageSize,
                IsLastPage = isLastPage,
                Result = tree,
                Total = totalItems
            };

            return pagingInfo;
        }

        /// <summary>
        /// Checks tenant access for a stored dashboard by id and does nothing when none is stored.
        /// </summary>
        private void AuthorizeStoredDashboardTenant(Guid dashboardId)
        {
            var storedDashboard = Repository.Select<DashboardDefinition>(dashboardId);
            if (storedDashboard == null)
            {
                return;
            }

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            { Repository = this.Repository, TenantId = storedDashboard.TenantId });
        }

        public DashboardDefinition GetDashboardDefinitionByName(DashboardDefinition dashboard)
        {
            // Returns null for a missing name or when the current user is not a system admin.
            if (dashboard == null || string.IsNullOrWhiteSpace(dashboard.Name) || !AuthorizationService.IsSystemAdmin(UserContext.Current.CurrentUser)) return null;
            var definition = this.Repository.GetDashboardDefinitionByName(dashboard);
            OverrideFilterFieldSystemVariables(definition, false);
            return definition;
        }
    }
}
