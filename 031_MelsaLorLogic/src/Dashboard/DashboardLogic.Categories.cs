/*
 * Manages dashboard categories and fills shared filter values for a tenant. Category tree requests
 * first purge empty dashboard categories, then check tenant module access and tenant
 * authorization, load the categories and mark which ones are editable. Rename, validate and delete
 * run the same access checks plus the category-creation permission, then hand the work to the
 * report designer logic or the repository. The filter helpers match report filter fields to query
 * source fields flagged MatchedTenant and write the tenant id into the matching dashboard part
 * filters or common filters. ResolveCommonFilters keeps only the common filters that some part's
 * report actually exposes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Core;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;

namespace MelsaLor.Logic.Dashboard
{
    public partial class DashboardLogic : BusinessLogicBase, IDashboardLogic
    {
        /// <summary>
        /// Get data source categories of current tenant (dictionary key in cache: [tenantId])
        /// </summary>
        private List<ReportQuerySource> GetQuerySourcesForTenant(Guid? tenantId, IEnumerable<Guid> ignoreQuerySourceIds)
        {
            // Falls back to the signed-in user's tenant when no tenant id is passed; the result
            // can still be null when there is no current user.
            var actualTenantId = tenantId ?? UserContext.Current.CurrentUser?.TenantId;

            // The factory lambda supplies the repository's categories for this tenant's cache
            // entry, keyed by the resolved tenant id.
            var dataSourceCategories = AppCache.Instance.GetOrAddDataSourceCategories(actualTenantId,
                () => Repository.GetReportDataSourceCategories(actualTenantId));

            var querySources = dataSourceCategories.SelectMany(x => x.QuerySource).ToList();

            return querySources;
        }

        /// <summary>
        /// Mark common filter field is has tenant in report structure.
        /// Update info for each dashboard part filter
        /// * Value
        /// </summary>
        /// <param name="dashboardPart">Dashboard is matched with tenant</param>
        /// <param name="exps">All report order by dashboard parts</param>
        /// <param name="querySources">All query sources have tenant filter order by dashboard parts</param>
        /// <param name="tenantId">Matched tenant id</param>
        private void ApplyPartFilterValues(DashboardPart dashboardPart,
            List<ReportDefinition> exps,
            List<ReportQuerySource> querySources,
            string tenantId)
        {
            // Get filter with tenant from parameter
            var dashboardPartFilterFields = dashboardPart.Filters.Where(x =>
                    x.FilterFieldId != Guid.Empty)
                .ToList();

            // Get current report of all dashboard parts
            var reportDefinition = exps.First(r => r.Id == dashboardPart.ReportId);

            // Data source of current report
            var dataSourceIds = reportDefinition.ReportDataSource.Select(r => r.QuerySourceId).ToList();

            // Query sources of current report
            var currentQuerySources = querySources
                .Where(q => dataSourceIds.Contains(q.Id))
                .SelectMany(q => q.Fields)
                .ToList();

            // First throws if the report has no filter field with the part filter's FilterFieldId,
            // so every non-empty part filter must exist in the report definition.
            foreach (var dashboardPartFilterField in dashboardPartFilterFields)
            {
                // Get filter field of report by id
                var reportFilterField = reportDefinition.ReportFilter.FilterFields.First(r => r.Id == dashboardPartFilterField.FilterFieldId);

                // Get query source field by query source id and field id
                var querySourcefield = currentQuerySources.FirstOrDefault(q =>
                    q.QuerySourceId == reportFilterField.QuerySourceId &&
                    q.Id == reportFilterField.FieldId);

                // Only fields found among this report's own data sources and flagged MatchedTenant
                // take the tenant id; other part filters keep their current value.
                if (querySourcefield != null && querySourcefield.MatchedTenant)
                {
                    dashboardPartFilterField.Value = tenantId;
                }
            }
        }

        /// <summary>
        /// Unlike ApplyPartFilterValues, report filter fields and query source fields are pooled
        /// across all reports rather than matched report by report.
        /// </summary>
        private void ApplyCommonFilterValues(List<CommonFilterField> commonFilterFields,
            List<ReportDefinition> exps,
            List<ReportQuerySource> querySources,
            string tenantId)
        {
            var dataSourceIds = commonFilterFields.SelectMany(cf => cf.DataSourceIds).ToList();
            // A report filter field with no QuerySourceId compares as Guid.Empty, so it is kept
            // only if some common filter lists Guid.Empty as a data source.
            var reportFilterFields = exps.SelectMany(r => r.ReportFilter.FilterFields).Where(r => dataSourceIds.Contains(r.QuerySourceId.GetValueOrDefault())).ToList();
            var matchedQuerySources = querySources.SelectMany(r => r.Fields).ToList();

            foreach (var commonFilterField in commonFilterFields)
            {
                // The common filter's FilterFields entries are cast to Guid so they can be
                // compared with report filter field ids.
                var reportFilterIds = commonFilterField.FilterFields.Select(r => (Guid)r).ToList();
                var querySourceFieldIds = reportFilterFields.Where(r => reportFilterIds.Contains(r.Id)).Select(r => r.FieldId).Distinct();
                // Example: a common filter lists report filter ids A and B, and B's FieldId is
                // field F. If F is flagged MatchedTenant in any query source, the common filter's
                // value becomes the tenant id.
                var querySourceFilterField = matchedQuerySources.FirstOrDefault(q => querySourceFieldIds.Contains(q.Id) && q.MatchedTenant);
                if (querySourceFilterField != null)
                {
                    commonFilterField.Value = tenantId;
                }
            }
        }

        /// <summary>
        /// Returns the tenant's dashboard category tree; allowCache is passed through to the
        /// category loader.
        /// </summary>
        public List<Category> GetDashboardCategoryTreeSturcture(Guid? tenantId, bool allowCache = true)
        {
            // Empty dashboard categories are deleted before any access check runs, so each call
            // can change stored data.
            Repository.DeleteEmptyDashboardCategory();

            ValidateTenantModuleAccess();
            var rep = new List<Category>();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = Repository, TenantId = tenantId });

            if (AuthorizationService.IsSystemAdmin(UserContext.Current.CurrentUser))
            {
                rep = GetDashboardCategories(tenantId, allowCache, null);
               
            }
            else
            {
                rep = GetDashboardCategories(tenantId, allowCache, null);
            }
            // Categories are marked editable unless ReadOnlyCategoriesForReportAdmins is set.
            UpdateEditableCategoriesFlags(rep, !ReadOnlyCategoriesForReportAdmins);

            // The default category is the one whose Id is Guid.Empty. It receives the localized
            // default name and is moved to the end of the list. RemoveAll drops every Guid.Empty
            // entry, so only the first one found is added back.
            var dashboardCategoryDefault = rep.Where(x => x.Id == Guid.Empty).FirstOrDefault();
            if (dashboardCategoryDefault != null)
            {
                dashboardCategoryDefault.Name = Messages.DefaultDashboardCategory;
                rep.RemoveAll(x => x.Id == Guid.Empty);
                rep.Add(dashboardCategoryDefault);
            }
           
            return rep;
        }

        /// <summary>
        /// The paged variant drives tenant authorization and loading from the criteria, then cuts
        /// the tree to a page through PagingTreeCategoryHandler using treePagingInfo. The default
        /// category is not renamed or moved here.
        /// </summary>
        public List<Category> GetDashboardCategoryTreeSturcture2(ReportDashboardSearchCriteria criterion, Dictionary<string, object> treePagingInfo, bool allowCache = true)
        {
            Repository.DeleteEmptyDashboardCategory();

            ValidateTenantModuleAccess();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = Repository, TenantId = criterion.TenantId });
            var rep = GetDashboardCategories(criterion.TenantId, allowCache, criterion);
            if (AuthorizationService.IsSystemAdmin(UserContext.Current.CurrentUser))
            {
                rep = GetDashboardCategories(criterion.TenantId, allowCache, criterion);
            }
            else
            {
                rep = GetDashboardCategories(criterion.TenantId, allowCache, criterion);
            }
            UpdateEditableCategoriesFlags(rep, !ReadOnlyCategoriesForReportAdmins);

            return ReportCommon.PagingTreeCategoryHandler(criterion, rep, treePagingInfo, true, GetReportSetting, false);
        }

        public bool RenameDashboardCategory(Category dashboardCategory)
        {
            ValidateTenantModuleAccess();

            // The type is set to Dashboard so the shared rename logic handles the category as a
            // dashboard category, whatever the caller sent.
            dashboardCategory.Type = CategoryType.Dashboard;
            
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = Repository, TenantId = dashboardCategory.TenantId });
            AuthorizationService.RequirePermission<Permission>(x => x.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value);

            // Clears the cached dashboard list keyed by this tenant and the current user, so the
            // next cached read rebuilds it with the new name.
            AppCache.Instance.RemoveUserDashboardList(dashboardCategory.TenantId, UserContext.Current?.CurrentUser?.Id);
            return reportDesignerLogic.RenameCategory(dashboardCategory);
        }

        /// <summary>
        /// Uses the same access checks and permission as renaming, then delegates to the report
        /// category name check.
        /// </summary>
        public bool ValidateDashboardCategoryName(Category dashboardCategory)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = Repository, TenantId = dashboardCategory.TenantId });
            AuthorizationService.RequirePermission<Permission>(x => x.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value);
            return reportDesignerLogic.ValidateReportCategoryName(dashboardCategory);
        }

        public bool DeleteDashboardCategory(Guid dashboardCategoryId)
        {
            ValidateTenantModuleAccess();
            AuthorizationService.RequirePermission<Permission>(x => x.Dashboards.DashboardCategoriesSubcategories.CanCreateNewCategory.Value);
            // An unknown id yields an empty Category, so tenant authorization runs with that empty
            // category's TenantId instead of failing at this step.
            var dashboardCategory = Repository.Select<Category>(dashboardCategoryId) ?? new Category();
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = Repository, TenantId = dashboardCategory.TenantId });

            // Deletion is refused with a model error while the category still holds dashboards.
            var dashboardDefinitions = Repository.GetDashboardsOfSpecificCategory(dashboardCategoryId);
            if (dashboardDefinitions != null)
            {
                if (dashboardDefinitions.Count > 0)
                {
                    // Cannot delete because have dashboards which need to delete first.
                    var errors = new ModelErrors();
                    errors.AddError(string.Empty, Messages.InvalidDeletingDashboardCategory);
                    throw new TelteraModelException(errors);
                }
            }

            // Retrieve sub categories
            var subCategories = Repository.GetReportDashboardCategoryByParent(dashboardCategoryId);
            if (subCategories != null)
            {
                if (subCategories.Count > 0)
                {
                    // Only direct subcategories returned for this parent are checked; a dashboard
                    // in any one of them blocks the delete.
                    foreach (var subCategory in subCategories)
                    {
                        dashboardDefinitions = Repository.GetDashboardsOfSpecificCategory(subCategory.Id);
                        if (dashboardDefinitions != null && dashboardDefinitions.Count > 0)
                        {
                            // Cannot delete because have dashboards which need to delete first.
                            var errors = new ModelErrors();
                            errors.AddError(string.Empty, Messages.InvalidDeletingDashboardCategory);
                            throw new TelteraModelException(errors);
                        }
                    }
                }
            }

            // The category and its subcategories are removed in one repository call; success means
            // at least one row was deleted.
            var rep = new List<Category> { new Category { Id = dashboardCategoryId } };
            rep.AddRange(subCategories);
            var deletedCount = Repository.DeleteReportCategory(rep);
            return deletedCount > 0;
        }

        /// <summary>
        /// Keeps the common filters that match a filter field of some part's report, orders them by
        /// dashboard layout and renumbers them.
        /// </summary>
        private List<CommonFilterField> ResolveCommonFilters(List<CommonFilterField> commonFilterFields,
            List<DashboardPart> dashboardParts, int commFieldValueSettingId, List<QuerySourceField> querySources)
        {
            // An empty list is returned as is, without loading any report.
            if (!commonFilterFields.Any())
            {
                return commonFilterFields;
            }

            var rep = new List<CommonFilterField>();

            // Parts are visited by section and then by position, so the result order follows the
            // dashboard layout and the first matching part decides where a filter is placed.
            foreach (var dbPart in dashboardParts.OrderBy(x => x.SectionIndex).ThenBy(x => x.Index))
            {
                // ReportId.Value throws when a part has no report.
                var report = Repository.GetReport(
                    dbPart.ReportId.Value,
                    ReportProperty.DataFields | ReportProperty.ReportParameters,
                    GetReportConnectionParams,
                    null,
                    ReportExtraProperty.ReportFilterCommonField);


                // Reports without filters contribute nothing and are skipped.
                if (report.ReportFilter == null || report.ReportFilter.FilterFields == null) continue;

                if (!report.ReportFilter.FilterFields.Any()) continue;
                var reportFilterFileds = report.ReportFilter.FilterFields.OrderBy(x => x.Position).ToList();
                foreach (var reportFilterFiled in reportFilterFileds)
                {
                    var quFiled = querySources.FirstOrDefault(x => x.Id == reportFilterFiled.FieldId);
                    if (quFiled == null) continue;
                    var fieldName = quFiled.Name;
                    // In CommonFields mode the alias is used when set, and the key leaves out the
                    // field id. Same-named fields from different query sources therefore match the
                    // same common filter.
                    if (commFieldValueSettingId == (int)CommonFilterValue.CommonFields)
                    {
                        fieldName = string.IsNullOrEmpty(quFiled.Alias) ? quFiled.Name : quFiled.Alias;
                    }

                    // Example: operator 3 on a field named Region with alias Area and id G gives
                    // "3|Area" in CommonFields mode and "3|Region|G" otherwise. Common filter
                    // values are matched on this prefix.
                    var tempValue = string.Format("{0}|{1}",
                        reportFilterFiled.OperatorId,
                        (commFieldValueSettingId == (int) CommonFilterValue.CommonFields)
                            ? fieldName
                            : string.Format("{0}|{1}", fieldName, quFiled.Id));
                    var common = commonFilterFields.FirstOrDefault(x => x.Value.StartsWith(tempValue));
                    // A common filter already collected is skipped, so each one appears once even
                    // when several reports match it.
                    var duplicateCommon = rep.FirstOrDefault(x => x.Value.StartsWith(tempValue));
                    if (common != null && duplicateCommon == null)
                    {
                        rep.Add(common);
                    }
                }
            }

            // Indexes are reassigned as 0, 1, 2 and so on in result order, overwriting the
            // previous Index on the returned common filter objects.
            var index = 0;
            rep.ForEach(x => x.Index = index++);
            return rep;
        }
    }
}
