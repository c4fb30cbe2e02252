/*
 * Gathers the distinct IDs of the reports used by dashboards marked for copying across all of a
 * workspace's tenants, plus the sub-reports those reports embed. CollectDashboardIdsToCopy walks
 * each tenant's flattened dashboard categories, filters dashboards by the CopyDashboardOption
 * flags and adds the report behind each part. It then calls CollectReferencedReportIds, which adds
 * embedded sub-reports to the same list.
 */
using MelsaLor.Framework.Models;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.SearchCriterias;
using MelsaLor.Logic.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic.CopyManagement
{
    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        private List<Guid> CollectDashboardIdsToCopy(WorkspaceDetail workspaceDetail)
        {
            ReplaceTokenMapping(workspaceDetail);
            FlattenListCategory(workspaceDetail.SourceDashboards);
            var ids = new List<Guid>();

            // One ID list is shared by all tenants, so a report used in several tenants appears
            // once.
            foreach (var tenant in workspaceDetail.WorkspaceTenants)
            {
                var dashboards = this.dashboardLogic.GetDashboardsByCategory(new ReportDashboardSearchCriteria() { TenantId = tenant.TenantId, IncludeHashcode = false }, true);
                var flattendDashboards = FlattenListCategory(dashboards);

                foreach (dynamic category in flattendDashboards.ToList())
                {
                    // Null categories or categories without dashboards are skipped, since the
                    // dashboard loop cannot run over them.
                    if (category == null || category.Dashboards == null)
                    {
                        continue;
                    }

                    foreach (dynamic dashboard in category.Dashboards)
                    {
                        // A dashboard is included only when its ID is in the option map with a
                        // true value. A null map makes the null-conditional count compare false.
                        if (workspaceDetail.CopyDashboardOption?.Count > 0
                            && workspaceDetail.CopyDashboardOption.ContainsKey(dashboard.Id)
                            && workspaceDetail.CopyDashboardOption[dashboard.Id])
                        {
                            foreach (dynamic part in dashboard.DashboardParts)
                            {
                                if (part.ReportId != null)
                                {
                                    if (!ids.Contains((Guid)part.ReportId))
                                    {
                                        ids.Add((Guid)part.ReportId);
                                    }

                                    // Sub-reports are collected even when the report ID was
                                    // already present.
                                    ReportDefinition report = reportLogic.GetReportDefinition((Guid)part.ReportId);
                                    this.CollectReferencedReportIds(report, ids);
                                }
                            }
                        }
                    }
                }
            }

            return ids;
        }

        // Adds the sub-reports that the report embeds, each once.
        private void CollectReferencedReportIds(ReportDefinition report, List<Guid> ids)
        {
            if (report == null) return;
            // ToList finishes the filter before AddRange changes the list the filter reads.
            ids.AddRange(ReportUtility.GetSubReportIds(report).Where(id => !ids.Contains(id)).ToList());
        }
    }
}
