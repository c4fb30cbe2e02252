/*
 * Reads and changes role permissions and role lookups, cleans up empty report and dashboard
 * categories, links query sources to reports, trims archived report versions and stores dashboard
 * drafts. Most methods pass an anonymous parameter object to a named query in Queries, or build
 * the query text from an id list, and then run it through the Query/Execute helpers or a
 * connection from OpenConnection. Version cleanup starts in DeleteArchivedVersionsOfReport. It
 * either deletes every archived version or calls ClearReportVersionFollowSetting, which picks the
 * oldest versions of each report and passes their ids to DeleteReportVersionByIds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Setting.ReportVersion;
using Dapper;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Linq.Expressions;
using Newtonsoft.Json;
using MelsaLor.Framework.Models;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public List<RoleDetail> GetAllRolesPermissions(Guid? tenantId)
        {
            return Query<RoleDetail>(Queries.GetAllRolesPermissions, new
            {
                tenantId = tenantId,
            });
        }

        public virtual void UpdateRolePermission(List<RoleDetail> roles)
        {
            // A null or empty list returns early, so no update command is issued.
            if (roles == null || roles.Count == 0)
            {
                return;
            }

            Execute(Queries.UpdateRolePermission, roles);
        }

        public List<UserPermission> GetUserPermissionBydDashboardReports<T>(List<Guid> dashboardReportIds) where T : class
        {
            using (var conn = OpenConnection())
            {
                // T only chooses which permission table name goes into the query text: Report
                // gives Folder_ReportPermission and any other type gives
                // Folder_DashboardPermission.
                if (typeof(T) == typeof(Report))
                    return conn.Query<UserPermission>(Queries.GetUserPermissionByDashboardReports(dashboardReportIds, "Folder_ReportPermission"))
                        .ToList();
                else
                    return conn.Query<UserPermission>(Queries.GetUserPermissionByDashboardReports(dashboardReportIds, "Folder_DashboardPermission"))
                        .ToList();
            }
        }

        public List<Role> GetRoleByTenants(List<Guid?> tenantIds)
        {
            var result = new List<Role>();
            using (var conn = OpenConnection())
            {
                // The query text has a format placeholder. A list containing Guid.Empty fills it
                // with Constants.AsTenantId, and any other list fills it with an empty string. A
                // null list throws here, at Contains.
                if (!tenantIds.Contains(Guid.Empty))
                {
                    result = conn.Query<Role>(string.Format(Queries.GetRoleByTenants(tenantIds), string.Empty)).ToList();
                }
                else
                {
                    result = conn.Query<Role>(string.Format(Queries.GetRoleByTenants(tenantIds), Constants.AsTenantId)).ToList();
                }

                // Every returned role is normalised with AddOrUpdateIgnoreCase before the list is
                // handed back.
                result.ForEach(r => r.AddOrUpdateIgnoreCase());
                return result;
            }
        }

        public List<Role> GetRoleByTenantsAndNames(List<Guid?> tenantIds, List<string> roleNames)
        {
            var result = new List<Role>();
            using (var conn = OpenConnection())
            {
                // This uses the same placeholder rule as GetRoleByTenants. The role names only
                // narrow the query text that Queries builds.
                if (!tenantIds.Contains(Guid.Empty))
                {
                    result = conn.Query<Role>(string.Format(Queries.GetRoleByTenantsAndNames(tenantIds, roleNames), string.Empty)).ToList();
                }
                else
                {
                    result = conn.Query<Role>(string.Format(Queries.GetRoleByTenantsAndNames(tenantIds, roleNames), Constants.AsTenantId)).ToList();
                }

                result.ForEach(r => r.AddOrUpdateIgnoreCase());
                return result;
            }
        }

        public List<Role> GetRoleByRoleIds(List<Guid?> roleIds)
        {
            using (var conn = OpenConnection())
            {
                // The placeholder rule matches the tenant lookups, but here the check is on the
                // role ids. Unlike the two methods above, the roles are returned without
                // AddOrUpdateIgnoreCase.
                if (!roleIds.Contains(Guid.Empty))
                {
                    return conn.Query<Role>(string.Format(Queries.GetRoleByRoleIds(roleIds), string.Empty)
                        ).ToList();
                }
                else
                {
                    return conn.Query<Role>(string.Format(Queries.GetRoleByRoleIds(roleIds), Constants.AsTenantId)
                        ).ToList();
                }
            }
        }

        public void DeleteEmptyReportCategory(CategoryType type)
        {
            Execute(Queries.DeleteEmptyReportCategory, new
            {
                RDLType = type
            });
        }

        public void DeleteEmptyDashboardCategory()
        {
            // Works like DeleteEmptyReportCategory, but the category type is fixed to Dashboard.
            Execute(Queries.DeleteEmptyDashboardCategory, new
            {
                RDLType = CategoryType.Dashboard
            });
        }

        public Guid GetServerTypeOfQuerySource(Guid querySourceId)
        {
            // When no row matches, FirstOrDefault yields the default Guid rather than throwing.
            return Query<Guid>(Queries.GetServerTypeOfQuerySource,
                new
                {
                    QuerySourceId = querySourceId
                }).FirstOrDefault();
        }

        public List<Guid> GetReportIdsByQuerySourceIds(List<Guid> querySourceIds)
        {
            // Returning early keeps an empty id list out of the query builder.
            if (querySourceIds == null || querySourceIds.Count == 0)
            {
                return new List<Guid>();
            }

            return Query<Guid>(Queries.GetReportIdsByQuerySourceIds(querySourceIds), null);
        }

        public virtual void UpdateReportPartDefinitionContents(List<ReportPartDefinition> reportParts)
        {
            if (reportParts == null || reportParts.Count == 0)
            {
                return;
            }

            Execute(Queries.UpdateReportPartDefinitionContent, reportParts);
        }

        public void UpdateCalculatedFields(List<QuerySourceField> calculatedFields)
        {
            if (calculatedFields == null || calculatedFields.Count == 0)
            {
                return;
            }

            Execute(Queries.UpdateCalculatedField, calculatedFields);
        }

        public List<Guid> GetReportIdsByConnectionId(Guid connectionId)
        {
            return Query<Guid>(Queries.GetReportIdsByConnectionId, new
            {
                ConnectionId = connectionId
            });
        }

        public int DeleteAllArchivedVersionsOfReport()
        {
            return Execute(Queries.DeleteAllArchivedVersionsOfReport);
        }

        public int UpdateStatusOfReportSetting(ReportSetting reportSetting)
        {
            return Execute(Queries.UpdateStatusOfReportSetting, reportSetting);
        }

        public int DeleteReportVersionByIds(List<Guid> Ids)
        {
            return Execute(Queries.DeleteReportVersionByIds(Ids));
        }

        public int DeleteArchivedVersionsOfReport(ReportSetting reportSetting)
        {
            // The checks run in order. When version history is not enforced, every archived
            // version is deleted.
            if (!reportSetting.EnforceVersionHistory)
            {
                return DeleteAllArchivedVersionsOfReport();
            }

            // A keep count of zero also deletes every archived version.
            if (reportSetting.NumOfArchivedVersionToKeep == 0)
            {
                return DeleteAllArchivedVersionsOfReport();
            }

            // With a positive keep count and RemoveArchivedVersions false, each report is trimmed
            // to its keep count. When RemoveArchivedVersions is true, nothing is deleted.
            if (!reportSetting.RemoveArchivedVersions)
            {
                ClearReportVersionFollowSetting(reportSetting);
            }

            // The trim path returns 0 even when rows were deleted.
            return 0;
        }

        public void ClearReportVersionFollowSetting(ReportSetting reportSetting)
        {
            // Only Id, Version and ReportId are selected, because the trim needs nothing else.
            var selects = new List<Expression<Func<ReportHistory, object>>>();
            selects.Add(h => h.Id);
            selects.Add(h => h.Version);
            selects.Add(h => h.ReportId);
            var reportVersions = SelectColumnsAll<ReportHistory>(selects);
            var groupedReports = reportVersions.GroupBy(r => r.ReportId).ToList();
            var toBeDelete = new List<Guid>();
            foreach (var g in groupedReports)
            {
                // Reports with no more versions than the keep count are left alone.
                if (g.Count() > reportSetting.NumOfArchivedVersionToKeep)
                {
                    var versionCount = g.Count();
                    var minVersion = g.Min(r => r.Version);
                    // Ids are taken from the lowest version upward until the remaining count
                    // equals the keep count. For example, with versions 1 to 5 and a keep count of
                    // 2, it collects versions 1, 2 and 3, and versionCount falls from 5 to 2.
                    while (versionCount > reportSetting.NumOfArchivedVersionToKeep)
                    {
                        // The next id is looked up by stepping the version number up by one, so
                        // the code expects the versions to be consecutive numbers.
                        var id = g.Where(r => r.Version == minVersion).Select(r => r.Id).FirstOrDefault();
                        toBeDelete.Add(id);
                        minVersion++;
                        versionCount = versionCount - 1;
                    }
                }
            }

            // Every id collected across all reports goes into a single delete call, and none is
            // issued when the list is empty.
            if (toBeDelete.Count > 0)
            {
                DeleteReportVersionByIds(toBeDelete);
            }
        }

        public ReportSetting GetReportSetting()
        {
            // The default is built fresh on each call with the current UTC times and is returned
            // only when no setting row exists. It is never saved.
            var defaultSetting = new ReportSetting
            {
                EnforceVersionHistory = false,
                NumOfArchivedVersionToKeep = 0,
                RemoveArchivedVersions = false,
                RecurrentReportSetting = new RecurrentReportSetting
                {
                    Recurrence = false,
                    RecurrenceType = RecurrenceOption.Default,
                    StartDate = DateTime.UtcNow,
                    StartTime = DateTime.UtcNow
                },
                Modified = DateTime.UtcNow,
                GlobalCategoryName = "Global Report",
                LocalCategoryName = "My Reports"
            };
            // Only the first stored setting row is used.
            var setting = SelectAll<ReportSetting>().FirstOrDefault();
            return setting ?? defaultSetting;
        }

        public void ResetScheduleStatusOfReportSetting()
        {
            Execute(Queries.UpdateReportSettingScheduledStatus);
        }

        public virtual bool CleanDeletedData(DateTime modified)
        {
            // Rows are passed with the modified cut-off, and the method returns true no matter
            // what Execute returns.
            Execute(Queries.CleanDeletedDataQuery, new
            {
                modified = modified
            });

            return true;
        }

        public virtual void InsertDashboardAsDraft(Guid draftId, DashboardDefinition dashboard, Guid? tenantId = null, Guid? userId = null)
        {
            // draftId is the key of the temporary row and ObjectId holds the dashboard's own id. A
            // null tenant or user is stored as Guid.Empty.
            Insert(new TemporaryData
            {
                Id = draftId,
                ObjectId = dashboard.Id,
                TenantId = tenantId ?? Guid.Empty,
                UserId = userId ?? Guid.Empty,
                ObjectData = JsonConvert.SerializeObject(dashboard),
                State = EntityState.New
            });
        }
    }
}
