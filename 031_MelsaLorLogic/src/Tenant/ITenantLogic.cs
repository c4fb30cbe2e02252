using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using System;
using System.Collections.Generic;

namespace MelsaLor.Logic.Tenant
{
    /// <summary>
    /// Tenant management contract. Tenants are identified by a Guid id and also carry a display id
    /// and a name; several lookups return reduced entities for lists and pickers, so callers must
    /// not expect every field to be filled on those results.
    /// </summary>
    public interface ITenantLogic
    {
        /// <summary>
        /// Gets all tenants.
        /// </summary>
        /// <returns></returns>
        List<Tenants> GetAllTenants();

        /// <summary>
        /// Gets the tenant by id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        Tenants GetTenantById(Guid? id);

        /// <summary>
        /// Saves the external tenant.
        /// </summary>
        /// <param name="tenant">The tenant.</param>
        /// <returns></returns>
        Tenants SaveExternalTenant(Tenants tenant);

        /// <summary>
        /// Saves the tenant.
        /// </summary>
        /// <param name="tenant">The tenant.</param>
        /// <param name="setdefaultStatus"> Set default tenant's status or not</param>
        /// <returns></returns>
        Tenants SaveTenant(Tenants tenant, bool setdefaultStatus = true);

        /// <summary>
        /// Update tenant activation status.
        /// </summary>
        /// <param name="tenant"></param>
        /// <returns></returns>
        bool UpdateTenantActivationStatus(Tenants tenant);

        /// <summary>
        /// Deletes the tenant.
        /// </summary>
        /// <param name="tenantId">The tenant id.</param>
        /// <returns></returns>
        bool DeleteTenant(Guid tenantId);

        /// <summary>
        /// Gets the tenant by activation status.
        /// </summary>
        /// <param name="active">if set to <c>true</c> [active].</param>
        /// <returns></returns>
        List<Tenants> GetTenantByActivationStatus(bool active);

        /// <summary>
        /// Gets the available report dashboard categories.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        List<Category> GetAvailableReportDashboardCategories(AvailableCategoryType type);

        /// <summary>
        /// Get all tenant for tenant id combobox, just with basic infos DisplayId and Name
        /// </summary>
        /// <returns>List of all tenants</returns>
        List<Tenants> GetAllTenantsWithBasicInfos();

        /// <summary>
        /// Gets all tenants with name only.
        /// </summary>
        /// <returns></returns>
        List<Tenants> GetAllTenantsWithNamesOnly();

        /// <summary>
        /// Add External Tenant
        /// </summary>
        /// <param name="tenant"></param>
        /// <returns></returns>
        Tenants AddExternalTenant(Tenants tenant);

        /// <summary>
        /// Check existing tenant
        /// </summary>
        /// <param name="tenant"></param>
        /// <returns></returns>
        bool HasTenant(Tenants tenant);


        /// <summary>
        /// Gets the partial current roles.
        /// </summary>
        /// <param name="param">The role paged request.</param>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        RoleVirtualNode GetPartialCurrentRoles(RolePagedRequest param, AvailableRoleType type);
    }
}
