/*
 * Copies a tenant's dashboards and saves tenant and role records through the tenant and role logic
 * services. A dashboard is loaded by id, copied for the target tenant, then saved, and the save is
 * retried under a new name while it fails on a unique-name rule. The source and saved dashboards
 * are then recorded in the shared lookup.
 */
namespace MelsaLor.Logic.CopyManagement
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MelsaLor.Framework.Constants;
    using MelsaLor.Framework.Exceptions;
    using MelsaLor.Framework.Models;
    using MelsaLor.Framework.Models.Dashboard;
    using MelsaLor.Framework.Models.DBStructure;
    using MelsaLor.Logic.Contracts;
    using MelsaLor.Logic.Tenant;
    using MelsaLor.Framework.Enums;
    using Framework.Models.CopyManagement;
    using Framework.Models.Common;
    using Framework.Models.HierachyComparer;
    using DBStructure = MelsaLor.Framework.Models.DBStructure;

    #endregion using

    public partial class CopyManagementLogic : BusinessLogicBase, ICopyManagementLogic
    {
        private DashboardDefinition CopyDashboardForTenant(Dictionary<Guid?, List<DBStructure.Dashboard>> lookup,
            WorkspaceTenantDetail wspTenant, DBStructure.Dashboard sourceDashboard)
        {
            DashboardDefinition targetDashboard = null;
            DashboardDefinition rootNeedToCopy = dashboardLogic.GetDashboard(sourceDashboard.Id);

            var dashboardCopier = new DashboardCopier(rootNeedToCopy, wspTenant.TenantId.GetValueOrDefault(), Repository, reportLogic);
            var result = dashboardCopier.Copy(null);

            bool isSaved = false;
            // The copy's Id is kept so that every retry can put it back on result before saving
            // again.
            var sourceId = result.Id;

            // The loop ends only when a save succeeds. A TelteraModelException with no messages,
            // or whose first message key is not UniqueDashboardName (compared ignoring case), is
            // rethrown. Any other exception leaves the method at once.
            while (!isSaved)
            {
                try
                {
                    bool isAdmin = false;
                    var tenantId = wspTenant.TenantId;
                    targetDashboard = dashboardLogic.SaveDashboard(result, isAdmin, tenantId);
                    isSaved = true;
                }
                catch (TelteraModelException ex)
                {
                    var firstMessage = ex.Messages.FirstOrDefault();
                    if (firstMessage != null)
                    {
                        if (firstMessage.Key.Equals("UniqueDashboardName", StringComparison.OrdinalIgnoreCase))
                        {
                            // Each name clash changes the name with IncreaseObjectName and tries
                            // again, so the loop goes on until the tenant accepts a name.
                            result.Name = CopyManagementUtil.IncreaseObjectName(result.Name);
                            result.Id = sourceId;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            // The mapping is only recorded after a save has succeeded.
            AddToDashboardMappings(lookup, sourceDashboard, targetDashboard);
            return targetDashboard;
        }

        private void SaveTenantRecord(Tenants sourceTenant)
        {
            tenantLogic.SaveTenant(sourceTenant, true);
        }

        private void SaveRoleDetail(RoleDetail sourceRole)
        {

            // Both flags are true here. SaveRoleDetailNoResult passes false for both.
            roleLogic.SaveRole(sourceRole, true, true);
        }

        private void SaveRoleDetailNoResult(RoleDetail sourceRole)
        {

            roleLogic.SaveRole(sourceRole, false, false);
        }
    }
}
