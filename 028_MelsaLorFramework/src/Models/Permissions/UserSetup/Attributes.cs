/*
 * The user-setup section of a Permission: an Actions group whose create, edit, delete and
 * security-options flags share one TenantAccess, and a UserRoleAssociation flag with its own. The
 * constructor creates both.
 */
namespace MelsaLor.Framework.Models.Permissions.UserSetup
{
    public class Actions
    {
        public bool Create { get; set; }
        public bool Edit { get; set; }
        public bool Del { get; set; }
        public bool ConfigureSecurityOptions { get; set; }
        public int TenantAccess { get; set; }
    }
    public class UserRoleAssociation
    {
        public bool Value { get; set; }
        public int TenantAccess { get; set; }
    }
    public class UserSetup
    {
        public UserSetup()
        {
            Actions = new Actions();
            UserRoleAssociation = new UserRoleAssociation();
        }
        public Actions Actions { get; set; }
        public UserRoleAssociation UserRoleAssociation { get; set; }
        public int TenantAccess { get; set; }
    }
}
