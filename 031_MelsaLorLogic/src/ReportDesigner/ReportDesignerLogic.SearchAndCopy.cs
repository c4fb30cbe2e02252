/*
 * Lists, searches and copies reports or report templates for the report designer.
 * GetReportsOrTemplates2 checks tenant access and then loads categories. Unfiltered requests at
 * the tree root come from a per-user cache; other requests go to the repository. It can hash the
 * categories, then hands them to ReportCommon for tree paging. The two search methods narrow the
 * criterion to visible categories, query the repository and filter the result by permission.
 * CopyReport authorizes and validates the source, loads its stored definition, saves it under a
 * new key and clears the source report's caches.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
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
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Exceptions;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        /// <summary>
        /// Returns one page of the category tree. hashCode is overwritten only when
        /// criterion.IncludeHashcode is set; otherwise it keeps the value the caller passed in.
        /// </summary>
        public List<MelsaLor.Framework.Models.Category> GetReportsOrTemplates2(
            ReportDashboardSearchCriteria criterion, ref string hashCode, Dictionary<string, object> treePagingInfo,
            bool allowGetFromCache = false)
        {
            // Tenant access is checked before any module check or data read, so an unauthorized
            // tenant never reaches the repository.
            AuthorizationService
                .Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(
                    new TenantAccessHandlerContext { Repository = this.Repository, TenantId = criterion.TenantId });

            // Listing reports requires the report module, while listing templates narrows the
            // criterion's category type to the enabled modules instead.
            if (criterion.Type == CategoryType.Report)
            {
                CheckReportTypeModule();
            }

            if (criterion.Type == CategoryType.ReportTemplate)
            {
                RestrictCategoryTypeByModule(criterion);
            }

            List<MelsaLor.Framework.Models.Category> categories;

            // Wrapped in a delegate so the repository is queried only when it is actually needed:
            // on a cache miss or for a filtered request.
            Func<List<MelsaLor.Framework.Models.Category>> getOrigin = () =>
            {
                List<MelsaLor.Framework.Models.Category> origin = this.Repository.GetReportsOrTemplates(criterion);
                return origin;
            };

            // A request is at the beginning of the tree when ParentIds is null or empty.
            bool isBeginningTree = criterion.ParentIds == null || criterion.ParentIds.Any() == false;
            // Only an unfiltered root request uses the cache, keyed by tenant, current user id
            // (null when no user is set) and type. For example, the first dashboard load is
            // cached, while expanding a node, which sets ParentIds, always reads the repository.
            if (this.IsEmptyCategorySearch(criterion) && isBeginningTree)
            {
                categories = AppCache.Instance.GetOrAddUserReportList(criterion.TenantId, UserContext.Current?.CurrentUser?.Id, criterion.Type, getOrigin);
            }
            else
            {
                categories = getOrigin();
            }

            // The timing is logged even when no hash is computed, in which case it records close
            // to zero.
            var stopwatch = Stopwatch.StartNew();
            if (criterion.IncludeHashcode)
            {
                hashCode = GetHashCodeReport(categories);
            }

            stopwatch.Stop();
            this.LogReportMessage("GetHashCodeReport", stopwatch.ElapsedMilliseconds);



            stopwatch = Stopwatch.StartNew();
            // Passed as a delegate so PagingTreeCategoryHandler can read the global report
            // settings only when it needs them.
            Func<ReportSetting> getGlobalReport = this.GetReportSettings;

            var treeResult = ReportCommon.PagingTreeCategoryHandler(criterion, categories, treePagingInfo, false, getGlobalReport);
            stopwatch.Stop();
            this.LogReportMessage("PagingTreeCategoryHandler", stopwatch.ElapsedMilliseconds);

            return treeResult;
        }

        /// <summary>
        /// Returns a flat, permission-filtered list of matching categories without tree paging.
        /// </summary>
        public List<MelsaLor.Framework.Models.Category> SearchReportsOrTemplates(ReportDashboardSearchCriteria criterion)
        {
            if (criterion.Type == CategoryType.Report)
            {
                CheckReportTypeModule();
            }

            // Set default visible categories on criterion if user doesn't have Reports.ReadReports.CanAccessCategories permission
            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(criterion, AvailableCategoryType.ReportTemplate);
            // The offset must be on the criterion before the repository query, which receives the
            // whole criterion.
            criterion.TimestampOffset = this.GetTimestampOffset(advancedSettingLogic);
            List<MelsaLor.Framework.Models.Category> result = this.Repository.SearchReportsOrTemplates(criterion);
            // The visibility fields set for the query are cleared before permission filtering, so
            // FilterCategoriesByPermission receives the criterion without them. The caller's
            // criterion object is left cleared as well.
            criterion.VisibleCategoryIds = new List<Guid>();
            criterion.VisibleSubCategoryIds = new List<Guid>();
            criterion.VisibleGlobalUncategorized = false;
            criterion.VisibleLocalUncategorized = false;

            return FilterCategoriesByPermission(result, criterion, false);
        }

        /// <summary>
        /// Builds a paged tree from a search result and writes TotalResult and IsLastLeaf into
        /// treePagingInfo.
        /// </summary>
        [Obsolete("SearchReportsOrTemplates2 is deprecated, please use GetReportsOrTemplates2 instead.")]
        public List<MelsaLor.Framework.Models.Category> SearchReportsOrTemplates2(
            ReportDashboardSearchCriteria criterion, Dictionary<string, object> treePagingInfo)
        {
            if (criterion.Type == CategoryType.Report)
            {
                CheckReportTypeModule();
            }

            // Set default visible categories on criterion if user doesn't have Reports.ReadReports.CanAccessCategories permission
            ReportDashboardCategoryFilter.SetVisibleCategoryForSearchingCriteria(criterion, AvailableCategoryType.ReportTemplate);
            criterion.TimestampOffset = this.GetTimestampOffset(advancedSettingLogic);
            List<MelsaLor.Framework.Models.Category> result = this.Repository.SearchReportsOrTemplates(criterion);
            // Unlike SearchReportsOrTemplates, only the category id lists are cleared here; the
            // uncategorized flags keep the values set for the query.
            criterion.VisibleCategoryIds = new List<Guid>();
            criterion.VisibleSubCategoryIds = new List<Guid>();
            result = this.FilterCategoriesByPermission(result, criterion);

            // build Globle category
            if (criterion.IncludeGlobalCategory)
            {
                // The global category is added before paging info is computed, so its items are
                // included in the totals.
                result = ReportCommon.BuildGlobalCategory(result, this.GetReportSettings);
            }

            ReportCommon.GetTreePagingInfo(result, treePagingInfo, false);

            // after GetTreePagingInfo, sub category counted in treePagingInfo
            // but when paging, we need to exclude sub category
            var total = (int) treePagingInfo["TotalResult"];
            // Example: a TotalResult of 50 with subcategories holding 5 and 3 items becomes 42.
            total = total - result.SelectMany(s => s.SubCategories).Sum(c => c.TotalItems);
            treePagingInfo["TotalResult"] = total;

            MelsaLor.Framework.Models.HierachyComparer.IHierarchyComparable rootObject = null;
            MelsaLor.Framework.Models.HierachyComparer.IHierarchyComparable firstFoundObject = null;
            // Walks the ParentIds path through the result, skipping SkipItems entries. It fills
            // rootObject with the top of the path and firstFoundObject with the node reached.
            var origin = ReportCommon.FindObjectByFullPath(
                result, criterion.ParentIds, criterion.SkipItems, ref rootObject, ref firstFoundObject);

            var hasMore = false;
            // Takes up to PageSize nodes starting at zero. hasMore is set by reference and
            // reported to the caller as IsLastLeaf.
            var filteredResult = ReportCommon.BuildPagingTree(origin, 0, criterion.PageSize, true, ref hasMore)
                .Cast<Category>().ToList();
            treePagingInfo["IsLastLeaf"] = hasMore;

            // When the request goes deeper than one level, the page is attached under the found
            // node and the whole root branch is returned, so the caller receives the full path
            // down to the page.
            if (criterion.ParentIds != null && criterion.ParentIds.Count > 1)
            {
                firstFoundObject.AddChilds(filteredResult.Cast<MelsaLor.Framework.Models.HierachyComparer.IHierarchyComparable>().ToList());
                return new List<Category> { (Category)rootObject };
            }

            return filteredResult;
        }

        /// <summary>
        /// Runs category, report and permission checks against the copy's target tenant and
        /// categories. The user must be able to create reports, and a global report additionally
        /// requires a system administrator at system level. The optional permission holds when the
        /// report has a source tenant but no tenant id.
        /// </summary>
        protected void AuthorizeForCopyReport(ReportDefinition report)
        {
            var handlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>()
                            {
                                new ReportCategoryAccessAuthorizeHandler(),
                                new ReportAccessAuthorizeHandler(),
                                new ReportPermissionAccessAuthorizeHandler() 
                            };

            var context = new ReportHandlerContextBase(this.extensibility);
            context.ReportId = report.Id;
            context.DestinationTenantId = report.TenantId;
            context.Category = report.Category;
            context.SubCategory = report.SubCategory;
            context.CheckingSavableCategory = false;
            context.RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>
            {
                perm => perm.Reports.CanCreateNewReport.Value,
                perm => !report.IsGlobal || AuthorizationService.IsSystemAdminAtSystemLevel()
            };

            context.OptionalPermission = new List<Func<ReportDefinition, bool>>()
            {
                _ => report.SourceTenantId != null && report.TenantId == null &&
                    report.SourceTenantId != report.TenantId // convert template to report
            };

            AuthorizationService.Authorizes(handlers, context);
        }

        /// <summary>
        /// Same checks as copying, but the report access check runs before the category check, and
        /// overwriting an existing report is required instead of creating a new one.
        /// </summary>
        protected void AuthorizeForMoveReport(ReportDefinition report)
        {
            var handlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>()
                           {
                              new ReportAccessAuthorizeHandler(), 
                              new ReportCategoryAccessAuthorizeHandler(), 
                              new ReportPermissionAccessAuthorizeHandler()
                           };

            var context = new ReportHandlerContextBase(this.extensibility);
            context.ReportId = report.Id;
            context.DestinationTenantId = report.TenantId;
            context.Category = report.Category;
            context.SubCategory = report.SubCategory;
            context.CheckingSavableCategory = false;
            context.RequiredUserRolePermissions = new List<Expression<Func<Permission, bool>>>
            {
                perm => perm.Reports.Actions.OverwriteExistingReport,
                perm => !report.IsGlobal || AuthorizationService.IsSystemAdminAtSystemLevel()
            };

            context.OptionalPermission = new List<Func<ReportDefinition, bool>>()
            {
             _ => report.SourceTenantId != null && report.TenantId == null &&
             report.SourceTenantId != report.TenantId // convert template to report
            }; 

            AuthorizationService.Authorizes(handlers, context);
        }

        /// <summary>
        /// Copy report with new id
        /// </summary>
        public Guid? CopyReport(ReportDefinition report)
        {
            // Copying a template requires the report module to be enabled.
            if (report.Type == CategoryType.ReportTemplate)
            {
                CheckReportTypeModule();
            }

            // Default tenants are filled into the category and subcategory before authorization,
            // so the handlers see the final destination.
            this.AssignDefaultTenantId(new[] { report.Category, report.SubCategory });
            this.AuthorizeForCopyReport(report);
            report.ValidateCategory();
            var newReport = new ReportDefinition(report);
            // Guid.Empty marks the definition as new rather than an update of the source.
            newReport.Id = Guid.Empty; //ensur action is copy

            this.CopyCategory(newReport, report);
            // Category preparation and savability checks run on the source report object, not on
            // the copy.
            this.PrepareReportCategories(report);
            this.ValidateSavableCategories(report);

            // set new report name
            this.ValidateReportName(newReport);

            // load save report data
            var oldReportId = report.Id;

            // When no history definition is found, the
            // report is reloaded from the repository, so the saved copy comes from stored data
            // rather than the caller's object.
            var inMemoryDefinition = this.LoadReportHistoryDefinition(oldReportId, report.Version);


            // A historical definition for the requested version takes priority; otherwise the
            // current stored report is loaded by id.
            if (inMemoryDefinition != null)
            {
                newReport = inMemoryDefinition;
            }
            else
            {
                newReport = this.Repository.GetReport(report.Id, this.GetTenantReportParams, null);
            }

            this.CloneReportDefinition(newReport, report);
            // The category is copied again because newReport now refers to the loaded definition,
            // not the object built earlier.
            this.CopyCategory(newReport, report);
            this.CheckReportPartModules(newReport);
            // Whether the source is a global report decides how stored-procedure parameter filters
            // are updated on the copy.
            var globalReportIds = this.Repository.GetGlobalReportIdsByIds(new List<Guid>() { report.Id });
            var isGlobalReport = globalReportIds.Any();
            this.UpdateParamFilterForStoreProcedure(newReport, isGlobalReport);

            // A null Key with overwriting disabled makes ResolveReportForSaving create a new
            // report in the source's tenant.
            var reportKey = new ReportKey() { Key = null, TenantId = report.TenantId };
            // new report
            var savingResult = this.ResolveReportForSaving(reportKey, newReport, ReportSection.All, saveDataSourceOwner: false, overwriteWhenSaveReport: false);

            // The source report's caches are invalidated and cleared only after the copy has been
            // saved.
            this.InvalidateReportCache(report.Id);

            this.ClearReportCache(report);


            // Returns the key assigned to the new report; the type allows null.
            return savingResult.ReportKey.Key;
        }
    }
}
