/*
 * Builds context variables, either as lists holding the current user's name, tenant or roles, or
 * from a single stored value. CreateByVariable turns a stored token into the live value for the
 * current user. CreateByValue keeps the stored string itself. Any string that is not a known token
 * becomes a custom variable in both cases.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models.Contexts;

namespace MelsaLor.Framework.Models.Setting
{
    public class ContextVariableFactory
    {
        public static List<IContextVariable> GetCurrentUserContextVariable()
        {
            var contextVariables = new List<IContextVariable>();

            var userName = UserContext.Current?.CurrentUser?.UserName;

            // With no current user name the list comes back empty, not holding a variable with a
            // null value.
            if (userName != null)
            {
                contextVariables.Add(new CurrentUserContextVariable(userName));
            }

            return contextVariables;
        }

        public static List<IContextVariable> GetCurrentUserTentantContextVariable()
        {
            var contextVariables = new List<IContextVariable>();

            var tentantId = UserContext.Current?.CurrentTenant?.TenantID;

            // With no current tenant, a system-tenant variable with an empty value is added
            // instead, so the list always holds exactly one item.
            if (tentantId != null)
            {
                contextVariables.Add(new CurrentUserTentantContextVariable(tentantId));
            }
            else
            {
                contextVariables.Add(SystemUserTentantContextVariable.CreateInstance());
            }

            return contextVariables;
        }

        public static List<IContextVariable> GetCurrentUserRolesContextVariable()
        {
            var isSystemAdmin = UserContext.Current?.CurrentUser?.IsSystemAdmin();
            // System admins get the names of every system role, and other users get only their own
            // roles. If the context or the role list is missing, roles is null and an empty list
            // is returned.
            var roles = isSystemAdmin == true ? UserContext.Current?.AllSystemRoles?.Select(x => x.Name).ToList() :
                UserContext.Current?.Roles?.Select(x => x.Name).ToList();

            return roles?.Select(x => new CurrentUserRoleContextVariable(x)).ToList<IContextVariable>() ?? new List<IContextVariable>().ToList();
        }

        /// <summary>
        /// The variable that a stored value names, holding its value for the current user (the
        /// current user's name, roles or tenant); any other value is a custom variable holding itself.
        /// </summary>
        public static IContextVariable CreateByVariable(string value)
        {
            switch (value)
            {
                case Constants.ContextVariableType.CurrentUser:
                    // If there is no current user, the variable's value is null.
                    return new CurrentUserContextVariable(UserContext.Current?.CurrentUser?.UserName);
                case Constants.ContextVariableType.CurrentUserRole:
                    // All role names are joined with the split separator into the value of one
                    // variable.
                    return new CurrentUserRoleContextVariable(string.Join(Constants.Constant.SPLIT_VALUE_SEPARATOR,
                        GetCurrentUserRolesContextVariable().Select(x => x.VariableValue)));
                case Constants.ContextVariableType.CurrentUserTenant:
                    // First() relies on that method always returning exactly one item.
                    return GetCurrentUserTentantContextVariable().First();
                default:
                    return new CustomVariable(value);
            }
        }

        /// <summary>
        /// The variable that a stored value names, holding the stored value itself rather than
        /// the current user's value.
        /// </summary>
        public static IContextVariable CreateByValue(string value)
        {
            switch (value)
            {
                case Constants.ContextVariableType.CurrentUser:
                    return new CurrentUserContextVariable(value);
                case Constants.ContextVariableType.CurrentUserRole:
                    return new CurrentUserRoleContextVariable(value);
                case Constants.ContextVariableType.CurrentUserTenant:
                    return new CurrentUserTentantContextVariable(value);
                default:
                    return new CustomVariable(value);
            }
        }
    }
}
