/*
 * Contract for keeping role share limits in step with a user. It covers updating a user's role
 * permission limits, removing the user from share roles, and updating access and schedule limits
 * per role.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;

namespace MelsaLor.Logic
{
    public interface IRoleShareLimitLogic
    {
        List<RoleDetail> UpdateRolePermissionLimits(UserDetail user, bool isNewUser = false);

        /// <summary>
        /// roleExtraction picks the roles tied to a given Permission.
        /// </summary>
        IEnumerable<RoleDetail> RemoveUserFromShareRoleNoLongerBelongTo(UserDetail user, List<RoleDetail> listRoleInDb,
            Func<Permission, List<RoleDetail>> roleExtraction);

        bool UpdateAccessLimits(RoleDetail role, UserDetail user, List<RoleDetail> listRoleInDb);

        bool UpdateScheduleLimits(RoleDetail role, UserDetail user, List<RoleDetail> listRoleInDb);
    }
}
