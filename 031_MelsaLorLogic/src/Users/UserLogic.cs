/*
 * Implements user management for a multi-tenant deployment: listing and paging users, login and
 * logout, token validation, creating, updating, activating and deleting users, and the
 * password-link and security-question flows. Most public entry points first authorize tenant
 * access through AuthorizationService with a TenantAccessHandlerContext, then check UserSetup
 * action rights before they touch Repository. Writes that span several tables run inside a
 * TransactionScope, so a later check that throws, such as the last-admin guard, leaves the earlier
 * writes uncommitted. Password links are built by EncryptUserInfo as a protected JSON snapshot and
 * read back by VerifyPasswordLink and ValidateExpirationPasswordLink, which compare its IssueDate
 * with PasswordLastChanged and the policy's validity window. Authentication itself is handed to a
 * lazily built IAuthenticationLogic chosen by the deployment mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.UserManagement;
using MelsaLor.Core;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using Newtonsoft.Json;
using System.Transactions;
using MelsaLor.Framework.Models.Setting;
using System.Threading;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Logic.Authorization;
using MelsaLor.Framework.Models.Dashboard;
using MelsaLor.Framework.Models.ReportDesigner;
using System.Linq.Expressions;
using MelsaLor.Resource;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models.Permissions.UserSetup;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Permissions.Reports;
using MelsaLor.Framework.Models.Permissions.Dashboards;
using App.Reporting;

namespace MelsaLor.Logic.Users
{
    public partial class UserLogic : BusinessLogicBase, IUserLogic
    {
        /// <summary>
        /// Hashes passwords before they are saved, and is passed to the two authentication
        /// strategies that take it (all stand-alone, and back-end integrated with front-end
        /// stand-alone).
        /// </summary>
        private readonly IAuthenticationService _authenticationService;

        /// <summary>
        /// Recalculates role share limits when a user is created, updated or deleted; the roles it
        /// returns are written through Repository.UpdateRolePermission in the same transaction as
        /// the user write.
        /// </summary>
        private readonly IRoleShareLimitLogic _roleShareLimitLogic;

        /// <summary>
        /// Cache behind the AuthenticationLogic property; null means the next read builds a new
        /// instance from the current deployment mode.
        /// </summary>
        private IAuthenticationLogic _authenticationLogic = null;

        /// <summary>
        /// The strategy is not built here, because it needs Repository and the deployment mode at
        /// the time of first use.
        /// </summary>
        public UserLogic(IExtensibilityFactory extensibility, IAuthenticationService authenticationService, IRoleShareLimitLogic roleShareLimitLogic) : base(extensibility)
        {
            _authenticationService = authenticationService;

            _roleShareLimitLogic = roleShareLimitLogic;
        }

        /// <summary>
        /// Picks the authentication strategy from GlobalSetting.DeploymentMode on first read and
        /// caches it; if the mode matches no case, the property returns null.
        /// </summary>
        public IAuthenticationLogic AuthenticationLogic
        {
            get
            {
                if (_authenticationLogic == null)
                {
                    // Two of the four strategies get the authentication service as well as the
                    // repository; the other two get only the repository.
                    switch (GlobalSetting.DeploymentMode)
                    {
                        case DeploymentMode.AllStandAlone:
                            _authenticationLogic = new AllStandAloneAuthenticationLogic(this.Repository, _authenticationService);
                            break;
                        case DeploymentMode.BEStandAloneFEIntegrated:
                            _authenticationLogic = new BEStandAloneFEIntegratedAuthenticationLogic(this.Repository);
                            break;
                        case DeploymentMode.BEIntergratedFEStandAlone:
                            _authenticationLogic = new BEIntergratedFEStandAloneAuthenticationLogic(this.Repository, _authenticationService);
                            break;
                        case DeploymentMode.AllIntergrated:
                            _authenticationLogic = new AllIntergratedAuthenticationLogic(this.Repository);
                            break;
                    }
                }
                return _authenticationLogic;
            }
        }

        /// <summary>
        /// Clears the cached strategy so that the next AuthenticationLogic read builds one from
        /// whatever DeploymentMode is set at that point.
        /// </summary>
        public void ResetAuthenticationLogic()
        {
            _authenticationLogic = null;
        }

        /// <summary>
        /// Returns the users of a tenant with their roles. If the caller lacks the UserSetup
        /// rights, the result is an empty list rather than an exception; only the tenant-access
        /// authorization can throw.
        /// </summary>
        public List<UserDetail> GetUsersByTenant(Guid? tenantId)
        {
            var result = new List<UserDetail>();

            // In tenant mode the result depends on the caller. A system admin gets the requested
            // tenant; a system-level user with create, edit or delete rights gets the null-tenant
            // users; a tenant-level user needs a tenantId plus create or edit rights.
            if ((SystemMode)GlobalSetting.SystemMode == SystemMode.Tenant)
            {
                var authorizeContext = new TenantAccessHandlerContext { Repository = this.Repository, TenantId = tenantId };

                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(authorizeContext);

                if (AuthorizationService.IsSystemAdmin(null))
                {
                    result = Repository.GetUserAndRole(tenantId);
                }
                else if (AuthorizationService.IsSystemLevel() && AuthorizationService.HasPermission((p => p.UserSetup.Actions.Create || p.UserSetup.Actions.Edit || p.UserSetup.Actions.Del)))
                {
                    // The argument is replaced by null here, so a system-level manager who asks
                    // for tenant T still receives the list of users without a tenant.
                    Guid? systemLevelTenantId = null;
                    result = Repository.GetUserAndRole(systemLevelTenantId);
                }
                else if (tenantId.HasValue && AuthorizationService.IsTenantLevel() && AuthorizationService.HasPermission((p => p.UserSetup.Actions.Create || p.UserSetup.Actions.Edit)))
                {
                    result = Repository.GetUserAndRole(tenantId);
                }
            }
            else
            {
                // Outside tenant mode there is no tenant-access check, and the lookup always uses
                // a null tenant, gated only by create, edit or delete rights.
                if (AuthorizationService.HasPermission((p => p.UserSetup.Actions.Create || p.UserSetup.Actions.Edit || p.UserSetup.Actions.Del)))
                {
                    Guid? systemLevelTenantId = null;
                    result = Repository.GetUserAndRole(systemLevelTenantId);
                }
            }

            return result;
        }

        /// <summary>
        /// Paged counterpart of GetUsersByTenant. It validates the criteria, drops empty ones and
        /// lets the repository filter and page; without rights it returns an empty page built from
        /// the request.
        /// </summary>
        public PagedResult<List<UserDetail>> LoadUsersByTenant(PagedRequest pagedRequest)
        {
            var tenantId = pagedRequest.TenantId;

            if ((SystemMode)GlobalSetting.SystemMode == SystemMode.Tenant)
            {
                var authorizeContext = new TenantAccessHandlerContext { Repository = this.Repository, TenantId = tenantId };
                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(authorizeContext);
            }

            // For system-level callers the local tenantId is cleared so that the condition below
            // passes. Only this local copy changes: the repository still receives pagedRequest
            // with its own TenantId.
            if (AuthorizationService.IsSystemLevel())
            {
                tenantId = null;
            }

            // This runs before RemoveEmptyCriteria, so even a criterion with an empty value must
            // use the UserName key or the request throws.
            ValidateCriteria(pagedRequest.Criteria);

            pagedRequest.RemoveEmptyCriteria();

            // True when no tenant is targeted, which covers every system-level caller after the
            // reset above, or when a tenant is targeted by a tenant-level caller.
            var hasPermission = !tenantId.HasValue || (tenantId.HasValue && AuthorizationService.IsTenantLevel());
            var hasManagerUserPermission = AuthorizationService.HasPermission((p => p.UserSetup.Actions.Create || p.UserSetup.Actions.Edit || p.UserSetup.Actions.Del));

            if (hasPermission && hasManagerUserPermission)
            {
                return Repository.LoadUsersByTenant(pagedRequest);
            }

            // Sort orders are cleared first, so the empty page is built without the caller's
            // sorting.
            pagedRequest.SortOrders = new List<SortOrder>();
            var result = PagingUtil.CreatePageResult(new List<UserDetail>(), pagedRequest);
            return result;
        }

        /// <summary>
        /// Accepts only UserName searches, compared ignoring case with the current culture; any
        /// other key aborts the request. A null list returns at once, and an empty list passes.
        /// </summary>
        private void ValidateCriteria(List<SearchCriteria> searchCriterias)
        {
            if (searchCriterias == null) return;
            foreach (var searchCriteria in searchCriterias)
            {
                if (!searchCriteria.Key.Equals(UserColumns.UserName, StringComparison.CurrentCultureIgnoreCase))
                {
                    ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCriteria);
                }
            }
        }

        /// <summary>
        /// Builds the user list with roles straight from the repository and skips all permission
        /// checks. The report and dashboard pickers and the sharing lookup use it.
        /// </summary>
        public List<UserDetail> GetUsersByTenantWithoutPermission(Guid? tenantId, bool includeSystemAdmin = false)
        {
            //If can view all user, do not care their right
            var users = Repository.GetActiveUserDetails(tenantId, includeSystemAdmin);

            // Associations and roles are each fetched once and joined in memory, instead of
            // querying per user.
            var userRoles = Repository.GetUserRoleAssociations(tenantId);

            //If can view all role, do not care their right
            var roles = Repository.GetRolesByTenantWithoutPermission(tenantId);

            // Maps each user id to its role ids; for example, associations (U1,R1), (U1,R2) and
            // (U2,R1) give U1 -> [R1,R2] and U2 -> [R1].
            var userRoleGroup = userRoles.GroupBy(x => x.UserId)
                .ToDictionary(x => x.Key, x => x.Select(g => g.RoleId).ToList());

            foreach (var user in users)
            {
                // A user without any association gets an empty list rather than null. Role ids
                // that are missing from the tenant's role list are dropped silently.
                if (userRoleGroup.ContainsKey(user.Id))
                {
                    user.Roles = roles.Where(x => userRoleGroup[user.Id].Contains(x.Id)).ToList<Role>();
                }
                else
                {
                    user.Roles = new List<Role>();
                }
            }

            return users;
        }

        /// <summary>
        /// Loads a page of users for the user, report or dashboard pickers after authorizing access
        /// to the requested tenant.
        /// </summary>
        public PagedResult<List<UserDetail>> LoadUsers(UserPagedRequest userPagedRequest)
        {
            var authorizeContext = new TenantAccessHandlerContext
            {
                Repository = this.Repository,
                TenantId = userPagedRequest.TenantId
            };

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(authorizeContext);

            // A non-null SearchByRole bypasses the normal path. An empty list returns an empty
            // result with no paging data; a non-empty one goes to the repository's client-side
            // load.
            if (userPagedRequest.SearchByRole != null)
            {
                if (userPagedRequest.SearchByRole.Count == 0)
                {
                    return new PagedResult<List<UserDetail>>() { Result = new List<UserDetail>() };
                }
                else if (userPagedRequest.SearchByRole.Count > 0)
                {
                    return Repository.LoadUsersFromClient(userPagedRequest);
                }
                else
                {
                    return new PagedResult<List<UserDetail>>() { Result = new List<UserDetail>() };
                }
            }

            // Picks the candidate list by mode: report and dashboard modes skip permission checks,
            // All mode applies GetUsersByTenant's rules, and any other mode leaves the list empty
            // before the criteria run.
            var users = new List<UserDetail>();
            var tenantId = userPagedRequest.TenantId;
            if (userPagedRequest.UserModeType == UserModeType.Report)
            {
                users = GetUsersByTenantWithoutPermission(tenantId);
            }
            else if (userPagedRequest.UserModeType == UserModeType.Dashboard)
            {
                users = GetUsersByTenantWithoutPermission(tenantId);
            }
            else if (userPagedRequest.UserModeType == UserModeType.All)
            {
                users = GetUsersByTenant(tenantId);
            }

            userPagedRequest.RemoveEmptyCriteria();
            // The repository filters and pages this already loaded list using the request's
            // remaining criteria.
            return Repository.GetUsersByCriteria(userPagedRequest, users);
        }

        /// <summary>
        /// Checks that a user name and password are present, finds the tenant by its trimmed name,
        /// clears cached contexts for that user and tenant, then hands authentication to the
        /// strategy with a callback that fills in culture and date format.
        /// </summary>
        public AccessToken Login(Credential userCredential)
        {
            var accessToken = new AccessToken();
            ValidateCredential(userCredential);
            Guid? tenantId = null;
            // An unknown tenant name leaves tenantId null, so the cache clear below targets the
            // user's contexts without a tenant.
            if (!String.IsNullOrWhiteSpace(userCredential.TenantName))
            {
                var tenantName = (userCredential.TenantName ?? string.Empty).Trim();
                var tenant = Repository.GetTenantByName(tenantName);
                if (tenant != null)
                {
                    tenantId = tenant.Id;
                }
            }
            // Cached contexts are dropped before authenticating, so the new login starts without
            // state left from earlier sessions of the same user.
            AppCache.Instance.RemoveAllUserContext(userCredential.UserName, tenantId);
            Func<AccessToken, User, AccessToken> handleAfterProcessUser = SetUpLocaleAndDateFormat;

            return AuthenticationLogic.Login(userCredential, handleAfterProcessUser);
        }

        /// <summary>
        /// Callback that the strategy runs once it has processed the user. An empty culture falls
        /// back to Constant.DefaultCulture; the date format is copied as is, even when null.
        /// </summary>
        public AccessToken SetUpLocaleAndDateFormat(AccessToken token, User user)
        {
            token.CultureName = !string.IsNullOrEmpty(user.CultureName) ? user.CultureName : Constant.DefaultCulture;
            token.DateFormat = user.DateFormat;
            return token;
        }

        /// <summary>
        /// Returns false for an empty user name without touching the cache. Otherwise a tenant name
        /// that matches a tenant overrides the supplied tenantId; then cached contexts are removed
        /// and the strategy logs the user out.
        /// </summary>
        public Boolean Logout(string userName, Guid? tenantId, string tenantName = "")
        {
            if (string.IsNullOrEmpty(userName)) return false;
            if (!string.IsNullOrEmpty(tenantName))
            {
                var tenant = Repository.SelectByField<Tenants>(t => t.Name, tenantName).FirstOrDefault();
                if (tenant != null)
                {
                    tenantId = tenant.Id;
                }
            }
            AppCache.Instance.RemoveAllUserContext(userName, tenantId);
            return AuthenticationLogic.Logout(userName, tenantId);
        }

        /// <summary>
        /// Validates the token through the strategy, then rejects it when it names neither a tenant
        /// nor a user, when its tenant exists but is inactive, or when its user exists but is
        /// inactive. A tenant or user that cannot be found is not rejected here.
        /// </summary>
        public AccessTokenInfo ValidateAccessToken(string accessToken, Guid? selectedTenantId)
        {
            var result = AuthenticationLogic.ValidateAccessToken(accessToken, selectedTenantId);

            if (!result.TenantId.HasValue)
            {
                if (string.IsNullOrEmpty(result.UserName))
                {
                    throw new UnAuthorizeException(Messages.InvalidLoginName);
                }
            }

            if (result.TenantId.HasValue)
            {
                var tenant = Repository.GetTenantById(result.TenantId);
                if (tenant != null && !tenant.Active)
                    throw new UnAuthorizeException(Messages.UserTenantInactive);
            }

            if (!String.IsNullOrEmpty(result.UserName))
            {
                // The lookup receives AllowDuplicateUser as a delegate, so the repository reads
                // the setting when it needs it.
                var user = Repository.GetUserByUserNameAndTenantId(new UserDetail { UserName = result.UserName, TenantId = result.TenantId }, () => { return GlobalSetting.AllowDuplicateUser; });
                if (user != null)
                {
                    if (!user.Active)
                        throw new UnAuthorizeException(Messages.UserInActive);
                }
            }

            return result;
        }

        public AccessToken GetAutoAccessToken(string userName, Guid? tenantId, string tenantDisplayId = "")
        {
            return AuthenticationLogic.GetAutoAccessToken(userName, tenantId, tenantDisplayId);
        }

        /// <summary>
        /// Syncs a user pushed from outside. It resolves the tenant from the display id, decides
        /// between update and create by name within that tenant, checks rights only in the two
        /// back-end stand-alone modes, maps roles by name and saves under the admin context.
        /// </summary>
        public User ExternalUserAddedOrUpdated(UserDetail user)
        {
            if (!string.IsNullOrEmpty(user.TenantDisplayId))
            {
                // If the display id matches no tenant, the user's own TenantId is kept.
                var accessTenantIds = Repository.GetTenantsByTenantDisplayIds(new List<string>(){user.TenantDisplayId});
                var externalTenant = accessTenantIds.FirstOrDefault();
                if (externalTenant != null)
                {
                    user.TenantId = externalTenant.Id;
                }
            }

            var userDetail = new UserDetail() {UserName = user.UserName, TenantId = user.TenantId};
            var existingUser = Repository.GetUserByUserNameAndTenantId(userDetail, () => { return GlobalSetting.AllowDuplicateUser;}, true);
            if (existingUser != null)
            {
                // Copying the stored Id lets UpdateUser's duplicate check, which compares ids,
                // accept this record as the same user.
                user.Id = existingUser.Id;
            }

            if (GlobalSetting.DeploymentMode == DeploymentMode.AllStandAlone ||
                GlobalSetting.DeploymentMode == DeploymentMode.BEStandAloneFEIntegrated)
            {
                var authorizeContext = new TenantAccessHandlerContext
                {
                    Repository = this.Repository,
                    TenantId = user.TenantId
                };

                AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(authorizeContext);

                // Edit rights are required when the user already exists, and create rights
                // otherwise.
                if (existingUser != null)
                {
                    RequirePermissionAccessTenant(user, x => x.UserSetup.Actions.Edit);
                }
                else
                {
                    RequirePermissionAccessTenant(user, x => x.UserSetup.Actions.Create);
                }
            }

            // Incoming roles are matched by name against the tenant's stored roles and replaced by
            // them, so the ids come from the database. For example, roles named Sales and Unknown
            // become just the stored Sales role.
            if (user.Roles != null)
            {
                var roles = Repository.GetRolesByTenant(user.TenantId);
                user.Roles = roles.Where(x => user.Roles.Any(role => role.Name == x.Name)).Select(x => (Role)x).ToList();

                // A non-admin whose role names match no tenant role fails here, before any write.
                // A null Roles list skips this whole block.
                if (!user.SystemAdmin)
                {
                    if (user.Roles == null || !user.Roles.Any())
                    {
                        ExceptionUtil.ThrowException(this, string.Empty, string.Format(Messages.RoleDoesNotExist));
                    }
                }
            }

            User result = null;
            // The save runs under the admin context with manageUsersInViewUserMode false. A
            // created user therefore keeps its supplied Active state, and an update does not
            // delete or reinsert role associations.
            PermissionUtil.RunInAdminContext(() => { result = existingUser != null ? UpdateUser(user, false) : UpdateOrCreateUser(user, false); });
            return result;
        }

        /// <summary>
        /// Soft-deletes a user. It requires delete rights, returns false for an unknown id,
        /// authorizes against the stored user's tenant, then removes related objects and sets
        /// Deleted inside one transaction.
        /// </summary>
        public bool DeleteUser(Guid userId)
        {
            AuthorizationService.RequirePermission(p => p.UserSetup.Actions.Del);

            var user = Repository.SelectByField<User>(u => u.Id, userId)?.FirstOrDefault();
            if (user == null) return false;

            var authorizeContext = new TenantAccessHandlerContext
            {
                Repository = this.Repository,
                TenantId = user.TenantId
            };

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(authorizeContext);

            using (var ts = new TransactionScope())
            {
                // For an admin, the check comes after the update. If the repository then reports
                // no admins, the exception escapes before Complete and the scope does not commit
                // the deletion.
                if (user.SystemAdmin)
                {
                    //Delete related objects
                    Repository.DeleteRelatedObjectWhenDeleteUser(user.Id);
                    user.Deleted = true;
                    Repository.Update(user, false, false);
                    var allActiveAdmin = Repository.GetAllAdminUser();
                    if (allActiveAdmin.Count == 0)
                    {
                        ExceptionUtil.ThrowException(this, string.Empty, Messages.DeleteUserAdminError);
                    }
                }
                else
                {
                    // Role share limits are recalculated only when the loaded record is a
                    // UserDetail instance; a plain User skips that step.
                    var userDetails = user as UserDetail;
                    if (userDetails != null)
                    {
                        //Update role limitation
                        var rolesShouldUpdated = _roleShareLimitLogic.UpdateRolePermissionLimits(userDetails, true);
                    }
                    
                    //Delete related objects
                    Repository.DeleteRelatedObjectWhenDeleteUser(user.Id);
                    user.Deleted = true;
                    Repository.Update(user, false, false);
                }
                ts.Complete();
            }

            return true;
        }

        /// <summary>
        /// Activates or deactivates a user. GetExistingUser replaces the request's TenantId with
        /// the stored one, and SystemAdmin is also taken from storage, so the tenant check and
        /// RequirePermission branch on stored values.
        /// </summary>
        public UserDetail UpdateUserActivationStatus(UserDetail user)
        {
            var storedUser = GetExistingUser(user);
            user.SystemAdmin = storedUser.SystemAdmin;
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = user.TenantId });
            RequirePermission(user, x => x.UserSetup.Actions.Edit);

            using (var ts = new TransactionScope())
            {
                // Only Id and Active are handed to the repository for this write.
                Repository.UpdateUserActivationStatus(new User { Id = user.Id, Active = user.Active });
                // Activating also unlocks the account; deactivating leaves the lock state
                // unchanged.
                if (user.Active)
                {
                    //Unlock user
                    Repository.UnlockUserWhenActivating(user.Id);
                }

                // When the stored user is an admin and the repository then reports no admins, the
                // exception skips Complete and the status change is not committed.
                if (storedUser.SystemAdmin)
                {
                    var allActiveAdmin = Repository.GetAllAdminUser();
                    if (allActiveAdmin.Count() == 0)
                    {
                        ExceptionUtil.ThrowException(this, string.Empty, Messages.DeactiveUserAdminError);
                    }
                }

                ts.Complete();
                return user;
            }
        }

        /// <summary>
        /// Filters the sharing candidates in memory, one criterion after another, so criteria
        /// combine with AND. A key other than first, last or user name matches if any of the three
        /// names fits. For example, FirstName "an" then LastName "le" keeps only users who fit
        /// both.
        /// </summary>
        public PagedResult<List<UserDetail>> GetAllowedSharingUsersForAccessWithPaging(SharingRoleUserParameter param)
        {
            var users = GetAllowedSharingUsersForAccess(param);
            foreach (var searchCriteria in param.Criteria)
            {
                switch (searchCriteria.Key)
                {
                    case UserColumns.FirstName:
                        users = users.Where(u => ElasticSearchUtil.FitCriteria(u.FirstName, searchCriteria)).ToList();
                        break;
                    case UserColumns.LastName:
                        users = users.Where(u => ElasticSearchUtil.FitCriteria(u.LastName, searchCriteria)).ToList();
                        break;
                    case UserColumns.UserName:
                        users = users.Where(u => ElasticSearchUtil.FitCriteria(u.UserName, searchCriteria)).ToList();
                        break;
                    default:
                        users = users.Where(u
                            =>
                            ElasticSearchUtil.FitCriteria(u.UserName, searchCriteria) ||
                            ElasticSearchUtil.FitCriteria(u.FirstName, searchCriteria) ||
                            ElasticSearchUtil.FitCriteria(u.LastName, searchCriteria)).ToList();
                        break;
                }
            }
            // Paging is applied after filtering, to the in-memory list.
            return PagingUtil.CreatePageResult(users, param);
        }

        /// <summary>
        /// Starts from all users of the tenant. When a report or dashboard id is given, it adds
        /// that item's creator, owner and explicitly granted principals, even if they are outside
        /// that list; the report id wins when both are set.
        /// </summary>
        public List<UserDetail> GetAllowedSharingUsersForAccess(SharingRoleUserParameter param)
        {
            var users = GetUsersByTenantWithoutPermission(param.TenantId);
            if (param.ReportId != null)
            {
                var report = Repository.GetReportWithOnlyAccesses(param.ReportId.Value);
                // A missing report returns the plain tenant list.
                if (report == null) return users;
                if (report.Accesses == null || report.Accesses.Count == 0)
                {
                    report.Accesses = new List<UserPermission>();
                }
                // A null creator or owner becomes Guid.Empty in the id list passed to Process.
                var ownersAndCreators = new List<Guid> {report.CreatedById ?? Guid.Empty, report.OwnerId ?? Guid.Empty};
                users = Process(report.Accesses, users, ownersAndCreators);
            }
            else if (param.DashboardId != null)
            {
                var dashboard = Repository.GetDashboardWithOnlyAccesses(param.DashboardId.Value);
                if (dashboard == null) return users;
                if (dashboard.Accesses == null || dashboard.Accesses.Count == 0)
                {
                    dashboard.Accesses = new List<UserPermission>();
                }
                var ownersAndCreators = new List<Guid> { dashboard.CreatedById ?? Guid.Empty, dashboard.OwnerId ?? Guid.Empty };
                users = Process(dashboard.Accesses, users, ownersAndCreators);
            }
            return users;
        }

        /// <summary>
        /// Builds the password-link token. It requires security-option rights, authorizes against
        /// the user's tenant (falling back to the stored user's tenant when the request has none),
        /// and protects a JSON snapshot of the identity fields stamped with the current UTC time.
        /// </summary>
        public string EncryptUserInfo(UserDetail user)
        {
            AuthorizationService.RequirePermission(p => p.UserSetup.Actions.ConfigureSecurityOptions);

            var authorizeContext = new TenantAccessHandlerContext { Repository = this.Repository };
            {
                authorizeContext.TenantId = user.TenantId ??
                                            (Repository.GetUsersByUserIds(new List<Guid>() { user.Id })
                                                .FirstOrDefault()?.TenantId);
            };
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(authorizeContext);

            ModelUtility.Validate(user);

            // Fields are lower-cased and trimmed, matching the normalization VerifyPasswordLink
            // applies to the request. IssueDate later decides expiry and is compared with
            // PasswordLastChanged.
            var userVerificationInfo = new UserDetail()
            {
                Id = user.Id,
                IssueDate = DateTime.UtcNow,
                UserName = user.UserName.ToLower().Trim(),
                FirstName = user.FirstName.ToLower().Trim(),
                LastName = user.LastName.ToLower().Trim(),
                EmailAddress = !string.IsNullOrEmpty(user.EmailAddress) ? user.EmailAddress.ToLower().Trim() : user.EmailAddress
            };

            var info = JsonConvert.SerializeObject(userVerificationInfo);
            return ConnectionStringCipher.Protect(info);
        }

        /// <summary>
        /// Optionally mails the password link through the tenant's email setting, then resets the
        /// password. When requested, it also clears the security questions in the same transaction.
        /// </summary>
        public bool SendLinkPassword(PasswordOption passwordOption)
        {
            AuthorizationService.RequirePermission(p => p.UserSetup.Actions.ConfigureSecurityOptions);
            // Called for its side effects: it throws for an unknown user, and it overwrites
            // User.TenantId with the stored tenant, which the authorization and the email-setting
            // lookup below then use.
            GetExistingUser(passwordOption.User);
            var authorizeContext = new TenantAccessHandlerContext
            {
                Repository = this.Repository,
                TenantId = passwordOption.User.TenantId
            };

            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(authorizeContext);

            //Send email link password
            if (passwordOption.SendEmail)
            {
                // Email goes out before any reset, so a missing email setting throws before the
                // password is touched.
                var emailSettingTenant = Repository.GetEmailSetting(passwordOption.User.TenantId);
                if (emailSettingTenant == null)
                    throw new TelteraException(MelsaLor.Resource.Messages.EmailSettingHasNotConfigured);
                var result = EmailUtils.Send(emailSettingTenant, Messages.SubjectMailPasswordOption, passwordOption.PasswordLink, passwordOption.EmailAddresses, null, null, null);
            }

            //Clear all session to make sure that the user who will change password has to access to the link again
            if (passwordOption.ClearSercurityQuestion)
            {
                using (var ts = new TransactionScope())
                {
                    //Reset password
                    Repository.ResetPassword(passwordOption.User.Id);
                    //Clear all question security
                    Repository.ResetQuestionSecurity(passwordOption.User.Id);
                    ts.Complete();
                }
            }
            else
            {
                //Reset password
                Repository.ResetPassword(passwordOption.User.Id);
            }

            return true;
        }

        /// <summary>
        /// Replaces a user's security questions. The caller must be that user or a system admin,
        /// the stored name must match, and the number of questions must fit the policy before the
        /// old set is deleted and the new one inserted.
        /// </summary>
        public UserDetail SaveSecurityQuestion(UserDetail user)
        {
            //Update last changed
            user.SecurityQuestionLastChanged = DateTime.UtcNow;

            //Check right
            ValidateCurrentUser(user.UserName, null);

            // ValidateCurrentUser compares only names. This second check compares ids, so a user
            // with the same name but a different id is also rejected.
            var currentUserContext = Thread.CurrentPrincipal as UserContext;
            if (currentUserContext != null && currentUserContext.CurrentUser != null &&
                !AuthorizationService.IsSystemAdmin(currentUserContext.CurrentUser) &&
                !currentUserContext.CurrentUser.Id.Equals(user.Id))
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }

            var storedUser = Repository.GetUserById(user.Id);
            if (storedUser == null || storedUser.UserName == null || !storedUser.UserName.Equals(user.UserName, StringComparison.OrdinalIgnoreCase))
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }

            var securityPolicy = Repository.GetSecurityPolicy();
            ValidateSecurityQuestionProfile(user, securityPolicy);

            // When an existing set is returned, it is deleted and the new one inserted in one
            // transaction, so a failed insert keeps the old questions.
            var existingUserSecurityQuestions = Repository.SelectByField<UserSecurityQuestion>((x => x.UserId), user.Id);
            if (user.UserSecurityQuestions != null)
            {
                user.UserSecurityQuestions.ForEach(x => MelsaLor.Framework.Utility.ModelUtility.Validate(x));
                // Each question is bound to this user before insert, replacing any UserId sent by
                // the client.
                user.UserSecurityQuestions.ForEach(x => x.UserId = user.Id);
            }
            
            //Update last changed
            user.SecurityQuestionLastChanged = DateTime.UtcNow;

            if (existingUserSecurityQuestions != null)
            {
                using (var ts = new TransactionScope())
                {
                    Repository.Delete(existingUserSecurityQuestions, false, false);
                    Repository.Insert(user.UserSecurityQuestions);
                    Repository.UpdateLastEditedSecurityQuestion(user);
                    ts.Complete();
                }
            }
            else
            {
                using (var ts = new TransactionScope())
                {
                    Repository.Insert(user.UserSecurityQuestions);
                    Repository.UpdateLastEditedSecurityQuestion(user);
                    ts.Complete();
                }
            }

            return user;
        }

        /// <summary>
        /// Resets a password by id after requiring security-option rights and authorizing against
        /// the stored user's tenant. An unknown id authorizes with a null tenant, and the result is
        /// true only when the repository reports at least one affected row.
        /// </summary>
        public bool ResetPassword(User user)
        {
            AuthorizationService.RequirePermission(p => p.UserSetup.Actions.ConfigureSecurityOptions);

            var storedUser = Repository.GetUserById(user.Id);
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = storedUser?.TenantId });

            return (Repository.ResetPassword(user.Id) > 0);
        }

        /// <summary>
        /// Completes a password link. The password must be present, the question count must fit the
        /// policy, and the link must match the supplied identity; only then is the password
        /// checked, hashed and saved together with the new questions.
        /// </summary>
        public AccessToken SavePasswordAndSecurityQuestion(UserDetail user)
        {
            if (user.Password == null || user.Password == string.Empty)
            {
                var modelError = new ModelErrors();
                modelError.AddError(() => user.UserName, Messages.PasswordRequired);
                throw new TelteraModelException(modelError);
            }

            AuthorizationService.RequirePermission(p => p.UserSetup.Actions.ConfigureSecurityOptions);
            var securityPolicy = Repository.GetSecurityPolicy();
            ValidateSecurityQuestionProfile(user, securityPolicy);

            var userSignIn = new UserVerification
            {
                EmailAddress = user.EmailAddress,
                FirstName = user.FirstName,
                LastName = user.LastName,
                UserName = user.UserName,
                Verification = user.Verification,
                TenantDisplayId = user.TenantDisplayId,
                TenantName = user.TenantName
            };
            // Throws for a mismatched or expired link; on success it fills userSignIn.Id from the
            // stored user.
            VerifyPasswordLink(userSignIn);

            // Add Id for user to set expired link of user self.
            user.Id = userSignIn.Id;

            var cryptographyService = new CryptographyService();
            // Complexity is checked on the plain password, before HashPassword runs.
            ValidateSecurityPolicy(user.Password);
            var existedUser = GetExistingUser(user);
            _authenticationService.HashPassword(user);

            //Update last changed
            user.PasswordLastChanged = DateTime.UtcNow;
            // The new PasswordLastChanged is later than the link's IssueDate, which is what
            // IsPasswordLinkExpired uses to treat this link as spent.
            user.SecurityQuestionLastChanged = DateTime.UtcNow;

            var existingUserSecurityQuestions = Repository.SelectByField<UserSecurityQuestion>((x => x.UserId), user.Id);
            if (user.UserSecurityQuestions != null)
            {
                user.UserSecurityQuestions.ForEach(x => MelsaLor.Framework.Utility.ModelUtility.Validate(x));
            }

            // Shared by both transaction branches: it saves the password and inserts the new
            // questions bound to this user.
            var processFunction = new Action(() =>
            {
                //Save password
                Repository.SavePassword(user);
                if (user.UserSecurityQuestions != null)
                {
                    user.UserSecurityQuestions.ForEach(x => x.UserId = user.Id);
                    Repository.Insert(user.UserSecurityQuestions);
                }
            });

            if (existingUserSecurityQuestions != null)
            {
                using (var ts = new TransactionScope())
                {
                    // Stored questions are deleted when the request sends null or a non-empty
                    // list; an empty list keeps them. For example, null deletes the stored set and
                    // inserts nothing, while [] keeps the stored set.
                    if (user.UserSecurityQuestions == null || user.UserSecurityQuestions.Count > 0)
                    {
                        Repository.Delete(existingUserSecurityQuestions, false, false);
                    }
                    processFunction();
                    ts.Complete();
                }
            }
            else
            {
                using (var ts = new TransactionScope())
                {
                    processFunction();
                    ts.Complete();
                }
            }

            // With AutoLogin, the plain password is reused to log in at once; otherwise an empty,
            // non-expired token comes back.
            if (user.AutoLogin)
            {
                var token = Login(new Credential { Password = user.Password, UserName = user.UserName, TenantName = user.TenantName });
                return token;
            }

            return new AccessToken { IsExpired = false, Token = string.Empty };
        }

        /// <summary>
        /// Replaces each question key in place with its localized text from the QuestionCulture
        /// resources.
        /// </summary>
        public void GetUserQuestionCulture(List<UserSecurityQuestion> userSecurityQuestions)
        {
            userSecurityQuestions.ForEach(x => x.Question = QuestionCulture.ResourceManager.GetString(x.Question));
        }

        /// <summary>
        /// Forgot-password reset. The number of questions is checked against the reset policy, the
        /// answers must all be right (a wrong one throws), and then the password is saved; with
        /// AutoLogin a token is issued.
        /// </summary>
        public AccessToken ResetPassword(UserDetail user)
        {
            // ValidateSecurityQuestionResetPassword checks how many questions were answered;
            // ValidateSecurityQuestion checks the answers themselves.
            Action<UserDetail, SecurityPolicy> validateQuestionAction = ValidateSecurityQuestionResetPassword;
            Action<UserDetail> validatePasswordAction = ValidateSecurityQuestion;
            ProcessSavePassword(user, validateQuestionAction, validatePasswordAction);
            if (user.AutoLogin)
            {
                return Login(new Credential { Password = user.Password, UserName = user.UserName, TenantName = user.TenantName });
            }

            return new AccessToken { IsExpired = false, Token = string.Empty };
        }

        /// <summary>
        /// Changes the caller's own password. It is authorized as the current user, runs no
        /// security-question checks, and always logs in again with the new password to return a
        /// fresh token.
        /// </summary>
        public AccessToken SavePasswordProfile(UserDetail user)
        {
            AuthorizationService.Authorize<CurrentUserHandlerContext, CurrentUserAuthorizeHandler>(new CurrentUserHandlerContext { UserId = user.Id});
            Action<UserDetail> validatePasswordAction = null;
            ProcessSavePassword(user, null, validatePasswordAction);
            var token = Login(new Credential { UserName = user.UserName, Password = user.Password, TenantName = user.TenantName });
            return token;
        }

        /// <summary>
        /// Rejects a role change that would leave this user's reports in categories the merged
        /// permission no longer grants. The exception carries the inaccessible categories as a
        /// tree.
        /// </summary>
        private void ValidateReportCategoriesByPermission(Guid userId, Permission permission)
        {
            var reportCategories = new List<Category>();
            var reportSavableCategories = new List<Category>();
            var reportError = Messages.CannotUpdateByReportCategory;
            var modeErrors = new ModelErrors();

            // The accessible items are the subcategories of each permitted category, flattened
            // into one list. A Guid.Empty id among them marks uncategorized items as allowed.
            var reportCategoryItems = new List<Category>(permission.Reports?.ReportCategoriesSubcategories?.CategoryAccessibility?.Categories?.SelectMany(x => x.SubCategories).ToList() ?? new List<Category>());
            // The savable list is a subset of the accessible one, so anything that is not
            // accessible is not savable either.
            var savableReportCategoryItems = new List<Category>(reportCategoryItems.Where(x => x.Savable));

            var reports = Repository.SelectByField<MelsaLor.Framework.Models.DBStructure.Report>(x => x.CreatedById, userId);
            // A user without reports has nothing to validate.
            if (reports == null || reports.Count == 0) return;

            var reportCategoryIds = reports.Where(x => x.CategoryId.HasValue).Select(x => x.CategoryId.Value).Distinct().ToList();
            var reportSubCategoryIds = reports.Where(x => x.SubCategoryId.HasValue).Select(x => x.SubCategoryId.Value).Distinct().ToList();

            reportCategories.AddRange(GenerateCategoriesOimport(reportCategoryIds, reportSubCategoryIds, reportCategoryItems));
            reportSavableCategories.AddRange(GenerateCategoriesOimport(reportCategoryIds, reportSubCategoryIds, savableReportCategoryItems));

            // When uncategorized access is not granted, each report without a category gets its
            // own error entry.
            if (!reportCategoryItems.Any(x => x.Id.Equals(Guid.Empty)))
            {
                reports.Where(x => !x.CategoryId.HasValue || x.CategoryId.Equals(Guid.Empty)).ToList().ForEach(x => modeErrors.AddError(reportError, string.Empty, x));
            }

            if (!savableReportCategoryItems.Any(x => x.Id.Equals(Guid.Empty)))
            {
                reports.Where(x => !x.CategoryId.HasValue || x.CategoryId.Equals(Guid.Empty)).ToList().ForEach(x => modeErrors.AddError(reportError, string.Empty, x));
            }

            // Savable failures are reported first and end the check with the denied categories
            // attached.
            if (reportSavableCategories.Count > 0)
            {
                modeErrors.AddError(reportError, string.Empty, reportSavableCategories);
                throw new TelteraModelException(modeErrors);
            }

            if (reportCategories.Count > 0)
            {
                modeErrors.AddError(reportError, string.Empty, reportCategories);
                throw new TelteraModelException(modeErrors);
            }

            // Errors about uncategorized reports still throw even when no category is denied.
            if (modeErrors.Errors.Any())
            {
                throw new TelteraModelException(modeErrors);
            }
        }

        /// <summary>
        /// Applies the same rules as the report check to the dashboards the user created.
        /// </summary>
        private void ValidateDashboardCategoriesByPermission(Guid userId, Permission permission)
        {
            var dashboardCategories = new List<Category>();
            var dashboardSavableCategories = new List<Category>();
            var dashboardError = Messages.CannotUpdateByDashboardCategory;
            var modeErrors = new ModelErrors();

            // Here the flattened list is used directly rather than copied; the savable list is
            // again a subset of it.
            var dashboardCategoryItems = permission.Dashboards?.DashboardCategoriesSubcategories?.CategoryAccessibility?.Categories?.SelectMany(x => x.SubCategories).ToList() ?? new List<Category>();
            var savableDashboardCategoryItems = new List<Category>(dashboardCategoryItems.Where(x => x.Savable)).ToList();

            var dashboards = Repository.SelectByField<DashboardDefinition>(x => x.CreatedById, userId);
            if (dashboards == null || dashboards.Count == 0) return;

            var dashboardCategoryIds = dashboards.Where(x => x.CategoryId.HasValue).Select(x => x.CategoryId.Value).Distinct().ToList();
            var dashboardSubCategoryIds = dashboards.Where(x => x.SubCategoryId.HasValue).Select(x => x.SubCategoryId.Value).Distinct().ToList();

            dashboardCategories.AddRange(GenerateCategoriesOimport(dashboardCategoryIds, dashboardSubCategoryIds, dashboardCategoryItems));
            dashboardSavableCategories.AddRange(GenerateCategoriesOimport(dashboardCategoryIds, dashboardSubCategoryIds, savableDashboardCategoryItems));

            if (!dashboardCategoryItems.Any(x => x.Id.Equals(Guid.Empty)))
            {
                dashboards.Where(x => !x.CategoryId.HasValue || x.CategoryId.Equals(Guid.Empty)).ToList().ForEach(x => modeErrors.AddError(dashboardError, string.Empty, x));
            }

            if (!savableDashboardCategoryItems.Any(x => x.Id.Equals(Guid.Empty)))
            {
                dashboards.Where(x => !x.CategoryId.HasValue || x.CategoryId.Equals(Guid.Empty)).ToList().ForEach(x => modeErrors.AddError(dashboardError, string.Empty, x));
            }

            if (dashboardSavableCategories.Count > 0)
            {
                modeErrors.AddError(dashboardError, string.Empty, dashboardSavableCategories);
                throw new TelteraModelException(modeErrors);
            }

            if (dashboardCategories.Count > 0)
            {
                modeErrors.AddError(dashboardError, string.Empty, dashboardCategories);
                throw new TelteraModelException(modeErrors);
            }

            if (modeErrors.Errors.Any())
            {
                throw new TelteraModelException(modeErrors);
            }
        }

        /// <summary>
        /// Collects the accessible category ids, plus the subcategory ids nested under each item,
        /// and returns the used ids those do not cover.
        /// </summary>
        private List<Category> GenerateCategoriesOimport(List<Guid> categoryIds, List<Guid> subCategoryIds, List<Category> accessibleCategories)
        {
            var result = new List<Category>();
            // Guid.Empty marks uncategorized items and is excluded, so it never counts as an
            // accessible category id.
            var accessibleCategoryIds = accessibleCategories.Where(x => !x.Id.Equals(Guid.Empty)).Select(x => x.Id).Distinct().ToList();
            var accessibleSubCategoryIds = new List<Guid>();
            accessibleCategories.ForEach(x =>
            {
                if (x.SubCategories != null)
                {
                    accessibleSubCategoryIds.AddRange(x.SubCategories.Select(s => s.Id));
                }
            });
            result.AddRange(GetInaccessibleCategories(accessibleCategoryIds, accessibleSubCategoryIds, categoryIds, subCategoryIds));
            return result;
        }

        /// <summary>
        /// Example: used categories {A,B} with accessible {A}, and used subcategories {S1} with
        /// none accessible, give denied ids {B,S1}. These are loaded and returned as a category
        /// tree; with no denied ids it returns an empty list without a query.
        /// </summary>
        private List<Category> GetInaccessibleCategories(List<Guid> accessibleCategoryIds, List<Guid> accessibleSubCategoryIds, List<Guid> categoryIds, List<Guid> subCategoryIds)
        {
            var deniedCategoryIds = new List<Guid>();
            var deniedSubCategoryIds = new List<Guid>();
            categoryIds.ForEach(x =>
            {
                if (!accessibleCategoryIds.Contains(x)) deniedCategoryIds.Add(x);
            });
            subCategoryIds.ForEach(x =>
            {
                if (!accessibleSubCategoryIds.Contains(x)) deniedSubCategoryIds.Add(x);
            });
            var categories = new List<Guid>(deniedCategoryIds);
            categories.AddRange(deniedSubCategoryIds);
            if (categories == null || categories.Count == 0) return new List<Category>();
            var categoriesDb = Repository.GetReportDashboardCategoriesByIds(categories);
            var tree = ReportDashboardCategoryUtil.ConvertCategoriesToTreeStructure(categoriesDb);
            return tree;
        }

        /// <summary>
        /// Create or edit rule for a target user. System-admin callers may manage users without a
        /// tenant; a target marked SystemAdmin may not carry a tenant and needs a system-admin
        /// caller; a target without a tenant needs a system-level caller with the right; a target
        /// with a tenant needs a tenant-level caller with the right, unless the caller is a system
        /// admin.
        /// </summary>
        private void RequirePermissionAccessTenant(UserDetail user, Expression<Func<Permission, bool>> requirement)
        {
            if (AuthorizationService.IsSystemAdmin(null))
            {
                if (user.TenantId == null)
                    return;
            }
            // The checks run in sequence rather than as alternatives. For example, a system-admin
            // caller saving an admin with a tenant set misses the early return above and fails
            // here.
            if (user.SystemAdmin && user.TenantId != null)
            {
                throw new TelteraException(Messages.Unauthorized);
            }
            if (user.SystemAdmin)
            {
                if (!(AuthorizationService.IsSystemAdmin(null)))
                {
                    throw new TelteraException(Messages.Unauthorized);
                }
            }
            if (user.TenantId == null)
            {
                if (!(AuthorizationService.IsSystemLevel() && AuthorizationService.HasPermission(requirement)))
                {
                    throw new TelteraException(Messages.Unauthorized);
                }
            }
            if (user.TenantId != null)
            {
                if (!AuthorizationService.IsSystemAdmin(null))
                {
                    if (!(AuthorizationService.IsTenantLevel() && AuthorizationService.HasPermission(requirement)))
                    {
                        throw new TelteraException(Messages.Unauthorized);
                    }
                }
            }
        }

        /// <summary>
        /// Edit and activation rule. A system-admin caller passes at once; an admin or tenantless
        /// target needs a system-level caller with the right; a target with a tenant needs a
        /// tenant-level caller with the right; an admin target that also has a tenant must satisfy
        /// both.
        /// </summary>
        private void RequirePermission(UserDetail user, Expression<Func<Permission, bool>> requirement)
        {
            if (AuthorizationService.IsSystemAdmin(null)) return;
            if (user.SystemAdmin || user.TenantId == null)
            {
                if (!(AuthorizationService.IsSystemAdmin(null) || (AuthorizationService.IsSystemLevel() && AuthorizationService.HasPermission(requirement))))
                    throw new TelteraException(Messages.Unauthorized);
            }
            if (user.TenantId != null)
            {
                if (!(AuthorizationService.IsTenantLevel() && AuthorizationService.HasPermission(requirement)))
                    throw new TelteraException(Messages.Unauthorized);
            }
        }

        /// <summary>
        /// Checks whether removing and adding roles would leave the user's reports or dashboards in
        /// categories the resulting roles do not grant. If nothing is removed, there is nothing to
        /// check and it returns true.
        /// </summary>
        public bool ValidateUserRoleAssociationInfo(List<Guid> removedRoleIds, List<Guid> addedRoleIds, Guid userId)
        {
            if (removedRoleIds == null || removedRoleIds.Count == 0)
            {
                return true;
            }

            var user = Repository.GetUserById(userId);
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = user.TenantId });

            // Example: current roles [R1,R2], removed [R2] and added [R3] give [R1,R3], whose
            // permissions are merged and checked. Added ids that are already present are not
            // deduplicated.
            var roleIds = new List<Guid>(user.Roles.Select(x => x.Id));
            removedRoleIds.ForEach(x => roleIds.Remove(x));
            if (addedRoleIds != null && addedRoleIds.Count > 0)
            {
                roleIds.AddRange(addedRoleIds);
            }

            var permissions = new List<Permission>();
            // Removing every role leaves an empty permission list to merge.
            if (roleIds != null && roleIds.Count > 0)
            {
                permissions = Repository.GetRolePermissionByRoleIds(roleIds).Select(x => x.Permission).ToList();
            }

            var mergedPermission = PermissionUtil.Merge(permissions);
            ValidateReportCategoriesByPermission(userId, mergedPermission);
            ValidateDashboardCategoriesByPermission(userId, mergedPermission);
            return true;
        }

        /// <summary>
        /// Requires system-admin rights and returns false when the repository reports one admin or
        /// none. UpdateUser uses it to keep the last admin from losing the flag.
        /// </summary>
        public Boolean ValidateLastSystemAdmin()
        {
            AuthorizationService.RequireSystemAdminPermission();
            using (var ts = new TransactionScope())
            {
                var allActiveAdmin = Repository.GetAllAdminUser();
                if (allActiveAdmin.Count <= 1)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Both missing fields are collected before a single exception is thrown; both errors are
        /// keyed to UserName.
        /// </summary>
        private void ValidateCredential(Credential userCredential)
        {
            var modelErrors = new ModelErrors();

            if (string.IsNullOrEmpty(userCredential.UserName))
            {
                modelErrors.AddError(() => userCredential.UserName, Messages.UserManagementLoginNameNotValid);
            }
            if (string.IsNullOrEmpty(userCredential.Password))
            {
                modelErrors.AddError(() => userCredential.UserName, Messages.UserManagementPasswordNotValid);
            }

            if (modelErrors.Errors.Any())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Runs model validation, and requires a password only when a user is created in
        /// AllStandAlone mode.
        /// </summary>
        private void ValidateOnSave(UserDetail user, bool isCreated)
        {
            var modelErrors = new ModelErrors();
            ModelUtility.Validate(user);

            if (isCreated)
            {
                if (GlobalSetting.DeploymentMode == DeploymentMode.AllStandAlone)
                {
                    if (string.IsNullOrEmpty(user.Password))
                    {
                        modelErrors.AddError(() => user.UserName, Messages.UserManagementPasswordNotValid);
                    }
                }
            }

            if (modelErrors.Errors.Any())
            {
                throw new TelteraModelException(modelErrors);
            }
        }

        /// <summary>
        /// Finds the stored user by id, or by name and tenant display id when the id is empty, and
        /// throws if none exists. It also copies the stored TenantId onto the request, which
        /// several callers rely on for their tenant checks.
        /// </summary>
        private User GetExistingUser(UserDetail user)
        {
            User existingUser;
            if (user.Id == Guid.Empty)
            {
                existingUser = Repository.GetUserByUserNameAndTenantDisplayId(user, () => { return GlobalSetting.AllowDuplicateUser; });
            }
            else
            {
                existingUser = Repository.GetUserById(user.Id);
            }

            if (existingUser == null)
            {
                ExceptionUtil.ThrowException(this, () => existingUser.UserName, Messages.UserManagementUserDoesNotExist);
            }

            user.TenantId = existingUser.TenantId;
            return existingUser;
        }

        /// <summary>
        /// Inserts a new user. It rejects a duplicate name in the tenant, assigns a fresh id,
        /// requires at least one role for non-admins, removes duplicate roles, and writes the user,
        /// role links, tenant permission and role limits in one transaction.
        /// </summary>
        private UserDetail UpdateOrCreateUser(UserDetail user, bool manageUsersInViewUserMode = true)
        {
            var existingUser = Repository.GetUserByUserNameAndTenantId(user, () => { return GlobalSetting.AllowDuplicateUser; });
            if (existingUser != null)
            {
                ExceptionUtil.ThrowException(this, () => existingUser.UserName, Messages.UserManagementDuplicate);
            }

            // Must run before UserRoles are built, so that each link carries the new id.
            AppliedToUpdate(user);

            if (manageUsersInViewUserMode)
            {
                // Chained assignment: Deleted becomes false, then Active and InitPassword both
                // become true.
                user.InitPassword = user.Active = !(user.Deleted = false);
            }

            if (!user.SystemAdmin)
            {
                if (user.Roles == null || !user.Roles.Any())
                {
                    ExceptionUtil.ThrowException(this, string.Empty, string.Format(Messages.RequiredField, CommonUIConstants.Role));
                }
            }

            if (user.Roles != null)
            {
                if (user.Roles.Count > 0)
                {
                    // Duplicate role ids keep their first occurrence, so no association is
                    // inserted twice.
                    user.Roles = ProcessDuplicateRole(user.Roles).ToList();
                    user.UserRoles = new List<UserRole>();
                    user.Roles.ForEach(x => user.UserRoles.Add(new UserRole { UserId = user.Id, RoleId = x.Id }));
                }
            }
            // Computed before the transaction; it is null when the tenant permission does not
            // change.
            var tenant = GetTenantAndAddPermission(user);
            var rolesShouldUpdated = _roleShareLimitLogic.UpdateRolePermissionLimits(user, false);
            using (var ts = new TransactionScope())
            {
                Repository.Insert<UserDetail, UserRole>(user, x => x.UserRoles);
                Repository.UpdateTenantPermission(tenant);
                Repository.UpdateRolePermission(rolesShouldUpdated);
                ts.Complete();
            }

            return user;
        }

        /// <summary>
        /// Prepares a new record: it always replaces Id with a new Guid and fills a missing date
        /// format with the default.
        /// </summary>
        private void AppliedToUpdate(UserDetail user)
        {
            user.Id = Guid.NewGuid();
            if (string.IsNullOrEmpty(user.DateFormat))
            {
                user.DateFormat = TelteraKey.DefaultDateFormat;
            }
        }

        /// <summary>
        /// Adds the user to each assigned role's user list inside the tenant's stored permission,
        /// and returns the tenant only when something was added. Admins, users without role links
        /// and unknown tenants yield null.
        /// </summary>
        private Tenants GetTenantAndAddPermission(UserDetail user)
        {
            if (user.SystemAdmin || user.UserRoles == null || user.UserRoles.Count == 0)
            {
                return null;
            }

            var tenantChange = false;
            var tenant = Repository.GetTenantById(user.TenantId);
            if (tenant != null)
            {
                if (user.UserRoles != null)
                {
                    // Roles are looked up in the permission's Access.AccessLimits.Value; a role
                    // that is missing or has no Users list is skipped.
                    var permission = tenant.Permission ?? new Permission();
                    var allRoles = permission.Access.AccessLimits.Value;
                    foreach (var userRole in user.UserRoles)
                    {
                        var role = allRoles.FirstOrDefault(x => x.Id == userRole.RoleId);
                        if (role != null && role.Users != null)
                        {
                            // Existing membership is left alone, so repeating this for the same
                            // user adds nothing and returns null.
                            if (!role.Users.Any(x => x.Id == user.Id))
                            {
                                role.Users.Add(new UserDetail { Id = user.Id, TenantId = user.TenantId });
                                tenantChange = true;
                            }
                        }
                    }
                    tenant.Permission = permission;
                }
            }

            if (!tenantChange) return null;
            return tenant;
        }

        /// <summary>
        /// Updates an existing user. It guards the last admin and duplicate names, rewrites role
        /// links according to the mode and the caller's rights, passes name and email changes on,
        /// and refreshes tenant permission and role limits in one transaction.
        /// </summary>
        private UserDetail UpdateUser(UserDetail user, bool manageUsersInViewUserMode = true)
        {
            // Looks up by name in the tenant first, then falls back to the id, so a renamed user
            // is still found.
            var existingUser = Repository.GetUserByUserNameAndTenantId(user, () => { return GlobalSetting.AllowDuplicateUser; });

            if (existingUser == null)
            {
                existingUser = Repository.GetUserById(user.Id);
                if (existingUser == null)
                {
                    ExceptionUtil.ThrowException(this, () => existingUser.UserName, Messages.UserManagementUserDoesNotExist);
                }
            }
            // ValidateLastSystemAdmin itself requires system-admin rights. Example: with one admin
            // left, a request setting SystemAdmin false for that admin throws
            // DeactiveUserAdminError.
            if (existingUser.SystemAdmin)
            {
                if (!ValidateLastSystemAdmin())
                {
                    if (!user.SystemAdmin)
                    {
                        ExceptionUtil.ThrowException(this, string.Empty, Messages.DeactiveUserAdminError);
                    }
                }
            }

            if (existingUser != null)
            {
                // A record found by name that carries a different id means the new name is already
                // taken.
                if (!(existingUser.Id).Equals(user.Id))
                {
                    ExceptionUtil.ThrowException(this, () => existingUser.UserName, Messages.UserManagementDuplicate);
                }
            }
            // Both change flags are computed before Copy overwrites existingUser. A case-only
            // difference, such as "Ann Lee" against "ann lee", counts as unchanged.
            bool isFullNameUpdated = !existingUser.FullName.Equals(user.FullName, StringComparison.OrdinalIgnoreCase);
            bool isEmailUpdated = !(existingUser.EmailAddress ?? string.Empty).Equals(user.EmailAddress, StringComparison.OrdinalIgnoreCase);
            existingUser.Copy(user, AuthorizationService.IsSystemAdmin(null));
            // The role requirement below uses the stored SystemAdmin after Copy, not the flag sent
            // in the request.
            var hasNoRole = (user.Roles == null || !user.Roles.Any());
            if (existingUser.SystemAdmin == false && hasNoRole)
            {
                ExceptionUtil.ThrowException(this, string.Empty, string.Format(Messages.RequiredField, CommonUIConstants.Role));
            }
            using (var ts = new TransactionScope())
            {
                var appliedUpdateUsers = false;
                user.Roles = user.Roles == null ? null : ProcessDuplicateRole(user.Roles).ToList();
                // With roles present in view-user mode, the user record and links are rewritten
                // only if the caller has association or edit rights. Without them nothing is
                // written, and the follow-up updates below are skipped.
                if (manageUsersInViewUserMode && user.Roles != null && user.Roles.Count > 0)
                {
                    user.UserRoles = new List<UserRole>();
                    user.Roles.ForEach(x => user.UserRoles.Add(new UserRole { UserId = user.Id, RoleId = x.Id }));
                    if (AuthorizationService.HasPermission(permission => permission.UserSetup.UserRoleAssociation.Value || permission.UserSetup.Actions.Edit))
                    {
                        Repository.Update(existingUser, false, false);
                        Repository.Delete(Repository.SelectByField<UserRole>(ur => ur.UserId, existingUser.Id), false, false);
                        Repository.Insert(user.UserRoles);
                        appliedUpdateUsers = true;
                    }
                }
                else
                {
                    // With no roles or outside view-user mode, links are cleared only in view-user
                    // mode with association rights, while the user record is always updated.
                    if (manageUsersInViewUserMode && AuthorizationService.HasPermission(permission => permission.UserSetup.UserRoleAssociation.Value))
                    {
                        Repository.Delete(Repository.SelectByField<UserRole>(ur => ur.UserId, existingUser.Id), false, false);
                    }
                    Repository.Update(existingUser, false, false);
                    appliedUpdateUsers = true;
                }

                // A full-name change is copied into reports, dashboards and subscriptions, and an
                // email change into subscriptions, all in the same transaction as the user update.
                if (appliedUpdateUsers)
                {
                    if (isFullNameUpdated)
                    {
                        //Update all full name from all report & dashboard when changing full name
                        var dummy = Repository.UpdateReportWhenUpdateUser(existingUser.Id, existingUser.FullName);
                        dummy = Repository.UpdateDashBoardWhenUpdateUser(existingUser.Id, existingUser.FullName);
                        dummy = Repository.UpdateSubscriptionWhenUpdateUser(existingUser.Id, existingUser.FullName);
                    }
                    if (isEmailUpdated)
                    {
                        //Update Subscription Email when update user email
                        var dummy = Repository.UpdateSubscriptionEmailWhenUpdatingUser(existingUser.Id, existingUser.EmailAddress);
                    }
                    var tenant = GetTenantAndAddPermission(user);

                    //Update role share limitation
                    var rolesShouldUpdated = _roleShareLimitLogic.UpdateRolePermissionLimits(user, true);

                    Repository.UpdateTenantPermission(tenant);
                    Repository.UpdateRolePermission(rolesShouldUpdated);
                }
                ts.Complete();
            }
            // Password fields are blanked on the returned object, so no hash or salt goes back to
            // the caller.
            user.PasswordHash = user.PasswordSalt = user.Password = string.Empty;
            return user;
        }

        /// <summary>
        /// Merges the listed users with the creator, owner and explicitly granted principals,
        /// removing duplicates and sorting by full name. adminUserIds holds the ids already listed,
        /// which are used to skip principals that need no fetch.
        /// </summary>
        private List<UserDetail> Process(List<UserPermission> accessInfos, List<UserDetail> normalUsers, List<Guid> adminIds)
        {
            //normalUsers -> contain all users that show on FE
            //adminIds -> creator and owner ids
            var adminUserIds = normalUsers.Select(x => x.Id).ToList();

            List<Guid> accessUserIds;
            if (adminIds != null && adminIds.Count > 0)
            {
                // The caller's list is used directly, so the granted principals are appended to
                // it.
                accessUserIds = adminIds;
            }
            else
            {
                accessUserIds = new List<Guid>();
            }

            if (accessInfos != null)
            {
                if (accessInfos.Count > 0)
                {
                    accessInfos.ForEach(x =>
                    {
                        if (!adminUserIds.Contains(x.PrincipalId.GetValueOrDefault()))
                        {
                            // A null principal id becomes Guid.Empty.
                            accessUserIds.Add(x.PrincipalId.GetValueOrDefault());
                        }
                    });
                }
            }

            if (accessUserIds == null || accessUserIds.Count == 0)
                return normalUsers;

            var accessUsers = Repository.GetUsersByUserIds(accessUserIds);
            normalUsers.AddRange(accessUsers);
            // On duplicate ids the first entry wins, so a user already listed keeps that entry
            // rather than the fetched copy.
            normalUsers = normalUsers.GroupBy(x => x.Id).Select(x => x.First()).ToList();
            // Any entry whose id is Guid.Empty gets the Administrator name.
            normalUsers.ForEach(x => { if (x.Id.Equals(Guid.Empty)) x.UserName = CommonUIConstants.Administrator; });
            return normalUsers.OrderBy(x => x.FullName).ToList();
        }

        /// <summary>
        /// Throws in both branches: UserFailedLoginAttempts when the retry count equals the allowed
        /// failures, otherwise LockAccountAfterFailedSecurityQuestion.
        /// </summary>
        private void UpdateFailedLoginAttempt(User user, SecurityPolicy securityPolicy)
        {
            if (user.RetryLoginTime != null && securityPolicy.NumberOfFailedLogonAllowed != null &&
                 (int)user.RetryLoginTime == securityPolicy.NumberOfFailedLogonAllowed)
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.UserFailedLoginAttempts);
            }
            else
            {
                //Lock account
                ExceptionUtil.ThrowException(this, string.Empty, Messages.LockAccountAfterFailedSecurityQuestion);
            }
        }

        /// <summary>
        /// When the policy sets a positive number, exactly that many questions must be supplied and
        /// each must pass model validation; otherwise nothing is checked. Example: with a policy of
        /// 3, two supplied questions throw.
        /// </summary>
        public void ValidateSecurityQuestionProfile(UserDetail user, SecurityPolicy securityPolicy)
        {
            if (securityPolicy.NumberOfQuestionProfile != null
                && securityPolicy.NumberOfQuestionProfile > 0)
            {
                if (user.UserSecurityQuestions.Count != securityPolicy.NumberOfQuestionProfile)
                {
                    ExceptionUtil.ThrowException(this, string.Empty, string.Format(
                        Messages.NumberSecurityQuestionNotMatch,
                        securityPolicy.NumberOfQuestionProfile.Value));
                }

                user.UserSecurityQuestions.ForEach(x => MelsaLor.Framework.Utility.ModelUtility.Validate(x));
            }
        }

        /// <summary>
        /// Same count rule for a reset, but skipped when the user has no stored questions. user.Id
        /// must already be set, as ProcessSavePassword does before calling this.
        /// </summary>
        public void ValidateSecurityQuestionResetPassword(UserDetail user, SecurityPolicy securityPolicy)
        {
            var resetQuestions = Repository.SelectByField<UserSecurityQuestion>((x => x.UserId), user.Id);
            if (resetQuestions == null || resetQuestions.Count == 0)
                return;
            if (securityPolicy.NumberOfQuestionResetPassword != null && securityPolicy.NumberOfQuestionResetPassword > 0)
            {
                if (user.UserSecurityQuestions.Count != securityPolicy.NumberOfQuestionResetPassword)
                {
                    ExceptionUtil.ThrowException(this, string.Empty, string.Format(
                        Messages.NumberSecurityQuestionNotMatch,
                        securityPolicy.NumberOfQuestionResetPassword.Value));
                }
                user.UserSecurityQuestions.ForEach(x => MelsaLor.Framework.Utility.ModelUtility.Validate(x));
            }
        }

        /// <summary>
        /// Keeps the first role for each id, in the original order.
        /// </summary>
        private IEnumerable<Role> ProcessDuplicateRole(IEnumerable<Role> roles)
        {
            return roles.GroupBy(x => x.Id).Select(x => x.First());
        }


        /// <summary>
        /// Single-argument overload that fits an Action&lt;UserDetail&gt;; the two-argument version
        /// loads the policy.
        /// </summary>
        public void ValidateSecurityQuestion(UserDetail user)
        {
            ValidateSecurityQuestion(user, null);
        }

        /// <summary>
        /// Counts the character classes of the plain password and checks them against the stored
        /// policy. It throws on a breach and returns true otherwise, including when no policy
        /// exists.
        /// </summary>
        public bool ValidateSecurityPolicy(string password)
        {
            //Validate complexity password
            var securityPolicy = Repository.GetSecurityPolicy();
            var securityPolicyValidation = new SecurityPolicyValidation
            {
                NumberOfPasswordLenght = password.Length,
                NumberOfLowercaseCharacter = password.Count(x => char.IsLower(x)),
                NumberOfUppercaseCharacter = password.Count(x => char.IsUpper(x)),
                NumberOfSpecialCharacter = password.Count(x => SpecialCharacter.SpecialCharacters.Contains(x)),
                NumberOfRepeatSequential = password.GroupBy(x => x).OrderByDescending(x => x.Count()).Select(x => x.Count()).FirstOrDefault(),
                NumberOfNumericCharacter = password.Count(x => char.IsNumber(x)),
                NumberOfUnKnownSpecialCharacter = password.Count(x => !char.IsLetterOrDigit(x)) - password.Count(x => SpecialCharacter.SpecialCharacters.Contains(x))
            };
            return ValidatePassswordComplexity(securityPolicy, securityPolicyValidation);
        }

        /// <summary>
        /// Identity check for forgotten passwords. The user must exist for the tenant display name,
        /// and the supplied user name, first name, last name and, when one is stored, email must
        /// match ignoring case and surrounding spaces; the tenant display id and name are then
        /// filled in.
        /// </summary>
        public User CheckExistingUser(User user)
        {
            var existingUser = Repository.GetUserByUserNameAndTenantDisplayName(user, () => GlobalSetting.AllowDuplicateUser);

            //incorrect, not existed in the client
            if (existingUser == null)
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }

            ModelUtility.Validate(user);

            if (!user.UserName.Trim().Equals(existingUser.UserName.Trim(), StringComparison.OrdinalIgnoreCase)
                || !user.FirstName.Trim().Equals(existingUser.FirstName.Trim(), StringComparison.OrdinalIgnoreCase)
                || !user.LastName.Trim().Equals(existingUser.LastName.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }

            // A stored email makes the email field mandatory; when none is stored, any supplied
            // email is ignored.
            if (!string.IsNullOrEmpty(existingUser.EmailAddress) && string.IsNullOrEmpty(user.EmailAddress))
            {
                ExceptionUtil.ThrowException(this, () => existingUser.EmailAddress, Messages.EmailRequired);
            }
            if (!string.IsNullOrEmpty(existingUser.EmailAddress) && !user.EmailAddress.Trim().Equals(existingUser.EmailAddress.Trim(),
                   StringComparison.OrdinalIgnoreCase))
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }

            var tenant = Repository.GetTenantById(existingUser.TenantId);
            if (tenant != null)
            {
                existingUser.TenantDisplayId = tenant.TenantID;
                existingUser.TenantName = tenant.Name;
            }

            return existingUser;
        }

        /// <summary>
        ///     Validates the current user.
        /// </summary>
        /// <param name="userName">The username.</param>
        /// <param name="requestUser">The request object.</param>
        public void ValidateCurrentUser(string userName, UserDetail requestUser)
        {
            // If the user is not logged in, throw an exception.
            var userContext = Thread.CurrentPrincipal as UserContext;
            // A missing principal always fails. A principal without a CurrentUser passes this
            // check.
            if (userContext == null || (userContext.CurrentUser != null &&
                !AuthorizationService.IsSystemAdmin(userContext.CurrentUser) &&
                !userContext.CurrentUser.UserName.Equals(userName)))
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }

            //If the user logged in is an admin, allowed to save for the selected user
            //Otherwise only allowed to self change the password and sq
            if (requestUser != null)
            {
                // Example: a non-admin request user whose name differs from userName is rejected,
                // even after the principal check passed.
                if (!AuthorizationService.IsSystemAdmin(requestUser))
                {
                    if (!requestUser.UserName.Equals(userName))
                    {
                        ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for user setup: it checks tenant access, the create or edit right and model
        /// validation, then updates or creates. A new user's optional password is checked for
        /// complexity and hashed before insert.
        /// </summary>
        public User AddOrUpdateUser(UserDetail user, bool setDefaultStatus = true)
        {
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { Repository = this.Repository, TenantId = user.TenantId });
            // An empty Id means creation; any other id means an update.
            var isCreated = user.Id == Guid.Empty;
            RequirePermissionAccessTenant(user, isCreated ? (x => x.UserSetup.Actions.Create) : x => x.UserSetup.Actions.Edit);
            ValidateOnSave(user, isCreated);
            if (!isCreated)
            {
                return UpdateUser(user, setDefaultStatus);
            }
            if (!string.IsNullOrEmpty(user.Password))
            {
                ValidateSecurityPolicy(user.Password);
                _authenticationService.HashPassword(user);
            }
            var created = UpdateOrCreateUser(user, setDefaultStatus);
            // Hash, salt and plain password are blanked on the returned object.
            created.PasswordHash = created.PasswordSalt = created.Password = string.Empty;
            return created;
        }

        /// <summary>
        /// Returns the caller, or, when another id is given, that user once
        /// CurrentUserAuthorizeHandler approves. It throws when no id is available, and clears the
        /// secret fields and token hash.
        /// </summary>
        public User GetCurrentUser(Guid? userId = null)
        {
            var userContext = Thread.CurrentPrincipal as UserContext;
            var id = userId ?? userContext?.CurrentUser?.Id;
            if (id == null)
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }
            if (userId.HasValue && userContext?.CurrentUser != null && !userId.Value.Equals(userContext.CurrentUser.Id))
            {
                AuthorizationService.Authorize<CurrentUserHandlerContext, CurrentUserAuthorizeHandler>(new CurrentUserHandlerContext { UserId = userId.Value });
            }
            var user = Repository.GetUserById(id.Value);
            if (user != null)
            {
                user.PasswordHash = user.PasswordSalt = user.Password = string.Empty;
                user.CurrentTokenHash = null;
            }
            return user;
        }

        /// <summary>
        /// Picks questions for the forgot-password screen: as many as the reset policy asks for, or
        /// all stored ones, in random order, with answers blanked and text localized.
        /// </summary>
        public List<UserSecurityQuestion> GetSecurityQuestionForgotPassword(UserDetail userDetail)
        {
            var existingUser = Repository.GetUserByUserNameAndTenantDisplayId(userDetail, AllowDuplicateUserWhenSaveNewPasswordAndSQ);
            if (existingUser == null)
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }
            var questions = Repository.GetSecurityQuestionByUserId(existingUser.Id) ?? new List<UserSecurityQuestion>();
            var securityPolicy = Repository.GetSecurityPolicy();
            var count = securityPolicy?.NumberOfQuestionResetPassword ?? questions.Count;
            var random = new Random();
            // Example: with 5 stored questions and a policy of 2, two random questions are
            // returned; a policy of 0 returns none.
            var selected = questions.OrderBy(x => random.Next()).Take(count).ToList();
            selected.ForEach(x => x.Answer = string.Empty);
            GetUserQuestionCulture(selected);
            return selected;
        }

        /// <summary>
        /// Updates the caller's own profile. Copy is told the caller is not an admin, and a
        /// full-name change is passed on to reports, dashboards and subscriptions as in UpdateUser.
        /// </summary>
        public User UpdateUserProfile(UserDetail user)
        {
            AuthorizationService.Authorize<CurrentUserHandlerContext, CurrentUserAuthorizeHandler>(new CurrentUserHandlerContext { UserId = user.Id });
            ModelUtility.Validate(user);
            var existingUser = Repository.GetUserById(user.Id);
            if (existingUser == null)
            {
                ExceptionUtil.ThrowException(this, () => user.UserName, Messages.UserManagementUserDoesNotExist);
            }
            var isFullNameUpdated = !existingUser.FullName.Equals(user.FullName, StringComparison.OrdinalIgnoreCase);
            existingUser.Copy(user, false);
            using (var ts = new TransactionScope())
            {
                Repository.Update(existingUser, false, false);
                if (isFullNameUpdated)
                {
                    Repository.UpdateReportWhenUpdateUser(existingUser.Id, existingUser.FullName);
                    Repository.UpdateDashBoardWhenUpdateUser(existingUser.Id, existingUser.FullName);
                    Repository.UpdateSubscriptionWhenUpdateUser(existingUser.Id, existingUser.FullName);
                }
                ts.Complete();
            }
            existingUser.PasswordHash = existingUser.PasswordSalt = existingUser.Password = string.Empty;
            return existingUser;
        }

        /// <summary>
        /// Decodes the link and requires each identity field to equal the normalized request value.
        /// A mismatch or unknown id throws InvalidCredential, and an expired link throws
        /// ExpiryPasswordLink; on success the request gains Id, IssueDate and TenantId.
        /// </summary>
        public UserVerification VerifyPasswordLink(UserVerification userVerification)
        {
            var info = ReadPasswordLink(userVerification.Verification);
            var matches = info != null
                && string.Equals(info.UserName, userVerification.UserName?.ToLower().Trim())
                && string.Equals(info.FirstName, userVerification.FirstName?.ToLower().Trim())
                && string.Equals(info.LastName, userVerification.LastName?.ToLower().Trim())
                && string.Equals(info.EmailAddress ?? string.Empty, userVerification.EmailAddress?.ToLower().Trim() ?? string.Empty);
            var existingUser = matches ? Repository.GetUserById(info.Id) : null;
            if (existingUser == null)
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.InvalidCredential);
            }
            if (IsPasswordLinkExpired(info, existingUser))
            {
                ExceptionUtil.ThrowException(this, string.Empty, Messages.ExpiryPasswordLink);
            }
            userVerification.Id = existingUser.Id;
            userVerification.IssueDate = info.IssueDate;
            userVerification.TenantId = existingUser.TenantId;
            return userVerification;
        }

        /// <summary>
        /// Non-throwing version of the link check: an unreadable link or an unknown user counts as
        /// expired.
        /// </summary>
        public ValidateExpiration ValidateExpirationPasswordLink(UserDetail userVerification)
        {
            var info = ReadPasswordLink(userVerification.Verification);
            var existingUser = info != null ? Repository.GetUserById(info.Id) : null;
            return new ValidateExpiration
            {
                IsExpired = existingUser == null || IsPasswordLinkExpired(info, existingUser),
                TenantId = existingUser?.TenantId
            };
        }

        /// <summary>
        /// Each supplied answer must match a stored question with the same id and the same text,
        /// ignoring case and surrounding spaces; supplying no answers fails. Example: stored
        /// (Q1,"Paris") and answer (Q1," paris ") pass. A failure throws through
        /// UpdateFailedLoginAttempt, so a normal return is always true.
        /// </summary>
        public bool ValidateSecurityQuestion(UserDetail user, SecurityPolicy securityPolicy = null)
        {
            securityPolicy = securityPolicy ?? Repository.GetSecurityPolicy();
            var existingUser = GetExistingUser(user);
            var storedQuestions = Repository.GetSecurityQuestionByUserId(existingUser.Id) ?? new List<UserSecurityQuestion>();
            var answers = user.UserSecurityQuestions ?? new List<UserSecurityQuestion>();
            var allCorrect = answers.Count > 0 && answers.All(answer => storedQuestions.Any(q =>
                q.SecurityQuestionId.Equals(answer.SecurityQuestionId) &&
                string.Equals((q.Answer ?? string.Empty).Trim(), (answer.Answer ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase)));
            if (!allCorrect)
            {
                UpdateFailedLoginAttempt(existingUser, securityPolicy);
            }
            return true;
        }

        /// <summary>
        /// Reverses EncryptUserInfo. An empty string or any failure to unprotect or parse the JSON
        /// yields null, which callers treat as an invalid link.
        /// </summary>
        private UserDetail ReadPasswordLink(string verification)
        {
            if (string.IsNullOrEmpty(verification))
            {
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<UserDetail>(ConnectionStringCipher.Unprotect(verification));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>A link is spent once the password has changed since it was issued, or when it is older than the policy allows (hours).</summary>
        private bool IsPasswordLinkExpired(UserDetail info, User existingUser)
        {
            // Example: a link issued at 10:00 followed by a password change at 10:05 is spent.
            if (existingUser.PasswordLastChanged.HasValue && existingUser.PasswordLastChanged.Value > info.IssueDate)
            {
                return true;
            }
            // Example: with a validity of 24 and a link issued Monday at 10:00, the link expires
            // after Tuesday at 10:00. A null or zero validity never expires a link by age.
            var validity = Repository.GetSecurityPolicy()?.PasswordLinkValidity;
            return validity.HasValue && validity.Value > 0 && info.IssueDate.AddHours(validity.Value) < DateTime.UtcNow;
        }

        /// <summary>
        /// Shared password save. It requires a password, resolves the stored user and its id, runs
        /// the optional question and answer checks, checks complexity, hashes, stamps the change
        /// time and saves.
        /// </summary>
        private void ProcessSavePassword(UserDetail user, Action<UserDetail, SecurityPolicy> validateQuestionAction, Action<UserDetail> validatePasswordAction)
        {
            if (string.IsNullOrEmpty(user.Password))
            {
                var modelError = new ModelErrors();
                modelError.AddError(() => user.UserName, Messages.PasswordRequired);
                throw new TelteraModelException(modelError);
            }
            var securityPolicy = Repository.GetSecurityPolicy();
            var existingUser = GetExistingUser(user);
            // Id is set before the question checks, because they load stored questions by user.Id.
            user.Id = existingUser.Id;
            validateQuestionAction?.Invoke(user, securityPolicy);
            validatePasswordAction?.Invoke(user);
            ValidateSecurityPolicy(user.Password);
            _authenticationService.HashPassword(user);
            user.PasswordLastChanged = DateTime.UtcNow;
            Repository.SavePassword(user);
        }

        /// <summary>Throws with the rule the password breaks; the policy's unset limits don't apply.</summary>
        private bool ValidatePassswordComplexity(SecurityPolicy securityPolicy, SecurityPolicyValidation validation)
        {
            if (securityPolicy == null)
            {
                return true;
            }
            var modelErrors = new ModelErrors();
            // A value below a set minimum fails, and a maximum applies only when it is above zero.
            // Example: a length of 6 with a minimum of 8 fails, and a maximum of 0 means no upper
            // limit.
            Action<int?, int?, int?, string> check = (value, min, max, name) =>
            {
                if ((min.HasValue && value < min) || (max.HasValue && max > 0 && value > max))
                {
                    modelErrors.AddError(() => validation.NumberOfPasswordLenght, string.Format("{0}: {1}", Messages.UserManagementInvalidPassword, name));
                }
            };
            check(validation.NumberOfPasswordLenght, securityPolicy.MinNumberOfPasswordLenght, securityPolicy.MaxNumberOfPasswordLenght, nameof(validation.NumberOfPasswordLenght));
            check(validation.NumberOfSpecialCharacter, securityPolicy.MinNumberOfSpecialCharacter, securityPolicy.MaxNumberOfSpecialCharacter, nameof(validation.NumberOfSpecialCharacter));
            check(validation.NumberOfUppercaseCharacter, securityPolicy.MinNumberOfUppercaseCharacter, securityPolicy.MaxNumberOfUppercaseCharacter, nameof(validation.NumberOfUppercaseCharacter));
            check(validation.NumberOfLowercaseCharacter, securityPolicy.MinNumberOfLowercaseCharacter, securityPolicy.MaxNumberOfLowercaseCharacter, nameof(validation.NumberOfLowercaseCharacter));
            check(validation.NumberOfNumericCharacter, securityPolicy.MinNumberOfNumericCharacter, securityPolicy.MaxNumberOfNumericCharacter, nameof(validation.NumberOfNumericCharacter));
            // The repeat count has only an upper bound.
            check(validation.NumberOfRepeatSequential, null, securityPolicy.MaxNumberOfRepeatSequential, nameof(validation.NumberOfRepeatSequential));
            // Any unlisted special character fails, whatever the policy says.
            if (validation.NumberOfUnKnownSpecialCharacter > 0)
            {
                modelErrors.AddError(() => validation.NumberOfUnKnownSpecialCharacter, Messages.UserManagementInvalidPassword);
            }
            if (modelErrors.Errors.Any())
            {
                throw new TelteraModelException(modelErrors);
            }
            return true;
        }

        /// <summary>
        /// The four AllowDuplicate helpers each return GlobalSetting.AllowDuplicateUser and can be
        /// passed wherever the repository expects a delegate.
        /// </summary>
        private Boolean AllowDuplicateUserWhenLogin()
        {
            return GlobalSetting.AllowDuplicateUser;
        }

        private Boolean AllowDuplicateUserWhenInsertUpdateUserRole()
        {
            return GlobalSetting.AllowDuplicateUser;
        }

        private Boolean AllowDuplicateUserWhenSaveNewPasswordAndSQ()
        {
            return GlobalSetting.AllowDuplicateUser;
        }

        private Boolean AllowDuplicateUserOnSaveIfAllowDuplicate()
        {
            return GlobalSetting.AllowDuplicateUser;
        }
    }
}
