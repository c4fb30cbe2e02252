/*
 * Maps the three user context keys to delegates that build IContextVariable lists through
 * ContextVariableFactory. The static constructor fills the dictionary once before first use. Each
 * delegate calls the factory only when invoked, so the lists are built at each call, not at setup.
 * The getter returns the dictionary itself, so callers can add or replace entries.
 */
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.Setting
{
    public static class UserContextVariable
    {
        public const string TenantIDKey = "@Tenant ID";
        public const string UserIDKey = "@User ID";
        public const string RoleIDKey = "@Role ID";

        private static Dictionary<string, Func<List<IContextVariable>>> _variables;

        static UserContextVariable()
        {
            Variables = new Dictionary<string, Func<List<IContextVariable>>>();
            Variables[TenantIDKey] = () => ContextVariableFactory.GetCurrentUserTentantContextVariable();
            Variables[UserIDKey] = () => ContextVariableFactory.GetCurrentUserContextVariable();
            Variables[RoleIDKey] = () => ContextVariableFactory.GetCurrentUserRolesContextVariable();
        }

        public static Dictionary<string, Func<List<IContextVariable>>> Variables
        {
            get { return _variables; }
            private set { _variables = value; }
        }
    }
}
