/*
 * Keeps each role's user list in line with role sharing, where a role can list other roles under
 * its access or scheduling limits. For an existing user, the user is first taken out of roles
 * listed by roles they do not hold, then added to roles listed by roles they hold, so a role
 * listed by both keeps the user. Roles are loaded per tenant and changed in place, and the roles
 * whose user lists changed are returned.
 */
using App.Reporting;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Utility.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic
{
    public partial class RoleShareLimitLogic : BusinessLogicBase, IRoleShareLimitLogic
    {
        public RoleShareLimitLogic(IExtensibilityFactory extensibility)
            : base(extensibility)
        {
        }

        /// <summary>
        /// This method is for hosted user using more than 1 share role include all hosted users,
        /// update the access limit and scheduling limit from share role to hosted user.
        /// </summary>
        public List<RoleDetail> UpdateRolePermissionLimits(UserDetail user, bool isNewUser = false)
        {
            // System admins and users with no roles get no changes and an empty list.
            if (user == null || user.SystemAdmin || user.UserRoles == null || user.UserRoles.Count == 0)
                return new List<RoleDetail>();
            var listRoleInDb = Repository.GetRoleAndUserByTenant(user.TenantId) ?? new List<RoleDetail>();
            if (isNewUser)
            {
                // The predicate adds the user as a side effect, so the result is just the roles
                // the user was newly added to.
                return listRoleInDb.Where(g => UpdateUserLimit(g, user, listRoleInDb)).ToList();
            }
            else
            {
                // Removals run here at call time, before ToList below enumerates the lazy
                // additions. For example, a role listed by both a held and an unheld role is
                // removed and then added back.
                var removedListRoleInDb = RemoveUserFromShareRoleNoLongerBelongTo(user, listRoleInDb, g => g.Access.AccessLimits.Value);
                removedListRoleInDb = removedListRoleInDb.Union(RemoveUserFromShareRoleNoLongerBelongTo(user, listRoleInDb, g => g.Scheduling.SchedulingLimits.Value));
                return removedListRoleInDb.Union(listRoleInDb.Where(g => UpdateUserLimit(g, user, listRoleInDb))).ToList();
            }
        }

        private bool UpdateUserLimit(RoleDetail g, UserDetail user, List<RoleDetail> x)
        {
            g.Users = g.Users ?? new List<UserDetail>();
            // Both updates always run because the single | does not short-circuit.
            return UpdateAccessLimits(g, user, x) | UpdateScheduleLimits(g, user, x);
        }

        public IEnumerable<RoleDetail> RemoveUserFromShareRoleNoLongerBelongTo(
            UserDetail user, List<RoleDetail> listRoleInDb, Func<Permission, List<RoleDetail>> roleExtraction)
        {
            var userRoleIds = user.UserRoles.Select(g => g.Id).ToList();
            // Pairs each role the user does not hold with each role it lists under the given
            // limit. For example, if the user holds A and B lists C, the pair (B, C) is kept.
            var sharedRoles = listRoleInDb
                .Select(g => new
                {
                    role = g,
                    g.Permission
                })
                .SelectMany(g => roleExtraction(g.Permission) ?? new List<RoleDetail>(),
                    (role, sharedRole) => new { HostedRole = role, sharedRole = sharedRole })
                .Where(g => !userRoleIds.Contains(g.HostedRole.role.Id))
                .Select(g => new { HostedRole = g.HostedRole.role, SharedRole = g.sharedRole });

            var instances = new List<RoleDetail>();

            // Joins back on id to the stored copy of each listed role, such as C, and takes the
            // user out of its Users.
            listRoleInDb
                .Join(sharedRoles, g => g.Id, r => r.SharedRole.Id,
                    (g, r) => new { SharedRoleInDb = g, r.SharedRole, r.HostedRole })
                .ForEach(instance =>
                {
                    // Only roles that actually lost the user are returned. A role listed by two
                    // unheld roles is joined twice, but the second RemoveAll finds nothing, so the
                    // role is added once.
                    if (instance.SharedRoleInDb.Users != null &&
                        instance.SharedRoleInDb.Users.RemoveAll(u => u.Id == user.Id) > 0)
                        instances.Add(instance.SharedRoleInDb);
                });
            return instances;
        }

        public bool UpdateAccessLimits(RoleDetail role, UserDetail user, List<RoleDetail> listRoleInDb)
        {
            return UpdateLimits(role, user, listRoleInDb, g => g.Access.AccessLimits.Value);
        }

        public bool UpdateScheduleLimits(RoleDetail role, UserDetail user, List<RoleDetail> listRoleInDb)
        {
            return UpdateLimits(role, user, listRoleInDb, g => g.Scheduling.SchedulingLimits.Value);
        }

        private bool IsRemovedFromHostedRole(RoleDetail sharedRole, RoleDetail hostedRole, UserDetail user)
        {
            if (hostedRole.Users.Any())
                return hostedRole.Users.Count(r => r.Id != user.Id) == sharedRole.Users.Count;
            return ResourceBundle.GetDataSourceName(4713) != 0;
        }
        private static bool IsUserBelongToShareRole(RoleDetail g, Guid userRoleId) =>
            g.Users.Any(r => r.Id == userRoleId);
        /// <summary>
        /// Adds the user to the role when one of the user's roles, as stored, shares it through the
        /// given limit; true when the user was added.
        /// </summary>
        private bool UpdateLimits(RoleDetail role, UserDetail user, List<RoleDetail> listRoleInDb, Func<Permission, List<RoleDetail>> roleExtraction)
        {
            var userRoleIds = user.UserRoles.Select(g => g.Id).ToList();
            // Checks whether any of the user's roles, as stored, lists this role under the limit.
            // A null limit list counts as empty.
            var shared = listRoleInDb
                .Where(g => userRoleIds.Contains(g.Id) && g.Permission != null)
                .Any(g => (roleExtraction(g.Permission) ?? new List<RoleDetail>()).Any(r => r.Id == role.Id));
            role.Users = role.Users ?? new List<UserDetail>();
            // A user who is already present is not added twice, and this counts as no change.
            if (!shared || role.Users.Any(u => u.Id == user.Id))
            {
                return false;
            }
            role.Users.Add(user);
            return true;
        }
    }
}
