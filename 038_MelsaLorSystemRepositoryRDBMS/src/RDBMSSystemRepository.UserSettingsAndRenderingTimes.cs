/*
 * Runs the repository's user, role, permission, setting, category, rendering-time and
 * temporary-data operations against the relational store, mostly by passing a named SQL text from
 * Queries with an anonymous or entity parameter object to the class's Query, Execute, Select and
 * SelectByField helpers. Single-row lookups take the first row with FirstOrDefault, so they yield
 * null or the type's default when nothing matches. Only a few methods add logic of their own:
 * tenant-aware email setting resolution, category pruning, running averages of rendering time, and
 * merging draft and published report accesses.
 */
#region using

using System;
using MelsaLor.Framework;
using Dapper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.SystemRepository;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.Exporting;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Linq.Expressions;
using MelsaLor.Framework.Models;
using System.Data;

#endregion

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public User GetUserByUserNameAndTenantDisplayId(User user, Func<bool> allowDuplicateUser)
        {
            // The delegate is invoked on every call. When it returns true, the lookup is narrowed
            // by tenant display id, and a blank or whitespace id is sent as null. Otherwise the
            // user is matched by user name alone and the first row wins.
            return allowDuplicateUser.Invoke()
                ? Query<User>(Queries.GetUserByUserNameAndTenantDisplayIds, new { user.UserName, TenantDisplayId = !string.IsNullOrWhiteSpace(user.TenantDisplayId) ? user.TenantDisplayId : null }).FirstOrDefault()
                : SelectByField<User>(c => c.UserName, user.UserName).FirstOrDefault();
        }

        public User GetUserByUserNameAndTenantDisplayName(User user, Func<bool> allowDuplicateUser)
        {
            // Same choice as the display-id lookup, but TenantName is passed unchanged, with no
            // blank-to-null conversion.
            return allowDuplicateUser.Invoke()
                ? Query<User>(Queries.GetUserByUserNameAndTenantDisplayName, new { user.UserName, user.TenantName }).FirstOrDefault()
                : SelectByField<User>(c => c.UserName, user.UserName).FirstOrDefault();
        }

        public List<Role> GetAllRoleOfUser(Guid userId)
        {
            return Query<Role>(Queries.GetAllRoleOfUser, new { UserId = userId });
        }

        public List<Guid> GetDeletedQuerySourcesById(List<Guid> querySourceIds)
        {
            // The SQL text is built from the id list itself rather than from a parameter object.
            return Query<Guid>(Queries.GetDeletedQuerySourcesById(querySourceIds));
        }

        public List<ExportMarginTypeSetting> GetDefaultExportMarginSetting()
        {
            return Query<ExportMarginTypeSetting>(Queries.GetDefaultExportMarginSetting);
        }

        public EmailSetting GetEmailSetting(Guid? tenantId)
        {
            // One query can return both the tenant's row and the global row with a null TenantId,
            // and each is then picked out by TenantId.
            var emailSettings = Query<EmailSetting>(Queries.GetEmailSetting, new { TenantId = tenantId });
            var emailSettingForSpecificTenant = emailSettings.FirstOrDefault(e => e.TenantId == tenantId);
            var emailSettingForGlobalTenant = emailSettings.FirstOrDefault(e => e.TenantId == null);

            // With no tenant, the global row is returned, or null if there is none.
            if (!tenantId.HasValue) return emailSettingForGlobalTenant;

            // A tenant row flagged UseSystemConfiguration takes the global row's values but keeps
            // its own Id and TenantId. For example, tenant row Id A with global row Id B returns
            // B's values carrying Id A. The global object is changed in place.
            if (emailSettingForSpecificTenant != null && emailSettingForSpecificTenant.UseSystemConfiguration && emailSettingForGlobalTenant != null)
            {
                emailSettingForGlobalTenant.Id = emailSettingForSpecificTenant.Id;
                emailSettingForGlobalTenant.UseSystemConfiguration = true;
                emailSettingForGlobalTenant.TenantId = emailSettingForSpecificTenant.TenantId;
                return emailSettingForGlobalTenant;
            }

            // Reached when the tenant row is missing, not flagged, or there is no global row. It
            // returns the tenant row as stored, or null.
            return emailSettingForSpecificTenant;
        }

        public Guid? GetReportIdByCategoryNameAndSubCategoryName(ReportValidation reportValidation)
        {
            var reportEntry = Query<Report>(Queries.GetReportIdByCategoryNameAndSubCategoryName, reportValidation).FirstOrDefault();
            // Returns null when no report matches the category and subcategory.
            return reportEntry == null ? null : reportEntry.Id;
        }

        public void RemoveCategoryHasNoReportDashboard(List<Category> categories, CategoryType type)
        {
            // Each category and each non-empty subcategory list is first marked through the report
            // helper for CategoryType.Report, or through the dashboard helper for any other type.
            foreach (var category in categories)
            {
                switch (type)
                {
                    case CategoryType.Report:
                        {
                            SetCategoryDeletableByReports(category);
                            break;
                        }
                    default:
                        {
                            SetCategoryDeletableByDashboards(category);
                            break;
                        }
                }

                if (category.SubCategories != null && category.SubCategories.Count > 0)
                {
                    foreach (var subCategory in category.SubCategories)
                    {
                        switch (type)
                        {
                            case CategoryType.Report:
                                {
                                    SetCategoryDeletableByReports(subCategory);
                                    break;
                                }
                            default:
                                {
                                    SetCategoryDeletableByDashboards(subCategory);
                                    break;
                                }
                        }
                    }
                }
            }

            // A top-level category is dropped on its own Reports and Dashboards only, whatever its
            // subcategories hold. The list passed in is changed in place.
            categories.RemoveAll(c => (c.Reports == null || c.Reports.Count == 0) && (c.Dashboards == null || c.Dashboards.Count == 0));
            categories.ForEach(
                                c =>
                                {
                                    // SubCategories may be null here, as in the loop above, so
                                    // it is checked before pruning.
                                    if (c.SubCategories != null)
                                    c.SubCategories.RemoveAll(
                                        sub => (sub.Reports == null || sub.Reports.Count == 0) && (sub.Dashboards == null || sub.Dashboards.Count == 0));
                                });
        }

        public List<RoleDetail> GetRoleDetailsByUserIdAndTenantId(Guid userId, Guid? tenantId)
        {
            return Query<RoleDetail>(Queries.GetRolesByUserIdAndTenantId, new { userId, tenantId }).ToList();
        }

        public List<RoleDetail> GetRolePermissionByRoleIds(List<Guid> roleIds)
        {
            return Query<RoleDetail>(Queries.GetRolePermissionByRoleIds(roleIds)).ToList();
        }

        public List<QuerySourceField> GetAllDisallowDistinctFields(List<ReportDataSource> reportDataSource)
        {
            // A null or empty list returns an empty list without querying.
            if (reportDataSource == null || reportDataSource.Count == 0) return new List<QuerySourceField>();

            return Query<QuerySourceField>(Queries.GetAllDisallowDistinctFields(reportDataSource.Select(c => c.QuerySourceId).ToList()));
        }

        public string GetFullNameByUserId(Guid? userId)
        {
            // Never returns null. A null id, an unknown user and an empty FullName all yield an
            // empty string.
            if (!userId.HasValue) return string.Empty;

            var user = SelectByField<User>(c => c.Id, userId).FirstOrDefault();

            if (user == null)
                return string.Empty;

            if (!string.IsNullOrEmpty(user.FullName))
                return user.FullName;

            return string.Empty;
        }

        public List<User> GetAllAdminUser()
        {
            return Query<User>(Queries.GetAllAdminUser);
        }

        /// <summary>
        /// Updates the running average of rendering time from the stored count and average. For
        /// example, a stored 2.0 over 3 views plus a new 4.0 gives NumberOfView 4 and (2.0*3+4.0)/4
        /// = 2.5, rounded to five places. The stored row must be read before the incoming values
        /// are replaced.
        /// </summary>
        public bool UpdateReportRenderingTime(ReportDefinition report)
        {
            var reportInDb = Select<ReportDefinition>(report.Id);
            report.NumberOfView = reportInDb.NumberOfView + 1;
            report.RenderingTime = Math.Round(((reportInDb.RenderingTime * reportInDb.NumberOfView) + report.RenderingTime) / report.NumberOfView, 5);
            report.LastViewed = DateTime.UtcNow;
            // The same entity, now holding the new count, average and UTC LastViewed, is the
            // parameter object. True is returned whatever Execute reports.
            Execute(Queries.UpdateReportRenderTimeAndNumberOfView, report);
            return true;
        }

        /// <summary>
        /// Same running-average update as for reports, applied to the dashboard's stored count and
        /// time.
        /// </summary>
        public bool UpdateDashboardRenderingTime(DashboardDefinition dashboard)
        {
            var dashboardInDb = Select<DashboardDefinition>(dashboard.Id);
            dashboard.NumberOfView = dashboardInDb.NumberOfView + 1;
            dashboard.RenderingTime = Math.Round(((dashboardInDb.RenderingTime * dashboardInDb.NumberOfView) + dashboard.RenderingTime) / dashboard.NumberOfView, 5);
            dashboard.LastViewed = DateTime.UtcNow;
            Execute(Queries.UpdateDasboardRenderTimeAndNumberOfView, dashboard);
            return true;
        }

        public int UpdateLastEditedSecurityQuestion(User user)
        {
            // Returns Execute's integer result unchanged.
            return Execute(Queries.UpdateLastEditedSecurityQuestion, user);
        }

        /// <summary>
        /// This explicit interface implementation can only be called through an ISystemRepository
        /// reference.
        /// </summary>
        PerformanceStatisticsTrend ISystemRepository.CalculatePerformanceStatisticsTrend()
        {
            return Query<PerformanceStatisticsTrend>(Queries.CalculatePerformanceStatisticsTrend).FirstOrDefault();
        }

        public PerformanceStatisticsTrend GetLatestPerformanceStatisticsTrend()
        {
            return Query<PerformanceStatisticsTrend>(Queries.GetLatestPerformanceStatisticsTrend).FirstOrDefault();
        }

        public List<Guid> GetActiveConnectionStringsServerTypeId()
        {
            var connections = Query<Connection>(Queries.GetActiveConnectionString);
            // Returns one server type id per active connection, with duplicates kept.
            return connections.Select(e => e.ServerTypeId).ToList();
        }

        public List<RoleDetail> GetAllRolesPermission()
        {
            return Query<RoleDetail>(Queries.GetAllRolesPermission);
        }

        public List<UserDetail> GetSystemAdminUsers()
        {
            return Query<UserDetail>(Queries.GetSystemAdminUsers);
        }

        public List<UserRole> GetAllUserRoles()
        {
            return Query<UserRole>(Queries.GetAllUserRoles);
        }


        public ReportDefinition GetReportWithOnlyAccesses(Guid reportId)
        {
            List<UserPermission> permissions = new List<UserPermission>();
            // When a draft exists, its accesses are the starting list. The published permission
            // rows for the same report id are then merged into it.
            var draftReport = GetReportAsDraft(reportId);
            if (draftReport != null)
            {
                permissions = draftReport.Accesses;
            }
            var publishedReportPermissions = SelectByField<UserPermission>(e => e.ReportId, reportId);
            permissions = permissions.Merge(publishedReportPermissions);
            // The result is a shell with only Id and Accesses set.
            return new ReportDefinition { Id = reportId, Accesses = permissions };
        }

        public DashboardDefinition GetDashboardWithOnlyAccesses(Guid dashboardId)
        {
            var dashboard = GetDashboard(dashboardId, false);
            // Never null. A missing dashboard gives a new DashboardDefinition with default fields.
            return dashboard ?? new DashboardDefinition();
        }


        public int CountAllTenants()
        {
            // Gives 0 if the query returns no row.
            return Query<int>(Queries.CountAllTenants).FirstOrDefault();
        }

        public bool IsDuplicatedUserNames()
        {
            var numberOfUsers = Query<int>(Queries.CountAllUsers).FirstOrDefault();
            var numberOfDistinctUsers = Query<int>(Queries.CountAllDistinctUsers).FirstOrDefault();
            // Any difference between the total and the distinct count is reported as duplicated
            // user names.
            if (numberOfDistinctUsers != numberOfUsers)
            {
                return true;
            }

            return false;
        }

        public bool DeleteTemporaryData(DateTime modified)
        {
            // The cutoff is passed as the Time parameter, and true is returned whatever Execute
            // reports.
            Execute(Queries.DeleteOldTemporaryData, new { Time = modified });
            return true;
        }

        public void DeleteTemporaryDataById(List<Guid> dataIds)
        {
            // A null or empty list returns before any SQL is built or run.
            if (dataIds == null || dataIds.Count == 0) return;

            var sql = Queries.DeleteTemporaryDataByIds(dataIds);
            Execute(sql);
        }
    }
}
