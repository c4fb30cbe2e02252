/*
 * Works out a user's access level for a dashboard from its list of access entries, and checks
 * dashboard ownership. Entries accepted by Accessor.HasAccessRight for the user and the current
 * context's roles decide first; otherwise specific-state entries decide, then a default entry, and
 * finally NoAccess. The single-dashboard overload and the owner check take the user from the
 * current UserContext.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using System.Linq;
using MelsaLor.Framework.Models.Permissions;

namespace MelsaLor.Logic.Authorization.Filters
{
    /// <summary>
    /// Dasboard permission filter.
    /// </summary>
    public class DashboardPermissionFilter
    {
        /// <summary>
        /// Get dashboard access right
        /// </summary>
        /// <param name="accessRights">List of dashboard access rights.</param>
        /// <param name="userId">User identifier</param>
        /// <returns>Return access right level for current user.</returns>
        public static Guid GetDashboardAccessRight(List<UserPermission> accessRights, Guid? userId)
        {
            // A null or empty list means no access at all, before any role lookup.
            if (accessRights == null || accessRights.Count == 0)
                return DashboardAccessRight.NoAccess;

            var current = DashboardAccessRight.NoAccess;
            var roles = UserContext.Current?.Roles ?? new List<Role>();
            accessRights.ForEach(a =>
                                 {
                                     // Null accessor lists on the caller's entries are replaced
                                     // with empty ones in place, so the accessor check gets lists
                                     // to work with.
                                     a.Accessors = a.Accessors ?? new List<Guid>();
                                     a.AccessorNames = a.AccessorNames ?? new List<string>();
                                 });
            var rights = accessRights.Where(ar => Accessor.HasAccessRight(ar, roles, userId)).ToList();

            if (rights.Count > 0)
            {
                // The first matching entry wins by list order, not by priority, so the order of
                // the entries decides between two matching rights.
                return rights[0].AccessRightId.Value;
            }

            var specialAccState = accessRights.Where(ar => ar.AssignedType == DashboardAssignedType.SpecificStates).ToList();
            if (specialAccState.Count > 0)
            {
                foreach (var state in specialAccState)
                {
                    // Among specific-state entries the right with the lowest Priority value wins,
                    // starting from NoAccess; an entry whose priority is not below NoAccess's
                    // leaves NoAccess. Default entries are not consulted once any specific-state
                    // entry exists.
                    if (DashboardAccessRight.Priority[current] > DashboardAccessRight.Priority[state.AccessRightId.Value])
                    {
                        current = state.AccessRightId.Value;
                    }
                }

                return current;
            }

            // Only the first default entry counts.
            var currentDefaultState = accessRights.FirstOrDefault(ar => ar.AssignedType == DashboardAssignedType.Default);
            if (currentDefaultState != null)
            {
                return currentDefaultState.AccessRightId.Value;
            }

            return current;
        }
        /// <summary>
        /// Whether the dashboard belongs to the user, by default the current one.
        /// </summary>
        public static bool IsDashboardOwner(Framework.Models.DBStructure.Dashboard dashboard, Guid? userId = null)
        {
            userId = userId ?? UserContext.Current?.CurrentUser?.Id;
            // False for a null dashboard or when no user id is available, so a context without a
            // user owns no dashboard.
            return dashboard != null && userId.HasValue && dashboard.OwnerId == userId;
        }
        /// <summary>
        /// The current user's right on the dashboard, from the accesses it carries.
        /// </summary>
        public static Guid GetDashboardAccessRight(Framework.Models.Dashboard.DashboardDefinition dashboard)
        {
            // The dashboard must not be null; its Accesses are evaluated for the current user's
            // id.
            return GetDashboardAccessRight(dashboard.Accesses, UserContext.Current?.CurrentUser?.Id);
        }
    }
}
