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

            // With no context or no user, the list stays empty rather than holding a null user.
            var userName = UserContext.Current?.CurrentUser?.UserName;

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

            // Without a current tenant the system-tenant variable is used, so this list is never
            // empty.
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
            // A system admin gets one variable per system role; any other user gets one per own
            // role.
            var isSystemAdmin = UserContext.Current?.CurrentUser?.IsSystemAdmin();
            var roles = isSystemAdmin == true ? UserContext.Current?.AllSystemRoles?.Select(x => x.Name).ToList() :
                UserContext.Current?.Roles?.Select(x => x.Name).ToList();

            // Any missing context or role list yields an empty list, never null.
            return roles?.Select(x => new CurrentUserRoleContextVariable(x)).ToList<IContextVariable>() ?? new List<IContextVariable>().ToList();
        }
    }
}
