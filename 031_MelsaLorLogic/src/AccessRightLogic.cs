/*
 * Validates, lists and pages access-right entries (UserPermission) for reports and dashboards,
 * reading and searching through the inherited Repository. ValidateAccessRights checks a whole
 * entry list for owner, user, role and share-everyone conflicts. ValidateValidReportAccess runs
 * three rule methods that check entry shape and access type. Both gather every problem into one
 * ModelErrors and throw TelteraModelException at the end, so callers get all errors at once rather
 * than the first. LoadSelectedUsers and LoadSelectedRoles resolve role filters through the
 * injected role logic, then build the same paged user request.
 */
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Users;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.Logic
{
    public class AccessRightLogic: BusinessLogicBase, IAccessRightLogic
    {
        #region constants
        private const string fullAccessType = "Full Access";
        #endregion

        #region Private fields
        /// <summary>
        /// Role lookup used by LoadSelectedUsers and LoadSelectedRoles to expand the request's role
        /// selection into the roles passed as SearchByRole.
        /// </summary>
        private IRolePagedLogic _lazyLoadRolesLogic;
        #endregion

        #region Constructors
        public AccessRightLogic(MelsaLor.Core.Factories.IExtensibilityFactory extensibility, IRolePagedLogic lazyLoadRolesLogic)
            : base(extensibility)
        {
            _lazyLoadRolesLogic = lazyLoadRolesLogic;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Gets the list dashboard access rights.
        /// </summary>
        /// <returns></returns>
        public List<AccessRight> GetAccessRightsForReportDashboard(AccessRightType type)
        {
            // Returns only rights whose Type equals the given type, sorted by Name.
            // RuleValidAccesstypes reuses this to get the allowed right ids.
            return Repository.SelectByField<AccessRight>(param => param.Type, type).OrderBy(param => param.Name).ToList();
        }

        /// <summary>
        /// Gets the list dashboard access rights for auth.
        /// </summary>
        /// <returns></returns>
        public List<AccessRight> GetAccessRightsForAuthenticationSetup(AccessRightType type)
        {
            // Same filter and Name ordering as GetAccessRightsForReportDashboard, exposed under a
            // separate method for the authentication setup.
            var items = Repository.SelectByField<AccessRight>(param => param.Type, type);
            return items.OrderBy(x => x.Name).ToList();
        }

        public PagedResult<List<UserPermission>> LoadAccesses(AccessPagedRequest accessPagedRequest)
        {
            // Empty criteria are stripped from the request before it reaches the repository
            // search. The caller's request object is the one changed.
            accessPagedRequest.RemoveEmptyCriteria();
            return Repository.SearchAccesses(accessPagedRequest);
        }

        /// <summary>
        /// Never returns false: it either throws TelteraModelException holding every error found,
        /// or returns true. reportingType 0 selects the report wording for the owner message, and
        /// any other value selects the dashboard wording.
        /// </summary>
        public bool ValidateAccessRights(List<UserPermission> userPermissions, Guid? ownerId = null, int reportingType = 0)
        {
            var keyWithIndex = "AccessRightsWithIndex";
            var keyWithoutIndex = "AccessRightsWithoutIndex";
            var keyShareEveryone = "ShareEveryoneWithIndex";

            var errors = new ModelErrors();

            // Can not remove Full Access right of owner.
            if (ownerId != null)
            {
                var fullAccessRights = userPermissions.Where(param => param.PrincipalId == ownerId);

                if (fullAccessRights != null && fullAccessRights.Count() > 0)
                {
                    // The error fires when the owner's principal id appears on more than one
                    // entry, deleted or not. For example, two entries for the owner give one
                    // indexed error plus one error for each of those entries, keyed by TempId or
                    // else Id.
                    if (fullAccessRights.Count() > 1)
                    {
                        // The owner is read from the repository only to put the full name into the
                        // message.
                        var owner = Repository.GetUserById((Guid)ownerId);
                        string message = string.Empty;

                        if (reportingType == 0)
                        {
                            message = string.Format(Messages.ReportAccessOwnerAccessRightMustHaveFullAccess, owner.FullName);
                        }
                        else
                        {
                            message = string.Format(Messages.DashboardAccessOwnerAccessRightMustHaveFullAccess, owner.FullName);
                        }
                        
                        errors.AddError(keyWithIndex, message);
                        foreach (var fullAccessRight in fullAccessRights)
                        {
                            errors.AddError(string.Format(keyWithoutIndex, fullAccessRight.TempId ?? fullAccessRight.Id.ToString()), message);
                        }
                    }
                }
            }

            // Do not allow duplicates in access rights list.
            // E.g: Do not allow John to have 2 Can Modify accesse in a report.
            var usersPermission = userPermissions.Where(param => param.AssignedType == AssignedType.User);

            // Each undeleted user entry is checked on its own. Given A {u1,u2} and B {u2}, both A
            // and B get an error naming u2's user, because each finds the other.
            foreach (var userPermission in usersPermission)
            {
                if (userPermission.State != MelsaLor.Framework.Constants.EntityState.Deleted)
                {
                    var ids = new List<Guid>();
                    foreach (var userId in userPermission.Accessors)
                    {
                        // The search skips the entry being checked, so ids holds only the
                        // accessors that another undeleted user entry repeats.
                        var dupplicateUserPermission = usersPermission.FirstOrDefault((param) =>
                            !ReferenceEquals(param, userPermission) &&
                            param.AssignedType == AssignedType.User &&
                            param.State != MelsaLor.Framework.Constants.EntityState.Deleted &&
                            param.Accessors.Any(acId => acId == userId));

                        if (dupplicateUserPermission != null)
                        {
                            ids.Add(userId);
                        }
                    }

                    if (ids.Count > 0)
                    {
                        // The collected ids are turned into users so the message lists full names,
                        // sorted alphabetically and comma-joined.
                        var users = Repository.GetUsersByUserIds(ids);
                        string message = string.Format(Messages.AccessDuplicatedUser,
                            string.Join(", ", users.Select(param => param.FullName).OrderBy(param => param).ToList()));
                        errors.AddError(string.Format(keyWithoutIndex, userPermission.TempId ?? userPermission.Id.ToString()), message);
                    }
                }                
            }


            // Do not allow duplicates in access rights list.
            // E.g: Do not allow Admin to have 2 Can Modify accesse in a report.
            var rolePermissions = userPermissions.Where(param => param.AssignedType == AssignedType.Role);
            // Accessor ids from every role entry, deleted ones included, are gathered so all roles
            // load in one repository call before the loops.
            var roleIds = rolePermissions.Where(param => param.Accessors != null).SelectMany(param => param.Accessors).ToList(); ;
            var roles = Repository.GetRolesByRoleIds(roleIds);

            // This loop must run before the duplicate check. That check calls AccessorNames.Any on
            // other entries, so every role entry needs non-null lists and filled-in names first.
            // The lists are written back onto the caller's entries.
            foreach (var rolePermission in rolePermissions)
            {
                if (rolePermission.Accessors == null)
                {
                    rolePermission.Accessors = new List<Guid>();
                }
                if (rolePermission.AccessorNames == null)
                {
                    rolePermission.AccessorNames = new List<string>();
                }

                if (rolePermission.AccessorNames.Count == 0)
                {
                    // Names are filled only when none were supplied, using the roles loaded above
                    // whose Id is in the entry's Accessors.
                    rolePermission.AccessorNames = roles.Where(role => rolePermission.Accessors.Contains(role.Id)).Select(role => role.Name).ToList();
                }
            }

            // Role duplicates are compared by name, not by id. An entry whose names were supplied
            // by the caller is therefore matched on those names even if its ids differ.
            foreach (var rolePermission in rolePermissions)
            {
                if (rolePermission.State != MelsaLor.Framework.Constants.EntityState.Deleted)
                {
                    var names = new List<string>();
                    foreach (var name in rolePermission.AccessorNames)
                    {
                        // As with users, the entry being checked is skipped, so only names that
                        // another undeleted role entry repeats are reported.
                        var dupplicateUserPermission = rolePermissions.FirstOrDefault((param) => 
                            !ReferenceEquals(param, rolePermission) &&
                            param.AssignedType == AssignedType.Role &&
                            param.State != MelsaLor.Framework.Constants.EntityState.Deleted &&
                            param.AccessorNames.Any(acname => acname == name));
                        if (dupplicateUserPermission != null)
                        {
                            names.Add(name);
                        }
                    }

                    if (names.Count > 0)
                    {
                        // Duplicated role names are sorted and comma-joined into the message for
                        // the entry being checked.
                        string message = string.Format(Messages.AccessDuplicatedRole,string.Join(", ", names.OrderBy(param => param).ToList()));
                        errors.AddError(string.Format(keyWithoutIndex, rolePermission.TempId ?? rolePermission.Id.ToString()), message);
                    }
                }
            }

            //shareEveryone cannot duplicateId
            var everyOnePermissions = userPermissions.Where(param => param.AssignedType == AssignedType.ShareEveryone);
            // Only undeleted entries are counted, and errors are added only for undeleted ones.
            if (everyOnePermissions.Count(param => param.State != Framework.Constants.EntityState.Deleted) > 1)
            {
                string message = Messages.AccessShareEveryoneCannotUsedMutipleTimes;
                foreach(var p in everyOnePermissions.Where(param => param.State != Framework.Constants.EntityState.Deleted))
                {
                    errors.AddError(string.Format(keyShareEveryone, p.TempId ?? p.Id.ToString()), message);
                }
            }

            // Errors from all the checks above are thrown together, so one call reports every
            // conflict in the list.
            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
            return true;
        }
        
        /// <summary>
        /// Loads the access right defaultsent 
        /// </summary>
        /// <param name="accessRightType">Type of the access right.</param>
        /// <returns></returns>
        public List<UserPermission> LoadAccessRightDefaults(AccessRightType accessRightType)
        {
            // Delegates to LoadAccessDefaults with the type unchanged.
            return LoadAccessDefaults(accessRightType);
        }

        /// <summary>
        /// Loads the selected users
        /// </summary>
        /// <param name="param">The parameter.</param>
        /// <returns></returns>
        public PagedResult<List<UserDetail>> LoadSelectedUsers(RolePagedRequest param)
        {
            #region util: fix multiselect, multiselect in user permissions is filterting roles base on many selected roles, loading users base on roles is incorrect, need to use or like other filter
            // A null RoleId or Guid.Empty counts as "several roles selected". Any concrete role id
            // means a single role.
            bool isMultipleRoleIdSelected = param.RoleId == null || (param.RoleId != null && param.RoleId.Value == Guid.Empty);

            // The tenant filter is passed only in the several-roles case. For a single role it is
            // null, so the role alone narrows the search.
            Guid? tenantId = isMultipleRoleIdSelected ? param.TenantId : null;
            #endregion
            // The expanded role set becomes SearchByRole below. Criteria, paging, sort and user
            // mode are copied unchanged from the role request.
            var selectedRoles = _lazyLoadRolesLogic.GetFullSelectedRoles(param, AvailableRoleType.ManageUserAccessRights, isMultipleRoleIdSelected);

            var userPagedRequest = new UserPagedRequest()
            {
                Criteria = param.Criteria,
                PageIndex = param.PageIndex,
                PageSize = param.PageSize,
                SearchByRole = selectedRoles,
                SortOrders = param.SortOrders,
                TenantId = tenantId,
                UserModeType = param.UserModeType
            };

            return Repository.LoadUsersFromClient(userPagedRequest);
        }

        /// <summary>
        /// Loads the selected roles
        /// </summary>
        /// <param name="param">The parameter.</param>
        /// <returns></returns>
        public PagedResult<List<RoleDetail>> LoadSelectedRoles(RolePagedRequest param)
        {
            #region util: fix multiselect, multiselect in user permissions is filterting roles base on many selected roles, loading users base on roles is incorrect, need to use or like other filter
            // Same single-versus-multiple rule and tenant choice as LoadSelectedUsers; only the
            // final repository call differs.
            bool isMultipleRoleIdSelected = param.RoleId == null || (param.RoleId != null && param.RoleId.Value == Guid.Empty);

            Guid? tenantId = isMultipleRoleIdSelected ? param.TenantId : null;
            #endregion
            var selectedRoles = _lazyLoadRolesLogic.GetFullSelectedRoles(param, AvailableRoleType.ManageUserAccessRights, isMultipleRoleIdSelected);

            var userPagedRequest = new UserPagedRequest()
            {
                Criteria = param.Criteria,
                PageIndex = param.PageIndex,
                PageSize = param.PageSize,
                SearchByRole = selectedRoles,
                SortOrders = param.SortOrders,
                TenantId = tenantId,
                UserModeType = param.UserModeType
            };

            // The request built here is the same UserPagedRequest shape, but it is sent to the
            // role listing instead of the user listing.
            return Repository.LoadRolesFromClient(userPagedRequest);
        }
        #endregion

        #region Private
        /// <summary>
        /// Validates the assigned types, accessors and access types of the report accesses.
        /// </summary>
        /// <param name="reportAccesses"></param>
        public void ValidateValidReportAccess(List<UserPermission> reportAccesses, int reportType = 0)
        {
            // Each rule gets and returns this same ModelErrors, so the order of the three calls
            // does not hide any errors.
            var errors = new ModelErrors();

            errors = RuleRequiredAssignedType(reportAccesses, errors);

            errors = RuleRequiredAccessors(reportAccesses, errors);

            errors = RuleValidAccesstypes(reportAccesses, errors, reportType);

            // Unlike ValidateAccessRights this returns nothing on success, and any rule failure is
            // thrown after all three rules have run.
            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }

        private ModelErrors RuleRequiredAssignedType(List<UserPermission> reportAccesses, ModelErrors errors)
        {
            // Catches AssignedType values that are not named members of the enum, for example an
            // integer such as 99 cast to AssignedType.
            var removedAssignedType = reportAccesses.Where(param => !Enum.IsDefined(typeof(AssignedType), param.AssignedType)).ToList();
            if (removedAssignedType.Any())
            {
                
                foreach (var removedItem in removedAssignedType)
                {
                    // The third argument carries the entry's TempId, so the failing entry can be
                    // traced back to the client-side row.
                    errors.AddError(() => removedItem.AssignedType, Messages.InvalidField, string.Format("Invalid access right || tempId[{0}]", removedItem.TempId));
                }
            }

            return errors;
        }

        private ModelErrors RuleRequiredAccessors(List<UserPermission> reportAccesses, ModelErrors errors)
        {
            // An entry passes only if its type is defined and it is either ShareEveryone or has at
            // least one accessor. A User entry with an empty Accessors list fails, and a
            // ShareEveryone entry with none passes. An undefined type also fails here, so such an
            // entry gets errors from both this rule and the previous one.
            var noUserAccesss = reportAccesses.Where(param => !(Enum.IsDefined(typeof(AssignedType), param.AssignedType) && (param.AssignedType == AssignedType.ShareEveryone || param.Accessors.Any()))).ToList();

            if (noUserAccesss.Any())
            {
                foreach (var noUserAccess in noUserAccesss)
                {
                    // The message is built from the entry's AssignedTypeName, so it names the kind
                    // of accessor that is missing.
                    errors.AddError(() => noUserAccess.Accessors, string.Format(Messages.RequiredField, noUserAccess.AssignedTypeName), string.Format("Invalid access right || tempId[{0}]", noUserAccess.TempId));
                }
            }
            return errors;
        }

        private ModelErrors RuleValidAccesstypes(List<UserPermission> reportAccesses, ModelErrors errors, int reportType = 0)
        {
            // reportType is cast straight to AccessRightType, and that type's right ids are cast
            // to Guid? so they can be compared with the entry's AccessRightId.
            var accessRights = GetAccessRightsForReportDashboard((AccessRightType)reportType)
                .Select(param => (Guid?)param.Id).ToList();

            // Every entry is checked, deleted ones included. Any AccessRightId not in the allowed
            // list for this report type is flagged.
            var invalidAccessRights = reportAccesses.Where(param => !accessRights.Contains(param.AccessRightId)).ToList();

            if (invalidAccessRights.Any())
            {
                foreach (var invalidAccessRight in invalidAccessRights)
                {
                    errors.AddError(() => invalidAccessRight.AccessRightId,
                        string.Format(Messages.InvalidField, "access type"),
                        string.Format("Invalid access right || tempId[{0}]",
                            invalidAccessRight.TempId));
                }
            }

            return errors;
        }
        #endregion
    }
}
