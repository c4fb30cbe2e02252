/*
 * The tenant-setup section of a Permission: an Actions group of create, edit and delete flags and
 * a Permissions flag, each with its own TenantAccess. The constructor creates both, so
 * HasAnyTenantSetupPermission reads them directly.
 */
namespace MelsaLor.Framework.Models.Permissions.TenantSetup
{
    public class Actions
    {
        public bool Create { get; set; }
        public bool Edit { get; set; }
        public bool Del { get; set; }
        public int TenantAccess { get; set; }
    }
    public class Permissions
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class TenantSetup
    {
        public TenantSetup()
        {
            Actions = new Actions();
            Permissions = new Permissions();
        }
        public Actions Actions { get; set; }
        public Permissions Permissions { get; set; }
        public int TenantAccess { get; set; }

        /// <summary>True when any tenant-setup action or permission is granted.</summary>
        public bool HasAnyTenantSetupPermission()
        {
            // Ignores every TenantAccess level. Example: with only Actions.Del true, the result is
            // still true.
            return Actions.Create || Actions.Edit || Actions.Del || Permissions.Value;
        }
    }
}
