/*
 * Lists report and dashboard categories for role setup and saves roles, including roles that come
 * in from outside through a tenant unique name. Each category query first checks tenant access and
 * the role-setup permissions permission, then reads category trees from Repository, either whole
 * or cut into a page of a tree. Every role save ends in SaveRole, which validates the role, checks
 * its name against the host's roles, updates permissions and data model access, writes through
 * Repository and then clears caches. SaveExternalRole and AddExternalRole resolve the tenant from
 * its unique name first and run SaveRole either directly or inside
 * PermissionUtil.RunInAdminContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Resource;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
namespace MelsaLor.Logic.Users
{
    /// <summary>
    /// RoleLogic
    /// </summary>
    public partial class RoleLogic : BusinessLogicBase, IRoleLogic
    {
        #region GetAvailableReportDashboardCategories
        /// <summary>
        /// Get available Report/Dashboard Categories
        /// </summary>
        /// <param name="tenantId">Current Tenant ID of current Role</param>
        /// <param name="type">Available Category Type</param>
        /// <returns>List of categories</returns>
        public List<Category> GetAvailableReportDashboardCategories(Guid? tenantId, AvailableCategoryType type)
        {
            // The tenant access check and the permission requirement both come before any
            // repository read.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            { Repository = this.Repository, TenantId = tenantId });
            AuthorizationService.RequirePermission(a => a.RoleSetup.Permissions.Value);

            var rs = new List<Category>();
            // Any type other than Report or All leaves rs empty, so the caller gets an empty list.
            if (type == AvailableCategoryType.Report)
            {
                rs = Repository.GetCategoryAsTreeSturcture(tenantId, CategoryType.Report);
            }
            else if (type == AvailableCategoryType.All)
            {
                // For All, the report and dashboard trees are merged and sorted by name. Every
                // Uncategorized entry is dropped and one Uncategorized entry with Guid.Empty is
                // appended, so it appears once, at the end, even if both trees had one.
                rs = Repository.GetCategoryAsTreeSturcture(tenantId, CategoryType.Report);
                rs.AddRange(Repository.GetCategoryAsTreeSturcture(tenantId, CategoryType.Dashboard));
                rs = rs.OrderBy(p => p.Name).ToList();
                rs.RemoveAll(p => p.Name == CategortyNames.Uncategorized);
                rs.Add(new Category
                {
                    Id = Guid.Empty,
                    Name = CategortyNames.Uncategorized,
                    TenantId = tenantId,
                });
            }

            return rs;
        }
        /// <summary>
        /// Get available Report/Dashboard Categories
        /// </summary>
        /// <param name="pagedRequest">Paged Request parameters data</param>
        /// <returns>Paged Result which contains list of categories</returns>
        public PagedResult<List<Category>> GetAvailableReportDashboardCategories(CategoryPagedRequest pagedRequest)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            { Repository = this.Repository, TenantId = pagedRequest.TenantId });
            AuthorizationService.RequirePermission(a => a.RoleSetup.Permissions.Value);

            var rs = new List<Category>();

            // GetTreePagingInfo fills pageInfo from the full category set, including the "total"
            // key read when the result is built.
            var categories = GetPagedCategories(pagedRequest);
            var pageInfo = new Dictionary<string, object>();
            ReportCommon.GetTreePagingInfo(categories, pageInfo, true);

            var isPage = true;
            // The tree is cut into a page only when PageSize reaches Common.PageSizeLimit. Smaller
            // sizes return all categories, and isPage stays true.
            if (pagedRequest.PageSize >= Common.PageSizeLimit)
            {
                // Both start as empty categories and are filled by FindObjectByFullPath through
                // ref, which locates the requested position from ParentIds and SkipItems.
                IHierarchyComparable no = new Category();
                IHierarchyComparable root = new Category();
                var pagedTree = ReportCommon.FindObjectByFullPath(categories.AsEnumerable(),
                    pagedRequest.ParentIds, pagedRequest.SkipItems,
                    ref no, ref root);

                // BuildPagingTree sets isPage through ref, and that value becomes the last-page
                // flag in both pageInfo and the result.
                rs = ReportCommon.BuildPagingTree(pagedTree, (int)CategoryType.Report,
                    pagedRequest.PageSize, true, ref isPage, true).Cast<Category>().ToList();

                pageInfo["isLastPage"] = isPage;

                if (pagedRequest.ParentIds != null)
                {
                    // When there are more ParentIds than the limit, the page is hung under root
                    // and the result becomes the single node no. The caller then gets the page
                    // nested inside its ancestor path instead of a flat list.
                    if (pagedRequest.ParentIds.Count > Common.PageSizeLimit)
                    {
                        root.AddChilds(rs.Cast<IHierarchyComparable>().ToList());
                        rs = new List<Category>() { (Category)no };
                    }
                }
            }
            else
            {
                rs = categories;
            }

            var result = new PagedResult<List<Category>>() { Result = rs };
            result.Total = Convert.ToInt32(pageInfo["total"]);
            result.IsLastPage = isPage;
            return result;
        }

        #endregion

        #region Role methods

        /// <summary>
        /// Save External Role
        /// </summary>
        /// <param name="roleDetail">Role Detail data to save</param>
        /// <returns>Role Detail data</returns>
        public RoleDetail SaveExternalRole(RoleDetail roleDetail)
        {
            // If no tenant matches the unique name, TenantId becomes null.
            var tenant = Repository.GetTenantByTenantID(roleDetail.TenantUniqueName);
            roleDetail.TenantId = tenant?.Id;
            roleDetail = LoadRoleDetail(roleDetail);
            RoleDetail result = null;
            // The save is wrapped in a delegate so the same call can run directly or in admin
            // context, with result captured by the closure.
            Action saveExternalRoleAction = () =>
            {
                // Passing true forces the role active and not deleted, and passing false keeps its
                // users from being synced.
                result = SaveRole(roleDetail, true, false);
            };

            // In DesignTime and RunTime modes the save runs as the current caller. Every other
            // mode runs it in admin context.
            if (GlobalSetting.DeploymentMode == DeploymentMode.DesignTime || GlobalSetting.DeploymentMode == DeploymentMode.RunTime)
            {
                saveExternalRoleAction();
            }
            else
            {
                MelsaLor.Framework.Utility.PermissionUtil.RunInAdminContext(saveExternalRoleAction);
            }
            return result;
        }

        /// <summary>
        /// Add External Role
        /// </summary>
        /// <param name="roleDetail">Role Detail data to save</param>
        /// <returns>Role Detail data</returns>
        public RoleDetail AddExternalRole(RoleDetail roleDetail)
        {
            // HasRole also sets roleDetail.TenantId from the unique name, and the later SaveRole
            // uses that value for its tenant access check.
            var hasRole = this.HasRole(roleDetail);
            if (hasRole)
            {
                var errors = new ModelErrors();
                errors.AddError(() => roleDetail.Name, Messages.RoleSetupExistingRoleName, null, ModelErrorType.Duplicated);
                throw new TelteraModelException(errors);
            }

            RoleDetail result = null;
            // Unlike SaveExternalRole, this always saves in admin context and does not call
            // LoadRoleDetail first.
            PermissionUtil.RunInAdminContext(() =>
            {
                result = SaveRole(roleDetail, true, false);
            });

            return result;
        }

        /// <summary>
        /// Has role
        /// </summary>
        /// <param name="roleDetail">Role Detail data to save</param>
        /// <returns>true if has role</returns>
        public bool HasRole(RoleDetail roleDetail)
        {
            var tenant = Repository.GetTenantByTenantID(roleDetail.TenantUniqueName);
            roleDetail.TenantId = tenant?.Id;
            // Existence is decided only by a name lookup within the resolved tenant.
            var role = this.Repository.GetRoleDetailByRoleName(roleDetail);
            return role != null;
        }

        /// <summary>
        /// Rejects a role name that the host's own roles already hold. The host hands its role check
        /// in through RoleIntegrationConfig.ExternalHasRole; the check this logic binds there itself
        /// is its own store, which ValidateAndPrepareRole has already checked.
        /// </summary>
        /// <param name="roleDetail">The role to be saved</param>
        /// <param name="allowExisting">True if a host role of the same name may stand</param>
        private void CheckExternalRoleBeforeSave(RoleDetail roleDetail, bool allowExisting)
        {
            var externalHasRole = CustomConfiguration.RoleIntegrationConfig.ExternalHasRole;
            // Returns without checking when a same-named host role may stand, when no host check
            // is configured, or when the delegate belongs to an IRoleLogic, whose store
            // ValidateAndPrepareRole already covers.
            if (allowExisting || externalHasRole == null || externalHasRole.Target is IRoleLogic)
            {
                return;
            }

            if (externalHasRole(roleDetail))
            {
                var errors = new ModelErrors();
                errors.AddError(() => roleDetail.Name, Messages.PredefinedDuplicateRole, null, ModelErrorType.Duplicated);
                throw new TelteraModelException(errors);
            }
        }

        /// <summary>
        /// Save Role
        /// </summary>
        /// <param name="roleDetail">Role detail data save.</param>
        /// <param name="setDefaultStatus">Set to default active status</param>
        /// <param name="syncUsers">True if auto-sync users</param>
        /// <returns>Role Detail data</returns>
        public RoleDetail SaveRole(RoleDetail roleDetail, bool setDefaultStatus = true, bool syncUsers = true)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext
            { Repository = this.Repository, TenantId = roleDetail.TenantId });
            // Both branches replace this with the result of ValidateAndPrepareRole.
            var roleBeforeSave = new RoleDetail();
            if (setDefaultStatus)
            {
                roleDetail.Active = true;
                roleDetail.Deleted = false;
            }

            // An empty Id marks a new role, which needs the Create action. Any other Id is an
            // edit, which needs Edit.
            if (roleDetail.Id == Guid.Empty)
            {
                AuthorizationService.RequirePermission(a => a.RoleSetup.Actions.Create);
                // A caller who cannot manage permissions or data model access creates the role
                // with an empty Permission and no query sources, so they cannot grant what they
                // cannot manage.
                if (!AuthorizationService.HasPermission(a => a.RoleSetup.Permissions.Value))
                {
                    roleDetail.Permission = new Permission();
                }
                if (!AuthorizationService.HasPermission(a => a.RoleSetup.DataModelAccess.Value))
                {
                    roleDetail.QuerySources = string.Empty;
                }

                roleBeforeSave = ValidateAndPrepareRole(roleDetail);
                // The new Id is assigned after validation and before the host check, the
                // permission updates and the insert, all of which work with the final role.
                roleDetail.Id = Guid.NewGuid();

                CheckExternalRoleBeforeSave(roleDetail, false);

                UpdateRolePermission(roleDetail);

                var permission = roleDetail.Permission;
                // On create, UpdateRole is called with false as its last argument, and its return
                // value replaces the role's Permission.
                permission = rolePagedLogic.UpdateRole(roleDetail?.Permission, roleDetail.Id, roleDetail.TenantId, false);

                roleDetail.Permission = permission;

                UpdateRoleDataAccessModel(roleDetail);

                Repository.InsertRole(roleDetail);
            }
            else
            {
                AuthorizationService.RequirePermission(a => a.RoleSetup.Actions.Edit);
                roleBeforeSave = ValidateAndPrepareRole(roleDetail);

                // If validation yields no stored role, nothing is written, caches are not cleared,
                // and null is returned.
                if (roleBeforeSave == null)
                {
                    return null;
                }
                
                // The host name check runs only when the name changes, ignoring case, so a rename
                // that only changes letter case skips it.
                if (!roleDetail.Name.Equals(roleBeforeSave.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    CheckExternalRoleBeforeSave(roleDetail, false);
                }

                UpdateRolePermission(roleDetail);

                // Not update if there is no permission of privilege and specilized.
                if (!AuthorizationService.HasPermission(a => a.RoleSetup.Permissions.Value))
                {
                    // Without the permissions permission, the stored permission data is kept and
                    // the incoming data is ignored.
                    roleDetail.PermissionData = roleBeforeSave.PermissionData;
                }

                // Not update if there is no permission of Datamodel Access.
                if (!AuthorizationService.HasPermission(a => a.RoleSetup.DataModelAccess.Value))
                {
                    roleDetail.QuerySources = roleBeforeSave.QuerySources;
                }

                // Not update users if there is no permission of User Assignment->User Role Association.
                if (!AuthorizationService.HasPermission(a => a.UserSetup.UserRoleAssociation.Value))
                {
                    // Users are synced only if the caller can manage user role associations, even
                    // when syncUsers was passed as true.
                    syncUsers = false;
                }

                var permission = rolePagedLogic.UpdateRole(roleDetail?.Permission, roleDetail.Id, roleDetail.TenantId, Constants.IsUpdateMode);
                UpdateRolePermissions(roleDetail);
                // On edit, the data access model update also receives the stored role, unlike the
                // create call.
                UpdateRoleDataAccessModel(roleDetail, roleBeforeSave);

                // syncUsers may have been turned off above, so Repository.UpdateRole leaves role
                // membership alone in that case.
                Repository.UpdateRole(roleDetail, syncUsers);
            }

            // Caches are cleared after the write in both branches, but not on the early null
            // return.
            ClearCaches(roleDetail);

            return roleDetail;
        }
        #endregion
    }
}
