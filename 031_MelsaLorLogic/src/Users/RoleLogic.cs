/*
 * Provides tenant-scoped role management: listing roles with or without their permission details,
 * toggling activation, deleting, and loading a single role whose report and dashboard categories
 * are regrouped for display. Every public method except GetAvailableRolesForRoleSetup first runs
 * TenantAccessAuthorizeHandler with the shared Repository and the tenant id. It then checks a
 * predicate over the current user's permissions before touching data. Update and delete also
 * confirm through IsSameTenant that the role id belongs to that tenant, and they clear role caches
 * after the repository write. The read paths reshape category lists so that a single global
 * category holds the tenant's own categories.
 */
using MelsaLor.Framework.Models.Common;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Contracts;
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Constants;
using System.Linq;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Framework.Models.Permissions.RoleSetup;

namespace MelsaLor.Logic.Users
{
    public partial class RoleLogic : BusinessLogicBase, IRoleLogic
    {
        private IRolePagedLogic rolePagedLogic;
        private readonly IAdvancedSettingLogic advancedSettingLogic;

        /// <summary>
        /// The base class receives the extensibility factory, and the two injected logic services
        /// are kept in fields.
        /// </summary>
        public RoleLogic(IExtensibilityFactory extensibility, IRolePagedLogic lazyLoadRolesLogic, IAdvancedSettingLogic advancedSettingLogic) : base(extensibility)
        {
            rolePagedLogic = lazyLoadRolesLogic;
            this.advancedSettingLogic = advancedSettingLogic;
        }

