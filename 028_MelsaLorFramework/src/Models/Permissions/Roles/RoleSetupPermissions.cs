using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Permissions
{
    /// <summary>
    /// A role's role-setup permissions, in the form the role permission hash code is built over.
    /// </summary>
    public class RoleSetupPermissions
    {
        public RoleSetupPermissionSet Permissions { get; set; }
    }

    public class RoleSetupPermissionSet
    {
        public bool CreateRoleSetup { get; set; }
        public bool EditRoleSetup { get; set; }
        public List<RolePermissionItem> RoleManagement { get; set; } = new List<RolePermissionItem>();
        public List<RolePermissionItem> DataExplorer { get; set; } = new List<RolePermissionItem>();
    }
}
