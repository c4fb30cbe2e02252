/*
 * Works out which roles and users a role, or a tenant during tenant setup, is limited to for
 * access or for scheduling. Each public path loads the tenant's roles with their users and keeps
 * only the limit entries that still exist among them. The owner's limits can be returned as a
 * list, shown as a paged role and user tree, or combined with the check marks the client sends
 * back. UpdateRole trims a permission's limits in the same way.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic.Users
{
    /// <summary>
    /// Role limits (access and scheduling) of a role, or of a tenant during tenant setup, as role
    /// lists and as a paged role/user tree.
    /// </summary>
    public class RolePagedLogic : BusinessLogicBase, IRolePagedLogic
    {
        public RolePagedLogic(IExtensibilityFactory extensibility) : base(extensibility)
        {
        }

        public List<RoleDetail> GetAllCurrentRoles(Guid? tenantId, Guid? roleId, AvailableRoleType type, bool isTenantSetup)
        {
            // A repository result of null is treated as a tenant with no roles.
            var available = Repository.GetRoleAndUserByTenant(tenantId) ?? new List<RoleDetail>();
            return RestrictToAvailable(GetLimits(GetOwnerPermission(tenantId, roleId, isTenantSetup), type), available);
        }

        public RoleVirtualNode GetPartialCurrentRoles(RolePagedRequest param, AvailableRoleType type, bool isTenantSetup)
        {
            // The tree shows every available role and user; the owner's limits and the client's
            // check marks only decide which nodes are checked.
            var available = Repository.GetRoleAndUserByTenant(param.TenantId) ?? new List<RoleDetail>();
            var selected = RestrictToAvailable(GetLimits(GetOwnerPermission(param.TenantId, param.RoleId, isTenantSetup), type), available);
            var root = BuildTree(available, selected, param.LocalTree);
            return TreeLazyLoading.GetPagingTree(root, param);
        }

        public List<RoleDetail> GetFullSelectedRoles(RolePagedRequest param, AvailableRoleType type, bool isTenantSetup)
        {
            var available = Repository.GetRoleAndUserByTenant(param.TenantId) ?? new List<RoleDetail>();
            // One role asked for by id gives that role alone.
            if (param.RoleId.HasValue && param.RoleId.Value != Guid.Empty)
            {
                return available.Where(r => r.Id == param.RoleId.Value).ToList();
            }
            // Otherwise the checked nodes held on the client select the roles and their users;
            // with no client tree every role is selected.
            if (param.LocalTree == null || param.LocalTree.Count == 0)
            {
                return available;
            }
            // Check marks are read from the client's nodes and all their descendants.
            var checkedNodes = param.LocalTree.SelectMany(n => n.GetNodeAndDescendants()).ToList();
            var result = new List<RoleDetail>();
            foreach (var role in available)
            {
                // Role nodes have no ParentId, and user nodes carry their role's id as ParentId.
                var roleNode = checkedNodes.FirstOrDefault(n => n.Id == role.Id && n.ParentId == null);
                var userIds = checkedNodes.Where(n => n.ParentId == role.Id && n.Checked).Select(n => n.Id).ToList();
                // A role is picked when its own node is checked or when any of its users is
                // checked.
                if ((roleNode != null && roleNode.Checked) || userIds.Count > 0)
                {
                    // A checked role with no checked users takes all of its users; otherwise only
                    // the checked users are kept. For example, role R unchecked with user U
                    // checked gives R with U alone.
                    var users = roleNode != null && roleNode.Checked && userIds.Count == 0 ? role.Users : (role.Users ?? new List<UserDetail>()).Where(u => userIds.Contains(u.Id)).ToList();
                    result.Add(new RoleDetail { Id = role.Id, Name = role.Name, TenantId = role.TenantId, Users = users });
                }
            }
            return result;
        }

        public Permission UpdateRole(Permission permission, Guid? roleId, Guid? tenantId, bool isTenantSetup)
        {
            // A null permission yields null with no repository call.
            if (permission == null)
            {
                return null;
            }
            // Limits keep only the roles and users that still exist in the tenant.
            var available = Repository.GetRoleAndUserByTenant(tenantId) ?? new List<RoleDetail>();
            // AccessLimits and SchedulingLimits must both be set, since their Value is written
            // without a null check.
            permission.Access.AccessLimits.Value = RestrictToAvailable(permission.Access.AccessLimits.Value, available);
            permission.Scheduling.SchedulingLimits.Value = RestrictToAvailable(permission.Scheduling.SchedulingLimits.Value, available);
            return permission;
        }

        private Permission GetOwnerPermission(Guid? tenantId, Guid? roleId, bool isTenantSetup)
        {
            // In tenant setup the tenant's permission is used and roleId is ignored.
            if (isTenantSetup)
            {
                return Repository.GetTenantById(tenantId)?.Permission;
            }
            // Outside tenant setup an empty or missing role id means no owner, so the limits come
            // out empty.
            return roleId.HasValue && roleId.Value != Guid.Empty ? Repository.GetRoleById(roleId.Value, false)?.Permission : null;
        }

        private static List<RoleDetail> GetLimits(Permission permission, AvailableRoleType type)
        {
            if (permission == null)
            {
                return new List<RoleDetail>();
            }
            // Every type other than Scheduling reads the access limits.
            return (type == AvailableRoleType.Scheduling ? permission.Scheduling.SchedulingLimits.Value : permission.Access.AccessLimits.Value) ?? new List<RoleDetail>();
        }

        /// <summary>
        /// Builds new role entries with the name and tenant from the available role, keeping only
        /// limit users that still belong to that role. Limit roles that are not available are
        /// dropped.
        /// </summary>
        private static List<RoleDetail> RestrictToAvailable(List<RoleDetail> limits, List<RoleDetail> available)
        {
            var result = new List<RoleDetail>();
            foreach (var limit in limits ?? new List<RoleDetail>())
            {
                var role = available.FirstOrDefault(r => r.Id == limit.Id);
                if (role == null)
                {
                    continue;
                }
                var users = (limit.Users ?? new List<UserDetail>()).Where(u => (role.Users ?? new List<UserDetail>()).Any(a => a.Id == u.Id)).ToList();
                result.Add(new RoleDetail { Id = role.Id, Name = role.Name, TenantId = role.TenantId, Users = users });
            }
            return result;
        }

        private static RoleVirtualNode BuildTree(List<RoleDetail> available, List<RoleDetail> selected, List<RoleVirtualNode> localTree)
        {
            // Check marks from the client's nodes, looked up by node id and parent id.
            var local = (localTree ?? new List<RoleVirtualNode>()).SelectMany(n => n.GetNodeAndDescendants()).ToList();
            var root = new RoleVirtualNode { Id = Guid.Empty, Name = string.Empty };
            // Roles are sorted by name and their users by user name, under a root node with an
            // empty id.
            foreach (var role in available.OrderBy(r => r.Name))
            {
                var limit = selected.FirstOrDefault(s => s.Id == role.Id);
                var roleNode = new RoleVirtualNode { Id = role.Id, Name = role.Name, ParentNode = root };
                foreach (var user in (role.Users ?? new List<UserDetail>()).OrderBy(u => u.UserName))
                {
                    var userNode = new RoleVirtualNode { Id = user.Id, ParentId = role.Id, Name = user.UserName, ParentNode = roleNode };
                    var held = local.FirstOrDefault(n => n.Id == user.Id && n.ParentId == role.Id);
                    // A user's check mark held on the client wins; otherwise the user is checked
                    // when the owner's limit for this role lists them.
                    userNode.Checked = held != null ? held.Checked : limit != null && (limit.Users ?? new List<UserDetail>()).Any(u => u.Id == user.Id);
                    roleNode.ChildNodes.Add(userNode);
                }
                var heldRole = local.FirstOrDefault(n => n.Id == role.Id && n.ParentId == null);
                // A role node is checked by the client's mark, or else whenever the owner has a
                // limit entry for the role, even when that entry lists none of its users.
                roleNode.Checked = heldRole != null ? heldRole.Checked : limit != null;
                root.ChildNodes.Add(roleNode);
            }
            return root;
        }
    }
}
