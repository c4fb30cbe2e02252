/*
 * Manages tenant records: reads, creation, updates, activation changes, deletion and tenant-scoped
 * role and category lookups, with an authorization check before each repository call. Most read
 * methods pass the repository's results through GetAuthorizedTenants. That returns the full list
 * to system admins and to system users who hold a tenant-setup right, and otherwise only the
 * caller's own tenant. Writes go through SaveTenant, which validates the tenant, checks that its
 * TenantID and Name are unique, and filters its modules against the current license token. It then
 * either inserts a new tenant with a fresh Id, or narrows the stored roles to the tenant's
 * permission before updating. SaveExternalTenant and AddExternalTenant first merge incoming data
 * onto any tenant already stored under the same TenantID, then hand off to SaveTenant.
 */
using MelsaLor.CacheProvider;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Attributes;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
using MelsaLor.Framework.Utility;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.License;
using MelsaLor.Logic.Tenant;
using MelsaLor.Logic.Users;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using MelsaLor.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace MelsaLor.Logic.Tenant
{
    public class TenantLogic : BusinessLogicBase, ITenantLogic
    {
        private const string ReportViewerModuleNametoHide = "\\;\\s";
        private const string ReportViewerModuleNametoUnhide = "; ";
        /// <summary>
        /// Supplies the license token whose module names bound the modules a tenant may keep.
        /// </summary>
        private readonly ILicenseLogic _licenseLogic;
        /// <summary>
        /// Recomputes the tenant's permission on update and serves the paged role tree.
        /// </summary>
        private readonly IRolePagedLogic _rolePagedLogic;

        public TenantLogic(IExtensibilityFactory extensibility, ILicenseLogic licenseLogic, IRolePagedLogic rolePagedLogic) : base(extensibility)
        {
            _licenseLogic = licenseLogic;
            _rolePagedLogic = rolePagedLogic;
        }

        /// <summary>
        /// The result can be null when the caller is neither system-level nor inside a tenant
        /// context.
        /// </summary>
        public List<Framework.Models.Tenants> GetAllTenants()
        {
            var tenants = Repository.GetAllTenants();
            return GetAuthorizedTenants(tenants);
        }

        /// <summary>
        /// A missing id returns null before any authorization check. Otherwise access requires one
        /// of three things: being system admin, being a system user with a tenant-setup right, or
        /// requesting the caller's own current tenant. Any other caller gets an Unauthorized
        /// exception.
        /// </summary>
        public Framework.Models.Tenants GetTenantById(Guid? tenantId)
        {
            if (!tenantId.HasValue)
            {
                return null;
            }
            var currentTenantId = UserContext.Current?.CurrentTenant?.Id;
            if (AuthorizationService.IsSystemAdmin() || (AuthorizationService.IsSystemUser() && IsDefaultTenant()) ||
                (currentTenantId.HasValue && currentTenantId.Value.Equals(tenantId.Value)))
            {
                return Repository.GetTenantById(tenantId);
            }
            throw new TelteraException(Messages.Unauthorized);
        }

        /// <summary>
        /// The stored tenant is matched by its TenantID string, not by Id. On a match, the incoming
        /// fields are copied onto it, and the stored object replaces the argument. It therefore
        /// keeps its existing Id, so SaveTenant takes the update branch. TenantModules is replaced
        /// outright, but Permission falls back to the stored value when the incoming one is null.
        /// </summary>
        public Framework.Models.Tenants SaveExternalTenant(Framework.Models.Tenants tenant)
        {
            // update external tenant
            var appTenant = Repository.GetTenantByTenantID(tenant.TenantID);
            if (appTenant != null)
            {
                appTenant.Active = tenant.Active;
                appTenant.Deleted = tenant.Deleted;
                appTenant.Description = tenant.Description;
                appTenant.Name = tenant.Name;
                appTenant.Permission = tenant.Permission ?? appTenant.Permission;
                appTenant.TenantModules = tenant.TenantModules;

                tenant = appTenant;
            }

            var currentUser = UserContext.Current?.CurrentUser;
            var result = null as Framework.Models.Tenants;
            // With no current user, the save runs in admin context with setDefaultStatus false, so
            // the incoming Active and Deleted values survive. Interactive callers use the default,
            // which forces the tenant active and not deleted.
            if (currentUser == null)
            {
                // running in worker in running process
                PermissionUtil.RunInAdminContext(() => { result = SaveTenant(tenant, false); });
            }
            else
            {
                result = SaveTenant(tenant);
            }
            return result;
        }

        /// <summary>
        /// The checks run in a fixed order before anything is written: context access first, then
        /// required fields, then uniqueness. Each can throw and abort the save.
        /// </summary>
        public Framework.Models.Tenants SaveTenant(Framework.Models.Tenants tenant, bool setDefaultStatus = true)
        {
            var modelErrors = new ModelErrors();
            #region Validation

            EnsureTenantManagementAccess();
            ValidateNewTenant(tenant);
            CheckExistingTenant(tenant);

            // A null module list is kept as null and an empty list is left untouched. Otherwise,
            // duplicates are removed before license filtering, so ["A","A","B"] under a license
            // listing only "A" becomes ["A"].
            if (tenant.TenantModules != null)
            {
                if (tenant.TenantModules.Count > 0)
                    tenant.TenantModules = FilterValidModuleNames(tenant.TenantModules.Distinct().ToList());
            }
            #endregion Validation

            var existingTenant = Repository.GetTenantById(tenant.Id);
            if (setDefaultStatus)
            {
                tenant.Active = true;
                tenant.Deleted = false;
            }

            // No row with this Id means creation, which needs the Create right.
            if (existingTenant == null)
            {
                // check to see if the user is allowed to create a new tenant
                AuthorizationService.RequirePermission(perm => perm.TenantSetup.Actions.Create);

                // check to see if the tenant should get any of the permissions
                if (!AuthorizationService.HasPermission(perm => perm.TenantSetup.Permissions.Value))
                {
                    // Callers without the right to assign tenant permissions create the tenant
                    // with a fresh, empty Permission object in PermissionData.
                    tenant.PermissionData = new Permission();
                }

                // Any Id the caller supplied is discarded so the insert always gets a new Guid.
                tenant.Id = Guid.NewGuid();
                Repository.AddTenant(tenant);
            }
            else
            {
                Permission tenantPermission;
                // check to see if the user is allowed to edit a tenant
                AuthorizationService.RequirePermission(perm => perm.TenantSetup.Actions.Edit);

                // check to see if the tenant should get any of the permissions
                if (!AuthorizationService.HasPermission(perm => perm.TenantSetup.Permissions.Value))
                {
                    // use the one from the DB
                    tenant.PermissionData = existingTenant.PermissionData;
                }

                // Each existing role of this tenant is narrowed to fit the tenant's permission.
                // The modified roles are passed to UpdateTenant along with the tenant so both are
                // persisted together.
                var oldRoles = Repository.SelectByField<RoleDetail>(r => r.TenantId, tenant.Id, false);
                if (oldRoles != null)
                {
                    foreach (var role in oldRoles)
                    {
                        role.Permission = PermissionUtil.ModifySubsetPermission(tenant.Permission, role.Permission);
                    }
                }
                tenantPermission = tenant.Permission;
                // The permission returned by the role logic becomes the tenant's stored
                // permission.
                tenantPermission = _rolePagedLogic.UpdateRole(tenant?.Permission, null, tenant.Id, true);
                tenant.Permission = tenantPermission;
                Repository.UpdateTenant(tenant, oldRoles);
            }

            return tenant;
        }

        /// <summary>
        /// A null tenant returns false without any permission check. Otherwise success means the
        /// repository reported a count above zero.
        /// </summary>
        public bool UpdateTenantActivationStatus(Framework.Models.Tenants tenant)
        {
            if (tenant == null)
            {
                return false;
            }
            AuthorizationService.RequirePermission(x => x.TenantSetup.Actions.Edit);
            EnsureTenantManagementAccess();

            var updateResult = Repository.UpdateTenantActivationStatus(tenant);
            return updateResult > 0;
        }

        /// <summary>
        /// Requires the Del right and a caller outside any non-empty tenant context.
        /// </summary>
        public bool DeleteTenant(Guid tenantId)
        {
            AuthorizationService.RequirePermission(x => x.TenantSetup.Actions.Del);
            EnsureTenantManagementAccess();

            return Repository.DeleteTenant(tenantId);
        }

        public List<Framework.Models.Tenants> GetTenantByActivationStatus(bool active)
        {
            var allTenant = Repository.GetTenantByActivationStatus(active);
            return GetAuthorizedTenants(allTenant);
        }

        /// <summary>
        /// Dashboard maps to the dashboard category type and every other value maps to Report. The
        /// tree is requested from the repository with null as its first argument.
        /// </summary>
        public List<Category> GetAvailableReportDashboardCategories(AvailableCategoryType type)
        {
            // The categories a tenant's permissions can be given come from the system level.
            AuthorizationService.RequirePermission(x => x.TenantSetup.HasAnyTenantSetupPermission());
            EnsureTenantManagementAccess();
            var categoryType = type == AvailableCategoryType.Dashboard ? CategoryType.Dashboard : CategoryType.Report;
            return Repository.GetCategoryAsTreeSturcture(null, categoryType);
        }

        public List<Framework.Models.Tenants> GetAllTenantsWithBasicInfos()
        {
            var allTenant = Repository.GetAllTenantsWithBasicInfos();
            return GetAuthorizedTenants(allTenant);
        }


        public List<Framework.Models.Tenants> GetAllTenantsWithNamesOnly()
        {
            var allTenant = Repository.GetAllTenantsWithNamesOnly();
            return GetAuthorizedTenants(allTenant);
        }

        /// <summary>
        /// Authorization is inherited from GetTenantById, and a null id yields an empty string. The
        /// MD5 of the JSON-serialized PermissionData changes whenever that data changes, so two
        /// hashes can be compared to detect a permission change.
        /// </summary>
        public string GetTenantPermissionHashcode(Guid? tenantId)
        {
            var tenant = GetTenantById(tenantId);
            if (tenant == null)
            {
                return string.Empty;
            }
            return FieldUtil.GetMd5Hash(JsonConvert.SerializeObject(tenant.PermissionData));
        }

        /// <summary>
        /// Rejects a TenantID that already exists, reporting it against the Name field with the
        /// existing-name message. When no tenant matches, SaveExternalTenant merges nothing and
        /// SaveTenant inserts a new tenant.
        /// </summary>
        public Framework.Models.Tenants AddExternalTenant(Framework.Models.Tenants tenant)
        {
            if (HasTenant(tenant))
            {
                var modelErrors = new ModelErrors();
                
                modelErrors.AddError(() => tenant.Name, Messages.ExistingTenantName);

                throw new TelteraModelException(modelErrors);
            }
            return SaveExternalTenant(tenant);
        }

        public bool HasTenant(Framework.Models.Tenants tenant)
        {
            var hasTenant = Repository.GetTenantByTenantID(tenant.TenantID);
            return hasTenant != null;
        }

        /// <summary>
        /// Uses the same three-way access rule as GetTenantById, but compares the caller's tenant
        /// with param.TenantId.
        /// </summary>
        public RoleVirtualNode GetPartialCurrentRoles(RolePagedRequest param, AvailableRoleType type)
        {
            var currentTenantId = UserContext.Current?.CurrentTenant?.Id;
            if (AuthorizationService.IsSystemAdmin() || (AuthorizationService.IsSystemUser() && IsDefaultTenant()) ||
                (currentTenantId.HasValue && currentTenantId.Value.Equals( param.TenantId)))
            {
               return  _rolePagedLogic.GetPartialCurrentRoles(param, type, true);
            }
            throw new TelteraException(Messages.Unauthorized);


        }

        /// <summary>
        /// Both uniqueness checks run before throwing, so one exception can report a clash on
        /// TenantID and on Name together.
        /// </summary>
        private void CheckExistingTenant(Framework.Models.Tenants tenant)
        {
            var modelErrors = new ModelErrors();
            if (HasTenantID(tenant))
            {
                modelErrors.AddError(() => tenant.TenantID, Messages.ExistingTenantID);
            }

            if (HasTenantName(tenant))
            {
                modelErrors.AddError(() => tenant.Name, Messages.ExistingTenantName);
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Null or empty values are rejected, but a whitespace-only TenantID or Name passes.
        /// </summary>
        private void ValidateNewTenant(Framework.Models.Tenants tenant)
        {
            var modelErrors = new ModelErrors();
            if (string.IsNullOrEmpty(tenant.TenantID))
            {
                modelErrors.AddError(() => tenant.TenantID, Messages.InvalidTenantID);
            }

            if (string.IsNullOrEmpty(tenant.Name))
            {
                modelErrors.AddError(() => tenant.Name, Messages.InvalidTenantName);
            }

            if (modelErrors.HasError())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// A missing license token, a null module list or an empty module list all yield an empty
        /// list, which drops every module. Otherwise only names found in the license survive,
        /// matched by default case-sensitive string equality: with license modules ["Reports"], the
        /// input ["Reports","reports","X"] becomes ["Reports"].
        /// </summary>
        private List<string> FilterValidModuleNames(List<string> tenantModules)
        {
            var licenseModules = new List<string>();

            var iLicenseModules = _licenseLogic.GetCurrentToken();
            if (iLicenseModules == null)
            {
                return new List<string>();
                
            }
            if (iLicenseModules.Modules != null)
            {
                if (iLicenseModules.Modules.Count > 0)
                {
                    foreach (var module in iLicenseModules.Modules)
                    {
                        licenseModules.Add(module.Name);
                    }
                    var tenantModulesNew = new List<string>(tenantModules);
                    int removeCount = tenantModulesNew.RemoveAll(str => !licenseModules.Contains(str));
                    return tenantModulesNew;
                }
            }
            

            return new List<string>();
        }

        /// <summary>
        /// A record found under the same TenantID with the same Id is the tenant itself, so
        /// re-saving an unchanged tenant is not a conflict.
        /// </summary>
        private bool HasTenantID(Framework.Models.Tenants tenant)
        {
            var currentTenant = Repository.GetTenantByTenantID(tenant.TenantID);
            return currentTenant == null ? false : currentTenant.Id != tenant.Id;
        }

        private bool HasTenantName(Framework.Models.Tenants tenant)
        {
            var currentTenant = Repository.GetTenantByName(tenant.Name);
            return currentTenant == null ? false : currentTenant.Id != tenant.Id;
        }


        /// <summary>
        /// System-level callers get the list as given. Anyone else gets at most the entry whose Id
        /// equals their current tenant, which is an empty list if no entry matches.
        /// </summary>
        private List<Framework.Models.Tenants> GetAuthorizedTenants(List<Framework.Models.Tenants> tenants)
        {
            var currentTenantId = UserContext.Current?.CurrentTenant?.Id;
            if (AuthorizationService.IsSystemAdmin() || (AuthorizationService.IsSystemUser() && IsDefaultTenant()))
            {
                return tenants; // caller gets all tenants
            }
            if (!currentTenantId.HasValue)
            {
                return null; // anonymous users get nothing
            }
            return tenants.Where(t => t.Id.Equals(currentTenantId.Value)).ToList(); // caller has tenant restrictions
        }

        /// <summary>
        /// Passes when there is no tenant context or the context's Id is Guid.Empty. Any other
        /// tenant Id blocks tenant management.
        /// </summary>
        private void EnsureTenantManagementAccess()
        {
            var currentTenantId = UserContext.Current?.CurrentTenant?.Id;
            if (currentTenantId.HasValue)
            {
                // users with a tenant context cant call the tenant management API
                if (currentTenantId.Value != Guid.Empty)
                {
                    throw new TelteraException(Messages.Unauthorized);
                }
            }
        }

        /// <summary>
        /// True when the caller holds any one of four rights: the tenant-setup permission value,
        /// Create, Edit or Del.
        /// </summary>
        private bool IsDefaultTenant()
        {
            return AuthorizationService.HasPermission(perm => perm.TenantSetup.Permissions.Value
                                                           || perm.TenantSetup.Actions.Create
                                                           || perm.TenantSetup.Actions.Edit
                                                           || perm.TenantSetup.Actions.Del);
        }
    }
}
