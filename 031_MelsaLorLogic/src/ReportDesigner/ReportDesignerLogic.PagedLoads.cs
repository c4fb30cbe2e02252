/*
 * Lists report definitions and their schedules for the current user, and passes access-entry
 * paging straight to the repository. For report definitions, it loads rows from the repository,
 * then narrows them in memory by global and per-report permission filters, by category, and by
 * per-report access rights. It then pages the result and shifts timestamps on the page items only.
 * For schedules, it first checks permissions against the report. It then marks the request with
 * the caller's id and ownership before the repository query. Each loader changes the request
 * object it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess.Handler;
using MelsaLor.Logic.Authorization.AuthorizeHandler.ReportAccess;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic.ReportDesigner
{
    public partial class ReportDesignerLogic : BusinessLogicBase, IReportDesignerLogic
    {
        public PagedResult<List<ReportDefinition>> LoadReportDefinitions(ReportPagedRequest reportPagedRequest)
        {
            reportPagedRequest.RemoveEmptyCriteria();
            // The offset is stored on the request for the repository query and kept locally for
            // the timestamp shift on the page items.
            var timestampOffset = GetTimestampOffset(advancedSettingLogic);
            reportPagedRequest.TimestampOffset = timestampOffset;
            var reports = Repository.LoadReportDefinitions(reportPagedRequest);

            //authorize by user/role
            reports = ReportPermissionFilter.FilterGlobalReports(reports, Repository, extensibility);
            reports = ReportPermissionFilter.FilterReport(reports, Repository, extensibility);

            // Callers with full report and dashboard access skip the category filter.
            var hasFullReportAccess = AuthorizationService.HasPermission(x => x.FullReportAndDashboardAccess);
            if (!hasFullReportAccess)
            {
                //authorize by category
                //filter not assign to a category reports
                var includedCategories = new { CategoryIds = new List<Guid>(), SubCategoryIds = new List<Guid>() };
                // If any part of the permission chain is null, the list is empty, so every report
                // is dropped unless the filter's Guid.Empty fallback happens to match.
                var categories = UserContext.Current?.Permissions?.Reports?.ReportCategoriesSubcategories?.CategoryAccessibility?.Categories ?? new List<Category>();
                var subCategories = categories.SelectMany(c => c.SubCategories).SelectMany(c => c.SubCategories).ToList();
                // The category list takes the Ids of each category's first-level SubCategories,
                // not the top-level category Ids. The subcategory list takes the level below that.
                includedCategories = new 
                { 
                    CategoryIds = categories.SelectMany(c => c.SubCategories).Select(c => c.Id).ToList(),
                    SubCategoryIds = subCategories.Select(c => c.Id).ToList()
                };                

                // A null CategoryId or SubCategoryId becomes Guid.Empty, so reports with no
                // category only pass if Guid.Empty is in a list.
                reports = reports.Where(x =>
                    includedCategories.CategoryIds.Contains(x.CategoryId ?? Guid.Empty) ||
                    includedCategories.SubCategoryIds.Contains(x.SubCategoryId ?? Guid.Empty))
                .ToList();
            }

            var currentUserId = UserContext.Current.CurrentUser?.Id;
            var rolePermissions = new List<UserPermission>();

            var finalReports = new List<ReportDefinition>();
            // Reports whose CreatedBy matches Constants.AdminUserName (current-culture,
            // case-insensitive) skip the access-right lookup. All other reports, including those
            // with null CreatedBy, go through it.
            var creatorReportIds = reports.Where(x => x.CreatedBy != null && string.Compare(x.CreatedBy, Constants.AdminUserName, StringComparison.CurrentCultureIgnoreCase) == 0).Select(x=> x.Id).ToList();
            var nonCreatorReportIds = reports.Where(x => x.CreatedBy == null || string.Compare(x.CreatedBy, Constants.AdminUserName, StringComparison.CurrentCultureIgnoreCase) != 0).Select(x => x.Id).ToList();

            // Access rights for all non-admin reports are fetched in one repository call, and only
            // when there is at least one such report.
            if (nonCreatorReportIds.Count() >0)
            {
                rolePermissions = Repository.GetReportListAccessRights(nonCreatorReportIds, currentUserId);
            }

            // ExcludeIds is defaulted to an empty list on the request itself, so the Contains
            // checks below never see null.
            reportPagedRequest.ExcludeIds = reportPagedRequest.ExcludeIds ?? new List<Guid>();
            foreach (var report in reports)
            {
                if (creatorReportIds.Contains(report.Id))
                {
                    if (!reportPagedRequest.ExcludeIds.Contains(report.Id))
                    {
                        finalReports.Add(report);
                    }
                    continue;
                }

                // Each report is judged only on the permission rows that carry its Id. Any right
                // other than NoAccess keeps it.
                var accessRight = ReportPermissionFilter.GetReportAccessRight(rolePermissions.Where(x => x.ReportId == report.Id).ToList(), currentUserId);
                if (accessRight != ReportAccessRight.NoAccess)                 
                {
                    if (!reportPagedRequest.ExcludeIds.Contains(report.Id))
                    {
                        finalReports.Add(report);
                    }
                }
            }
            
            // The request's sort orders are cleared before the filtered list is paged in memory.
            reportPagedRequest.SortOrders = new List<SortOrder>();
            var result = PagingUtil.CreatePageResult(finalReports, reportPagedRequest);

            // Only reports on the returned page get the timestamp shift and a report-part lookup,
            // one repository call each.
            foreach (var report in result.Result)
            {
                //Convert datetime to utc or to local time
                report.Created = report.Created.HasValue ? report.Created.Value.AddHours(Convert.ToDouble(timestampOffset)) : report.Created;
                report.Modified = report.Modified.HasValue ? report.Modified.Value.AddHours(Convert.ToDouble(timestampOffset)) : report.Modified;
                report.ReportPart = Repository.SelectByField<ReportPartDefinition>(x => x.ReportId, report.Id);
            }

            return result;
        }

        public PagedResult<List<UserPermission>> LoadAccesses(AccessPagedRequest accessPagedRequest)
        {
            accessPagedRequest.RemoveEmptyCriteria();
            // Empty criteria are removed before the repository applies the paging.
            return Repository.LoadAccesses(accessPagedRequest);
        }

        
        public PagedResult<List<Subscription>> LoadReportSchedules(SubscriptionPagedRequest subscriptionPagedRequest)
        {
            // ReportId must be set. Reading .Value on a null ReportId throws before any permission
            // check.
            var reportId = subscriptionPagedRequest.ReportId.Value;
            var isEditAccess = ReportExists(reportId);
            // An existing report is authorized by both report handlers and needs the Schedule
            // permission, with CanSaveAsReport as an optional permission. A report that does not
            // exist needs both CanCreateNewReport and Schedule.
            if (isEditAccess)
            {
                var handlers = new List<IAuthorizationValidatorHandler<ReportHandlerContextBase>>()
                {
                    new ReportAccessAuthorizeHandler(),
                    new ReportPermissionAccessAuthorizeHandler()
                };
                var authorizeService = new ReportHandlerContextBase(extensibility)
                {
                    ReportId = reportId,
                    RequiredUserRolePermissions = new List<Expression<Func<Framework.Models.Permissions.Permission, bool>>>()
                    {
                        x => x.Reports.Actions.Schedule
                    }
                };
                authorizeService.OptionalPermission = new List<Func<ReportDefinition, bool>>()
                {
                    x => CanSaveAsReport(x)
                };
                AuthorizationService.Authorizes(handlers, authorizeService);
            }
            else
            {
                var authorizeService = new ReportHandlerContextBase(extensibility);
                authorizeService.RequiredUserRolePermissions = new List<Expression<Func<Framework.Models.Permissions.Permission, bool>>>()
                {
                    x => x.Reports.CanCreateNewReport.Value,
                    x => x.Reports.Actions.Schedule
                };
                AuthorizationService.Authorize<ReportHandlerContextBase, ReportPermissionAccessAuthorizeHandler>(authorizeService);
            }
            subscriptionPagedRequest.RemoveEmptyCriteria();
            subscriptionPagedRequest.IsSubscription = true;

            var isOwner = false;
            // The report loaded here gives the access right used to decide ownership.
            var report = GetReportForRendering(reportId, out isOwner);

            var reportScheduleView = GetAccessRightForDefinition(report);
            // FullAccess on the definition counts as ownership, just as being the creator does.
            var isReportOwner = reportScheduleView == ReportAccessRight.FullAccess;
            var createdById = UserContext.Current?.CurrentUser?.Id;
            subscriptionPagedRequest.CreatedById = createdById;
            var isReportCreator = IsCurrentUserReportOwner(reportId, createdById);
            // Either condition is enough to set IsReportingOwner, and CreatedById is set on the
            // request as well before the repository loads the subscriptions.
            subscriptionPagedRequest.IsReportingOwner = isReportCreator | isReportOwner;
            return Repository.LoadReportSchedules(subscriptionPagedRequest);
        }
    }
}
