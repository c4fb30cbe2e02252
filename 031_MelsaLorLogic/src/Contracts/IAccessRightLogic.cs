/*
 * Contract for access rights. It covers listing rights by type for report/dashboard or
 * authentication setup, and paged loading of user permissions and of selected users and roles. It
 * also covers default permissions per type and validating a permission list.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;

namespace MelsaLor.Logic.Contracts
{
    public interface IAccessRightLogic
    {
        List<AccessRight> GetAccessRightsForReportDashboard(AccessRightType type);

        List<AccessRight> GetAccessRightsForAuthenticationSetup(AccessRightType type);

        PagedResult<List<UserPermission>> LoadAccesses(AccessPagedRequest accessPagedRequest);

        /// <summary>
        /// ownerId defaults to null and reportingType to 0 when callers leave them out.
        /// </summary>
        bool ValidateAccessRights(List<UserPermission> userPermissions, Guid? ownerId = null, int reportingType = 0);

        List<UserPermission> LoadAccessRightDefaults(AccessRightType accessRightType);

        PagedResult<List<UserDetail>> LoadSelectedUsers(RolePagedRequest accessPagedRequest);

        PagedResult<List<RoleDetail>> LoadSelectedRoles(RolePagedRequest param);
    }
}
