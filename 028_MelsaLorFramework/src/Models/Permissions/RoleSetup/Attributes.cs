/*
 * The role-setup section of a Permission: four groups, each a flag or set of flags with its own
 * TenantAccess level, under a RoleSetup that also carries a section-wide TenantAccess. The
 * constructor creates all four groups, so HasAnyRoleSetupPermission can read them without null
 * checks.
 */
namespace MelsaLor.Framework.Models.Permissions.RoleSetup
{
    public class Actions
    {
        public bool Create { get; set; }
        public bool Edit { get; set; }
        public bool Del { get; set; }
        public int TenantAccess { get; set; }
    }
    public class DataModelAccess
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class GrantRoleWithFullReportAndDashboardAccess
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class Permissions
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class RoleSetup
    {
        public RoleSetup()
        {
            Actions = new Actions();
            DataModelAccess = new DataModelAccess();
            GrantRoleWithFullReportAndDashboardAccess = new GrantRoleWithFullReportAndDashboardAccess();
            Permissions = new Permissions();
        }
        public Actions Actions { get; set; }
        public DataModelAccess DataModelAccess { get; set; }
        public GrantRoleWithFullReportAndDashboardAccess GrantRoleWithFullReportAndDashboardAccess { get; set; }
        public Permissions Permissions { get; set; }
        public int TenantAccess { get; set; }

        /// <summary>True when any role-setup action or permission is granted.</summary>
        public bool HasAnyRoleSetupPermission()
        {
            // Reads only the action and Value flags, never any TenantAccess level. A group set to
            // null after construction throws here. Example: with only Permissions.Value true, the
            // result is true.
            return Actions.Create || Actions.Edit || Actions.Del || DataModelAccess.Value || GrantRoleWithFullReportAndDashboardAccess.Value || Permissions.Value;
        }
    }
}
