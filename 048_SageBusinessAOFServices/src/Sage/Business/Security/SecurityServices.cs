using System;
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// Security checks of the current user.
    /// </summary>
    public static class SecurityServices
    {
        private static readonly PasswordPolicy _passwordPolicy = new PasswordPolicy();

        /// <summary>
        /// Raises the caller's privileges under the given escalation licence. The licence is
        /// checked against the product's licence keys, and none is installed here, so every
        /// escalation is refused.
        /// </summary>
        public static void InvokePrivilegeEscalationLicense(string licenseId)
        {
            throw new UnauthorizedAccessException("The privilege escalation licence " + licenseId + " is not valid.");
        }

        /// <summary>
        /// Ends an escalation that InvokePrivilegeEscalationLicense granted; with none granted there
        /// is nothing to end.
        /// </summary>
        public static void ExpirePrivilegeEscalationLicense(string licenseId)
        {
        }

        /// <summary>
        /// Whether the security restrictions apply; only a privilege escalation lifts them, and
        /// none is granted, so they always apply.
        /// </summary>
        public static bool EnforceSecurityRestrictions()
        {
            return true;
        }

        /// <summary>Puts the restrictions in force for the callers that follow (they always are).</summary>
        public static void EnforceSecurityRestrictionsDirect()
        {
        }

        /// <summary>Every check reads the security entities afresh, so there is no cache to refresh.</summary>
        public static void ForceCacheRefresh()
        {
        }

        public static PasswordPolicy CachedPasswordPolicy()
        {
            return _passwordPolicy;
        }

        /// <summary>The Windows login of the process, as DOMAIN\user.</summary>
        public static string CurrentWindowsIdentifier()
        {
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }

        /// <summary>
        /// The user logged in through SecurityState, else the security user linked to the Windows login.
        /// </summary>
        public static string CurrentUserIdentifier()
        {
            string user = SecurityState.LoggedInUser;
            if (user != null)
                return user;
            using (IEntityService entityService = Open())
            {
                return SecurityEntities.Lookup(entityService, UserClass.UserTable, UserClass.LinkedWindowsUserColumn, CurrentWindowsIdentifier(), UserClass.UserNameColumn);
            }
        }

        public static bool UserIsRoleMember(string userName, string roleName)
        {
            using (IEntityService entityService = Open())
            {
                string userId = UserClass.GetIdFromName(entityService, userName);
                RoleUserRelationClass members = new RoleUserRelationClass();
                members.SetEntityService(entityService);
                return userId != null && members.AssociationExists(RoleClass.GetIdFromName(entityService, roleName), userId);
            }
        }

        public static bool CurrentUserIsRoleMember(string roleName)
        {
            return UserIsRoleMember(CurrentUserIdentifier(), roleName);
        }

        /// <summary>Whether the user belongs to the application or the security administrator role.</summary>
        public static bool IsAdministrator(string userName)
        {
            return UserIsRoleMember(userName, "Application Administrator") || UserIsRoleMember(userName, "Security Administrator");
        }

        /// <summary>
        /// Whether the current user belongs to a role granted the activity, directly or through a
        /// category that holds it.
        /// </summary>
        public static bool AccessAllowed(string activityName)
        {
            using (IEntityService entityService = Open())
            {
                string userId = UserClass.GetIdFromName(entityService, CurrentUserIdentifier());
                string activityId = ActivityClass.GetIdFromName(entityService, activityName);
                if (userId == null || activityId == null)
                    return false;
                foreach (DataRow member in SecurityEntities.Rows(entityService, SecurityEntities.RoleUser, UserClass.UserIdColumn, userId).Rows)
                {
                    string roleId = SecurityEntities.Text(member[RoleClass.RoleIdColumn]);
                    foreach (DataRow grant in SecurityEntities.Rows(entityService, SecurityEntities.RoleActivity, RoleClass.RoleIdColumn, roleId).Rows)
                    {
                        if (SecurityEntities.Text(grant[ActivityClass.ActivityIdColumn]) == activityId)
                            return true;
                    }
                    foreach (DataRow category in SecurityEntities.Rows(entityService, SecurityEntities.RoleCategory, RoleClass.RoleIdColumn, roleId).Rows)
                    {
                        foreach (DataRow held in SecurityEntities.Rows(entityService, SecurityEntities.CategoryActivity, ActivityCategoryClass.ActivityCategoryIdColumn,
                            category[ActivityCategoryClass.ActivityCategoryIdColumn]).Rows)
                        {
                            if (SecurityEntities.Text(held[ActivityClass.ActivityIdColumn]) == activityId)
                                return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>Whether the current user may run the application's task (the activity whose alternate id is abbreviation and task number).</summary>
        public static bool AccessAllowed(short taskId, string applicationAbbreviation)
        {
            string activityName;
            using (IEntityService entityService = Open())
            {
                activityName = SecurityEntities.Lookup(entityService, SecurityEntities.Activity, ActivityClass.AlternateActivityIdColumn,
                    applicationAbbreviation + taskId, ActivityClass.ActivityNameColumn);
            }
            return activityName != null && AccessAllowed(activityName);
        }

        public static void AccessAllowedWithException(short taskId, string applicationAbbreviation)
        {
            if (!AccessAllowed(taskId, applicationAbbreviation))
                throw new UnauthorizedAccessException("Access to task " + applicationAbbreviation + taskId + " is denied.");
        }

        /// <summary>Whether a role of the current user is granted the activity limited to the value (limitation 1).</summary>
        public static bool ObjectMatchActivityLimitation1(string activityName, string value)
        {
            return MatchLimitation(activityName, ActivityRoleRelationClass.LimitationValue1Column, value);
        }

        public static bool ObjectMatchActivityLimitation2(string activityName, string value)
        {
            return MatchLimitation(activityName, ActivityRoleRelationClass.LimitationValue2Column, value);
        }

        private static bool MatchLimitation(string activityName, string column, string value)
        {
            using (IEntityService entityService = Open())
            {
                DataTable grants = UserClass.UserRoleLimitationByActivityName(entityService, CurrentUserIdentifier(), activityName);
                if (grants != null)
                {
                    foreach (DataRow grant in grants.Rows)
                    {
                        if (string.Equals(SecurityEntities.Text(grant[column]), value, StringComparison.OrdinalIgnoreCase))
                            return true;
                    }
                }
                return false;
            }
        }

        private static IEntityService Open()
        {
            return EntityServiceFactory.Create(SecuritySetup.RetrieveSession());
        }
    }
}