        /// <summary>
        /// Unlike the other readers, this method uses HasPermission rather than RequirePermission,
        /// so access can also be granted by the caller's extraPermission predicate. That predicate
        /// is evaluated against UserContext.Current.Permissions only when both the predicate and
        /// the current context are non-null.
        /// </summary>
        public List<RoleDetail> GetRolesByTenantWithoutPermission(Guid? tenantId, bool basicInfo = false, Func<Framework.Models.Permissions.Permission, bool> extraPermission = null)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = tenantId });
            // For example, a user with no tenant-setup, role-setup or user-role-association rights
            // is still allowed when extraPermission returns true for their permissions.
            var allowed = AuthorizationService.HasPermission(permission =>
                permission.TenantSetup.HasAnyTenantSetupPermission() || permission.RoleSetup.Permissions.Value || permission.UserSetup.UserRoleAssociation.Value)
                || (extraPermission != null && UserContext.Current != null && extraPermission(UserContext.Current.Permissions));
            if (!allowed)
            {
                throw new UnAuthorizeException();
            }
            // basicInfo is passed straight to the repository; GetAvailableRolesForRoleSetup calls
            // this with true.
            return Repository.GetRolesByTenantWithoutPermission(tenantId, basicInfo);
        }

        /// <summary>
        /// Get roles by tenant
        /// </summary>
        /// <param name="tenantId"></param>
        /// <returns></returns>
        public List<RoleDetail> GetRolesByTenant(Guid? tenantId)
        {
            // Tenant access is checked before the permission predicate, so a user from another
            // tenant is rejected even if they hold role-setup rights.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = tenantId });

            // Require permissions to get roles
            AuthorizationService.RequirePermission(permission =>
                permission.TenantSetup.HasAnyTenantSetupPermission() || permission.RoleSetup.Permissions.Value || permission.UserSetup.UserRoleAssociation.Value);

            // Roles, users and access rights are loaded once, outside the loop, and every role's
            // access defaults are computed against these same full lists.
            List<RoleDetail> roles = Repository.GetRolesByTenant(tenantId);
            List<UserDetail> users = Repository.GetUsersByTenant(tenantId);

            var accessRights = Repository.SelectAll<AccessRight>();
            foreach (var roleDetail in roles)
            {
                // A role with no stored Permission gets an empty one, so the nested category paths
                // below can be read and the role is returned with a non-null Permission.
                var permission = roleDetail.Permission ?? new Framework.Models.Permissions.Permission();

                ApplyAccessDefaults(permission.Access, roles, users, accessRights);

                var reportCategories = permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories;
                // Empty category lists are left as they are; only non-empty ones are rebuilt into
                // the global grouping.
                if (reportCategories.Count > 0)
                {
                    reportCategories = PermissionUtil.BuildGlobalCategories(reportCategories);
                    // The list returned by BuildGlobalCategories replaces the stored one so the
                    // role carries the rebuilt shape.
                    permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories = reportCategories;
                    var global = reportCategories.FirstOrDefault(c => c.IsGlobal);
                    if (global != null)
                    {
                        // Only the first global category found has its subcategories marked not
                        // savable.
                        global.SubCategories.ForEach(subCategory => subCategory.Savable = false);
                    }
                }

                var dashboardCategories = permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories;
                // Dashboard categories go through the same rebuild and savable marking as report
                // categories.
                if (dashboardCategories.Count > 0)
                {
                    dashboardCategories = PermissionUtil.BuildGlobalCategories(dashboardCategories);
                    permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories = dashboardCategories;
                    var global = dashboardCategories.FirstOrDefault(c => c.IsGlobal);
                    if (global != null)
                    {
                        global.SubCategories.ForEach(subCategory => subCategory.Savable = false);
                    }
                }
                roleDetail.Permission = permission;
            }

            return roles;
        }

        /// <summary>
        /// Update role activation status
        /// </summary>
        /// <param name="role"></param>
        public bool UpdateRoleActivationStatus(Role role)
        {
            // A null role returns false before any authorization or repository call.
            if (role == null) return false;

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = role.TenantId });

            // Require edit permissions
            AuthorizationService.RequirePermission(permission => permission.RoleSetup.Actions.Edit);

            // The role id is checked against the tenant on the incoming role; a mismatch is
            // reported as a missing role, under an empty error key.
            if (!IsSameTenant(role.TenantId, role.Id))
            {
                var errors = new ModelErrors();
                errors.AddError(string.Empty, MelsaLor.Resource.Messages.RoleDoesNotExist);
                throw new TelteraModelException(errors);
            }

            // Success means the repository reported more than zero affected rows.
            var result = Repository.UpdateRoleActivationStatus(role) > 0;

            // Caches are cleared after the update whether or not any row changed.
            ClearCachesById(role.Id, role.TenantId);

            return result;
        }

        /// <summary>
        /// Delete role
        /// </summary>
        /// <param name="roleId">The role identifier.</param>
        public bool DeleteRole(Guid roleId)
        {
            // The tenant comes from the current user's context, not from the role; with no current
            // tenant the id is null and that null is passed to the access and ownership checks.
            var tenant = UserContext.Current.CurrentTenant;
            var tenantGuid = tenant == null ? default(Guid?) : tenant.Id;

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = tenantGuid });

            // Require delete permission to delete role
            AuthorizationService.RequirePermission(permission => permission.RoleSetup.Actions.Del);

            if (!IsSameTenant(tenantGuid, roleId))
            {
                var errors = new ModelErrors();
                errors.AddError(string.Empty, MelsaLor.Resource.Messages.RoleDoesNotExist);
                throw new TelteraModelException(errors);
            }

            // The repository's result is returned unchanged, after the caches for this role are
            // cleared.
            var result = Repository.DeleteRole(roleId);

            ClearCachesById(roleId, tenantGuid);

            return result;
        }

        /// <summary>
        /// Get role by identifier
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="tenant"></param>
        /// <returns></returns>
        public RoleDetail GetRoleById(Guid roleId, Guid? tenant)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = tenant });

            // Require permissions to read role
            AuthorizationService.RequirePermission(permission => permission.RoleSetup.HasAnyRoleSetupPermission());

            // The role is loaded before the ownership check, so an unknown id returns null instead
            // of throwing.
            var role = Repository.GetRoleById(roleId);

            // The tenant mismatch error is raised only for a role that exists.
            if (role != null && !IsSameTenant(tenant, roleId))
            {
                var errors = new ModelErrors();
                errors.AddError(string.Empty, MelsaLor.Resource.Messages.RoleDoesNotExist);
                throw new TelteraModelException(errors);
            }

            if (role != null && role.Permission != null)
            {
                var permission = role.Permission;
                var categories = permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories;
                // The report setting is read once, and its LocalCategoryName names the global
                // wrapper for both reports and dashboards.
                var reportTemplate = Repository.GetReportSetting();

                if (categories.Count > 0)
                {
                    // When no category is global, all existing categories become subcategories of
                    // a new global category keyed LocalCategoryKey. For example, [A savable, B not
                    // savable] becomes one global category holding [A, B] with Savable true,
                    // because at least one child has Savable false.
                    if (!categories.Any(category => category.IsGlobal))
                    {
                        var global = new Category
                        {
                            Id = TelteraKey.LocalCategoryKey,
                            Name = reportTemplate.LocalCategoryName,
                            TenantId = role.TenantId,
                            IsGlobal = true,
                            SubCategories = categories,
                            Savable = categories.FirstOrDefault(e => e.Savable == false) != null
                        };
                        categories = new List<Category> { global };
                        permission.Reports.ReportCategoriesSubcategories.CategoryAccessibility.Categories = categories;
                    }

                    // The entry keyed LocalCategoryKey is passed to ApplyCategoryNames, and the
                    // returned object is removed from the list when it has no subcategories.
                    var clientReportCategory = categories.FirstOrDefault(category => category.Id == TelteraKey.LocalCategoryKey);
                    if (clientReportCategory != null)
                    {
                        clientReportCategory = this.ApplyCategoryNames(clientReportCategory, role.TenantId, CategoryType.Report);
                        if (clientReportCategory.SubCategories.Count == 0)
                        {
                            categories.Remove(clientReportCategory);
                        }
                    }

                    // The same naming and removal is applied to a top-level entry keyed
                    // LocalSubcategoryKey, with the extra flag set to true.
                    var clientReportSubcategory = categories.FirstOrDefault(category => category.Id == TelteraKey.LocalSubcategoryKey);
                    if (clientReportSubcategory != null)
                    {
                        clientReportSubcategory = this.ApplyCategoryNames(clientReportSubcategory, role.TenantId, CategoryType.Report, true);
                        if (clientReportSubcategory.SubCategories.Count == 0)
                        {
                            categories.Remove(clientReportSubcategory);
                        }
                    }
                }

                // Dashboard categories follow the same wrapping, naming and removal steps, using
                // the report setting's local category name.
                var dashboardCategories = permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories;
                if (dashboardCategories.Count > 0)
                {
                    if (!dashboardCategories.Any(category => category.IsGlobal))
                    {
                        var global = new Category
                        {
                            Id = TelteraKey.LocalCategoryKey,
                            Name = reportTemplate.LocalCategoryName,
                            TenantId = role.TenantId,
                            IsGlobal = true,
                            SubCategories = dashboardCategories,
                            Savable = dashboardCategories.FirstOrDefault(e => e.Savable == false) != null
                        };
                        dashboardCategories = new List<Category> { global };
                        permission.Dashboards.DashboardCategoriesSubcategories.CategoryAccessibility.Categories = dashboardCategories;
                    }

                    var clientDashboardCategory = dashboardCategories.FirstOrDefault(category => category.Id == TelteraKey.LocalCategoryKey);
                    if (clientDashboardCategory != null)
                    {
                        clientDashboardCategory = this.ApplyCategoryNames(clientDashboardCategory, role.TenantId, CategoryType.Dashboard);
                        if (clientDashboardCategory.SubCategories.Count == 0)
                        {
                            dashboardCategories.Remove(clientDashboardCategory);
                        }
                    }

                    var clientDashboardSubcategory = dashboardCategories.FirstOrDefault(category => category.Id == TelteraKey.LocalSubcategoryKey);
                    if (clientDashboardSubcategory != null)
                    {
                        clientDashboardSubcategory = this.ApplyCategoryNames(clientDashboardSubcategory, role.TenantId, CategoryType.Dashboard, true);
                        if (clientDashboardSubcategory.SubCategories.Count == 0)
                        {
                            dashboardCategories.Remove(clientDashboardSubcategory);
                        }
                    }
                }
                // The reshaped permission is assigned back to the role before it is returned.
                role.Permission = permission;
            }
            return role;
        }

        /// <summary>
        /// Get available roles for role setup
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<RoleDetail> GetAvailableRolesForRoleSetup(Guid? tenantId, AvailableRoleType type)
        {
            // Require permissions to get available roles
            AuthorizationService.RequirePermission(permission =>
                permission.RoleSetup.Permissions.Value || permission.UserSetup.UserRoleAssociation.Value);

            // Get all roles for current tenant
            var availableRoles = GetRolesByTenantWithoutPermission(tenantId, true);

            // The roles come from GetRolesByTenantWithoutPermission with basicInfo true, which
            // also runs the tenant-access check and its own permission test. A caller therefore
            // has to pass both the predicate above and that method's check.
            return availableRoles;
        }
    }
}
