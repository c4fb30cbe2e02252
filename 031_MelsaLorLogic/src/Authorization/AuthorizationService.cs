/*
 * Answers authorization questions about the ambient UserContext.Current, either by running
 * pluggable validator and filter handlers or by checking the current user's admin flags, tenant,
 * permissions and modules directly. Each HasPermission overload returns true for a system admin
 * before the permission object is read; otherwise it evaluates a lambda, or a string value looked
 * up by key. The Require methods wrap these checks and throw UnAuthorizeException when they fail.
 * The nested Legacy classes expose existing validators and filters under this class's name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Logic.Authorization.AuthorizeHandler;
using MelsaLor.Logic.Authorization.Filters;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Resource;

namespace MelsaLor.Logic.Authorization
{
    public class AuthorizationService
    {
        /// <summary>
        /// Empty subclasses add no members; they let callers reach these validators as
        /// AuthorizationService.LegacyAuthorize.Category and so on.
        /// </summary>
        public class LegacyAuthorize
        {
            public class Category : CategoryValidator
            { }

            public class Emailing : EmailingPermissionValidator
            { }

            public class Exporting : ExportingPermission
            { }
        }

        /// <summary>
        /// Same pattern for the filters: each nested class only inherits its base filter.
        /// </summary>
        public class LegacyFiltering
        {
            public class ReportPermission : ReportPermissionFilter
            { }

            public class DashboardPermission : DashboardPermissionFilter
            { }

            public class ReportDashboardCategory : ReportDashboardCategoryFilter
            { }
        }

        /// <summary>
        /// A fresh handler is built on every call, so nothing carries over between checks. This
        /// method returns nothing, so a denial can reach the caller only as an exception from
        /// Execute.
        /// </summary>
        public static void Authorize<TContext, THanlder>(TContext context) where THanlder : IAuthorizationValidatorHandler<TContext>, new()
        {
            var handler = new THanlder();
            handler.Execute(context);
        }

        /// <summary>
        /// Handlers run in list order and nothing here catches, so the first one that throws stops
        /// the rest. An empty list checks nothing and passes.
        /// </summary>
        public static void Authorizes<TContext>(List<IAuthorizationValidatorHandler<TContext>> hanlders, TContext context)
        {
            foreach (var h in hanlders)
            {
                h.Execute(context);
            }
        }

        /// <summary>
        /// Same as Authorize, except the handler's result is handed back to the caller.
        /// </summary>
        public static TResult Filter<TContext, TResult, THanlder>(TContext context) where THanlder : IAuthorizationFilterHandler<TContext, TResult>, new()
        {
            var handler = new THanlder();
            var result = handler.Execute(context);
            return result;
        }

        /// <summary>
        /// Throws unless the current user may work in the given tenant (see TenantAccessAuthorizeHandler).
        /// </summary>
        public static void RequireTenantAccess(Guid? tenantId)
        {
            Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext { TenantId = tenantId });
        }

        public static void RequirePermission(Expression<Func<Permission, bool>> exp)
        {
            if (!HasPermission(exp))
            {
                throw new UnAuthorizeException();
            }
        }

        public static bool HasPermission(Expression<Func<Permission, bool>> exp)
        {
            // The admin check comes first, so an admin is allowed without reading Permissions. For
            // other users, IsPermissionSelected returns false when there is no permission object.
            return IsSystemAdmin() || IsPermissionSelected(UserContext.Current.Permissions, exp);
        }

        /// <summary>
        /// The forms with a type argument, which the callers name as Permission.
        /// </summary>
        public static void RequirePermission<T>(Expression<Func<T, bool>> exp) where T : Permission
        {
            if (!HasPermission(exp))
            {
                throw new UnAuthorizeException();
            }
        }

        public static bool HasPermission<T>(Expression<Func<T, bool>> exp) where T : Permission
        {
            // When the current Permissions object is not a T, the as cast gives null and a
            // non-admin is denied.
            var permission = UserContext.Current.Permissions as T;
            return IsSystemAdmin() || (permission != null && exp.Compile()(permission));
        }

        public static bool IsSystemAdminAtSystemLevel()
        {
            if (IsSystemAdmin())
            {
                // True only for an admin who has no tenant selected.
                return IsSystemLevel();
            }
            return false;
        }

        /// <summary>
        /// An admin's level follows the tenant currently selected, while other users' level follows
        /// their own TenantId. For example, an admin inside a tenant gets false, while a
        /// tenant-less regular user gets true. IsTenantLevel gives the opposite answer for the same
        /// state.
        /// </summary>
        public static bool IsSystemLevel()
        {
            if (IsSystemAdmin())
            {
                return UserContext.Current?.CurrentTenant?.Id == null;
            }

            return UserContext.Current?.CurrentUser?.TenantId == null;
        }

        public static bool HasPermission(string permission)
        {
            // The stored value must equal true.ToString(), which is "True", after trimming. The
            // comparison is case-sensitive: " True " passes, but "true" does not.
            return IsSystemAdmin() || UserContext.Current.Permissions.GetValueByKey(permission).Trim().Equals(true.ToString());
        }

        public static bool IsSystemAdmin(User user = null)
        {
            // An explicit user is checked instead of the current one. With neither, the result is
            // false.
            return (user ?? UserContext.Current?.CurrentUser)?.IsSystemAdmin() ?? false;
        }

        public static bool IsAuthenticatedUser()
        {
            return UserContext.Current?.CurrentUser != null;
        }

        public static bool IsTenantLevel()
        {
            if (IsSystemAdmin())
            {
                return UserContext.Current?.CurrentTenant?.Id != null;
            }

            return UserContext.Current?.CurrentUser?.TenantId != null;
        }

        public static bool IsRootAdmin(User user = null)
        {
            return (user ?? UserContext.Current?.CurrentUser)?.IsRootAdmin() ?? false;
        }

        public static void RequireSystemAdminPermission()
        {
            if (!IsSystemAdmin())
            {
                // Unlike RequirePermission, this throws with the Unauthorized resource message.
                throw new UnAuthorizeException(Messages.Unauthorized);
            }
        }

        public static bool IsPermissionSelected(Permission permission, Expression<Func<Permission, bool>> exp)
        {
            if (permission == null)
            {
                return false;
            }
            // The expression is compiled again on every call.
            var del = exp.Compile();
            return del(permission);
        }

        public static bool HasModule(string moduleName)
        {
            // Admins, and users with no tenant selected, are checked against the license modules.
            // Everyone else is checked against the tenant's own module list, ignoring case, so
            // "reports" matches "Reports".
            if (IsSystemAdmin() || UserContext.Current?.CurrentTenant == null)
            {
                return UserContext.Current?.LicenseModules.Any(l => l.Equals(moduleName, StringComparison.InvariantCultureIgnoreCase)) ?? false;
            }
            var modules = UserContext.Current?.CurrentTenant?.TenantModules;
            if (modules == null || modules.Count == 0)
            {
                return false;
            }
            return modules.Any(l => l.Equals(moduleName, StringComparison.InvariantCultureIgnoreCase));
        }

        public static bool IsSystemUser()
        {
            // Unlike IsSystemLevel, this needs a current user, so it returns false when no one is
            // signed in.
            return !IsSystemAdmin() && UserContext.Current?.CurrentUser != null && UserContext.Current.CurrentUser.TenantId == null;
        }

        public static bool HasFullReportAndDashboardAccessRole()
        {
            // A missing context gives false.
            return IsSystemAdmin() || (UserContext.Current?.HasFullReportAndDashboardAccessRole() ?? false);
        }
    }
}
