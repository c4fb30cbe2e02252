/*
 * Checks how PermissionUtil narrows a role's permissions to what a tenant permission allows. In
 * each group the tenant's TenantAccess decides the outcome. Under Write, a flag the tenant grants
 * stays on the role. Under ReadOnly, the role loses the flag. Flags the tenant does not grant end
 * up false, as the assertions expect.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Utility;
using Xunit;

namespace Backend.Tests.MelsaLorFramework
{
    public class PermissionTrimTests
    {
        [Fact]
        public void FullReportAccessIsCutBackToWhatTheTenantGrants()
        {
            var tenant = new Permission();
            tenant.Reports.Actions.TenantAccess = TenantAccess.Write;
            tenant.Reports.Actions.Print = true;
            tenant.Reports.ReportPartTypes.TenantAccess = TenantAccess.ReadOnly;
            tenant.Reports.ReportPartTypes.Chart = true;
            tenant.Exporting.ExportingFormat.TenantAccess = TenantAccess.Write;
            tenant.Exporting.ExportingFormat.Csv = true;
            // The role sets no individual flags. The full-access switch alone is what leaves Print
            // and Csv on after trimming.
            var role = new Permission { FullReportAndDashboardAccess = true };

            // The result is assigned back, so the test reads the returned object rather than
            // relying on the argument being changed in place.
            role = PermissionUtil.UpdateFullReportDashboardPermission(tenant, role);

            Assert.True(role.Reports.Actions.Print);
            Assert.False(role.Reports.Actions.Email);
            Assert.False(role.Reports.ReportPartTypes.Chart);
            Assert.True(role.Exporting.ExportingFormat.Csv);
            Assert.False(role.Exporting.ExportingFormat.Pdf);
        }

        [Fact]
        public void UserSetupActionsAreKeptOnlyWhereTheTenantMayGrantThem()
        {
            var tenant = new Permission();
            tenant.UserSetup.Actions.TenantAccess = TenantAccess.Write;
            tenant.UserSetup.Actions.Create = true;
            tenant.UserSetup.UserRoleAssociation.TenantAccess = TenantAccess.ReadOnly;
            tenant.UserSetup.UserRoleAssociation.Value = true;
            var role = new Permission();
            role.UserSetup.Actions.Create = true;
            // Both flags are on in the role, so the different outcomes below come only from the
            // tenant's access levels.
            role.UserSetup.UserRoleAssociation.Value = true;

            role = PermissionUtil.ModifySubsetPermission(tenant, role);

            Assert.True(role.UserSetup.Actions.Create);
            Assert.False(role.UserSetup.UserRoleAssociation.Value);
        }
    }
}
