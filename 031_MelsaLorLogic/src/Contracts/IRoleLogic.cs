/*
 * Declares role operations keyed by nullable tenant ids and Guid role ids, with reads returning
 * RoleDetail lists or paged results. The hash code methods come in pairs that take either a tenant
 * id or a RoleDetail list, so a caller that already holds the roles can pass them directly.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;

namespace MelsaLor.Logic.Contracts
{
    /// @ignore
    public interface IRoleLogic
    {
        /// <summary>
        /// extraPermission is an optional predicate over Permission that stays null when omitted;
        /// basicInfo defaults to false.
        /// </summary>
        List<RoleDetail> GetRolesByTenantWithoutPermission(Guid? tenantId, bool basicInfo = false, Func<Permission, bool> extraPermission = null);

        List<RoleDetail> GetRolesByTenant(Guid? tenantId);

        bool UpdateRoleActivationStatus(Role role);

        bool DeleteRole(Guid roleId);

        RoleDetail GetRoleById(Guid roleId, Guid? tenant);

        RoleDetail SaveExternalRole(RoleDetail roleDetail);

        /// <summary>
        /// setDefaultStatus and syncUsers both default to true, so SaveRole(detail) on its own
        /// requests both.
        /// </summary>
        RoleDetail SaveRole(RoleDetail roleDetail, bool setDefaultStatus = true, bool syncUsers = true);

        List<RoleDetail> GetAvailableRolesForRoleSetup(Guid? tenantId, AvailableRoleType type);

        List<Category> GetAvailableReportDashboardCategories(Guid? tenantId, AvailableCategoryType type);

        List<RoleDetail> GetAllowedSharingRolesForAccess(SharingRoleUserParameter param);

        string GetRoleHashcode(Guid? tenantId);

        string GetRoleHashcode(List<RoleDetail> roles);

        string GetRolePermissionHashcode(Guid? tenantId);

        string GetRolePermissionHashcode(List<RoleDetail> roles);

        PagedResult<List<Category>> GetAvailableReportDashboardCategories(CategoryPagedRequest pagedRequest);

        RoleDetail AddExternalRole(RoleDetail roleDetail);

        bool HasRole(RoleDetail roleDetail);

        RoleVirtualNode GetPartialCurrentRoles(RolePagedRequest param, AvailableRoleType type);

        PagedResult<List<RoleDetail>> GetAllowedSharingRolesForAccessWithPaging(SharingRoleUserParameter param);

        List<Framework.Models.DataSourceItem> LoadPartialDataModelAccess(DataModelAccessPagedRequest pagedRequest, Dictionary<string, object> treePagingInfo);
    }
}
