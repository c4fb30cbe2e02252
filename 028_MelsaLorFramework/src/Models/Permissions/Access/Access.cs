/*
 * Holds an access-permission model made of role-based limits and user-permission defaults, each
 * carrying its own tenant access value next to the top-level one. The constructors create the
 * sub-objects and empty lists, so a new instance can take entries without first setting them up.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models.Permissions.Access
{
    public class Access
    {
        public Access()
        {
            AccessLimits = new AccessLimits();
            AccessDefaults = new AccessDefaults();
        }

        public AccessLimits AccessLimits { get; set; }
        public AccessDefaults AccessDefaults { get; set; }
        public int TenantAccess { get; set; }
    }

    public class AccessDefaults
    {
        public AccessDefaults()
        {
            Value = new List<UserPermission>();
        }

        public List<UserPermission> Value { get; set; }
        public int TenantAccess { get; set; }
    }

    public class AccessLimits
    {
        public AccessLimits()
        {
            Value = new List<RoleDetail>();
        }

        public List<RoleDetail> Value { get; set; }
        public int TenantAccess { get; set; }
    }
}
