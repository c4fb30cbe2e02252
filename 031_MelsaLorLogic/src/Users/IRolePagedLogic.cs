using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Users
{
    /// <summary>
    /// Role queries and updates that work either within a tenant or during tenant setup. The
    /// isTenantSetup flag on every method selects which of the two contexts the lookup or update is
    /// applied in, so it must match the caller's context throughout one operation.
    /// </summary>
    public interface IRolePagedLogic
    {
        /// <summary>
        /// Gets all current roles.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <param name="roleId">The role id.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        List<RoleDetail> GetAllCurrentRoles(Guid? tenantId, Guid? roleId, AvailableRoleType type, bool isTenantSetup);

        /// <summary>
        /// Gets the partial roles from a networkFolder When dragging item into RoleMembership
        /// </summary>
        RoleVirtualNode GetPartialCurrentRoles(RolePagedRequest param, AvailableRoleType type, bool isTenantSetup);

        /// <summary>
        /// Gets the users by selected roles.
        /// </summary>
        /// <param name="param">The paging request.</param>
        /// <param name="type">The available role type.</param>
        /// <returns></returns>
        List<RoleDetail> GetFullSelectedRoles(RolePagedRequest param, AvailableRoleType type, bool isTenantSetup);

        /// <summary>
        /// Updates the role.
        /// </summary>
        /// <param name="permission">The permission.</param>
        /// <param name="roleId">The role id.</param>
        /// <param name="tenantId">The tenant id.</param>
        /// <returns></returns>
        Permission UpdateRole(Permission permission, Guid? roleId, Guid? tenantId, bool isTenantSetup);
    }
}
