/*
 * Keeps the user shares between roles consistent when a role's user list changes.
 * UpdateRolePermissions loads every stored role of the current tenant and reconciles the entries
 * pointing at this role in both the access-limit and scheduling-limit share lists. It then saves
 * the changed stored roles and finally cleans the role's own permission with
 * NormalizeRolePermission. All changes are made in place on the loaded objects, so the save must
 * come after both diff passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Constants;
using MelsaLor.Logic.Contracts;
using MelsaLor.Resource;
using MelsaLor.Utility.Linq;

namespace MelsaLor.Logic.Users
{
    public partial class RoleLogic: BusinessLogicBase, IRoleLogic
    {
        #region Role

        #region Security
        private void NormalizeRolePermission(RoleDetail sharedRole)
        {
            // A null Permission is replaced by an empty one and assigned back at the end, so the
            // role leaves with a non-null Permission.
            var permission = sharedRole.Permission ?? new Permission();

            var category = permission.Access != null ? permission.Access.AccessLimits?.Value : null;
            // If a share list is missing, an unattached empty list is used, so the merge finds
            // nothing and changes nothing.
            category = category ?? new List<RoleDetail>();

            var scheduling = permission.Scheduling?.SchedulingLimits?.Value ?? new List<RoleDetail>();

            MergeRoleUsers(sharedRole, category);
            MergeRoleUsers(sharedRole, scheduling);

            sharedRole.Permission = permission;
        }

        private void MergeRoleUsers(RoleDetail sharedRole, List<RoleDetail> roleDetails)
        {
            var users = sharedRole.Users ?? new List<UserDetail>();
            // Only the first entry whose Id equals the shared role's own Id is merged.
            var roleDetail = roleDetails.FirstOrDefault(r => r.Id.Equals(sharedRole.Id));

            if(roleDetail != null)
            {
                roleDetail.Users = roleDetail.Users ?? new List<UserDetail>();
                // Drops every entry user whose Id is also in the role's user list, whether that
                // user is checked or not. For example, role users {A checked, B unchecked} and
                // entry users {A, C} leave {C}.
                roleDetail.Users.RemoveAll(r => users.Any(u => u.Id.Equals(r.Id)));

                if (roleDetail.IsChecked)
                {
                    // For a checked entry, the checked users come back as fresh unchecked copies,
                    // so the example above ends with {C, A}.
                    var userIds = users
                                   .Where(u => u.IsChecked)
                                   .Select(u => new UserDetail { Id = u.Id, IsChecked = false }).ToList();

                    roleDetail.Users.AddRange(userIds);
                }
            }

        }

        private void UpdateRolePermissions(RoleDetail role)
        {
            var tenant = UserContext.Current.CurrentTenant;

            // With no current tenant, a null tenant id is passed to the repository.
            var rolePermissions =
                Repository.GetRoleAndUserByTenant(tenant == null ? null : tenant.Id) ?? new List<RoleDetail>();

            var rolesShared = GetAccessLimitRoles(role, rolePermissions).ToList();
            var schedulesShared = GetSchedulingLimitRoles(role, rolePermissions).ToList();

            // Union drops duplicates under the default equality of RoleDetail.
            var rolesResult = rolesShared.Union(schedulesShared).ToList();

            Repository.UpdateRolePermission(rolesResult);

            // Runs after the save, so it changes only the passed role and not the stored roles
            // just written.
            NormalizeRolePermission(role);
        }

        private IEnumerable<RoleDetail> GetAccessLimitRoles(RoleDetail role, List<RoleDetail> rolePermissionSources)
        {
            return ComputeUserShareDiff(role, rolePermissionSources, r => r.Access.AccessLimits.Value);
        }

        private IEnumerable<RoleDetail> GetSchedulingLimitRoles(RoleDetail role, List<RoleDetail> rolePermissionSources)
        {
            return ComputeUserShareDiff(role, rolePermissionSources, r => r.Scheduling.SchedulingLimits.Value);
        }

        /// <summary>
        /// Builds the changes to the share entries that point at this role, in every stored role
        /// that has a permission. The returned roles are the stored objects themselves, so every
        /// change made here travels back to the caller through them.
        /// </summary>
        private IEnumerable<RoleDetail> ComputeUserShareDiff(RoleDetail role, List<RoleDetail> rolePermissionSources, Func<Permission, List<RoleDetail>> getRolePermissionSources)
        {
            var rolePermissionsStored = rolePermissionSources
                .Where(r => r.Permission != null)
                .ToArray();

            // Users are compared by Id alone, so different objects with the same Id count as the
            // same user.
            var userComparer = AnonymousComparer.Create<UserDetail>((x, y) => x.Id == y.Id, r => r.Id.GetHashCode());

            var rolesResult = rolePermissionsStored
                .Select(r => new { r, shareRoleDetails = (getRolePermissionSources(r.Permission) ?? new List<RoleDetail>()).Where(s => s.Id == role.Id).ToArray() })
                .SelectMany(r => r.shareRoleDetails, (r, s) => new
                {
                    ShareRoleDetail = s,
                    RemoveUsers = (s.Users ?? new List<UserDetail>()).Except(role.Users, userComparer).ToArray(),
                    UsersCanBeAdded = role.Users.Except(s.Users ?? new List<UserDetail>(), userComparer).ToArray()
                });

            using (var _ = rolesResult.GetEnumerator())
            {
                while (_.MoveNext())
                {
                    var __ = _.Current;
                    __.ShareRoleDetail.Users = __.ShareRoleDetail.Users ?? new List<UserDetail>();

                    // Users no longer in the role are unchecked but kept in the entry.
                    __.RemoveUsers.ForEach(r => r.IsChecked = false);

                    // New users are added only when the entry is checked and adding them makes its
                    // count equal the role's. Role {A,B,C} with entry {A,B} adds C, giving 3.
                    var isContainsAll = __.ShareRoleDetail.IsChecked && __.UsersCanBeAdded.Any()
                            ? role.Users.Count == (__.ShareRoleDetail.Users.Count + __.UsersCanBeAdded.Length)
                            : false;

                    if (isContainsAll)
                        __.ShareRoleDetail.Users.AddRange(__.UsersCanBeAdded.Select(u => new UserDetail { Id = u.Id, IsChecked = false }));

                    if(__.ShareRoleDetail.Users.Any())
                        __.ShareRoleDetail.IsChecked = role.Users.Count == __.ShareRoleDetail.Users.Count;
                }
            }

            SyncRoleUsers(role, rolePermissionSources, getRolePermissionSources);

            return rolePermissionsStored;
        }

        private void SyncRoleUsers(RoleDetail role, List<RoleDetail> rolePermissionSources, Func<Permission, List<RoleDetail>> getRolePermissionSources)
        {
            var sharedRoles = getRolePermissionSources(role.Permission) ?? new List<RoleDetail>();

            // Each entry in this role's own share list copies IsChecked from the stored role with
            // the same Id. If several stored roles share that Id, the last match wins.
            sharedRoles
                .Join(rolePermissionSources, r => r.Id, r => r.Id, (sharedRole, storedRole) => new { sharedRole, storedRole })
                .ForEach(r => r.sharedRole.IsChecked = r.storedRole.IsChecked);
        }

        #endregion

        #endregion
    }
}
