using System;
using ActivitySecurity = Sage.ActivitySecurity;
using Sage.Business.Security;
using Sage.Diagnostics;
using System.Data;

namespace Sage.Business.CRE
{
    /// <summary>
    /// Handles application administrator functionality for the Company Manager.
    /// </summary>
    public class AdministratorRole
    {
        internal static string ApplicationAdministratorRoleName
        {
            get
            {
                return ActivitySecurity.STO.SecurityConstants.ApplicationAdministratorRole;
            }
        }

        internal static string SecurityAdministratorRoleName
        {
            get
            {
                return ActivitySecurity.STO.SecurityConstants.SecurityAdministratorRole;
            }
        }
        /// <summary>
        /// Session is used to build a fresh entity service on every lookup; it is held here and not
        /// owned or disposed by this class.
        /// </summary>
        private Sage.AOF.ISession _iSession;

        /// <summary>
        /// Convert Sage user in the CompanyBehaviourProvider format to the Database
        /// user format CompanyClass uses
        /// </summary>
        private string SageUserToDatabaseUser(string sUserName)
        {
            // Resolves the user through the user service; if no user record is cached after
            // retrieval, an empty string is returned instead of null.
            UserServices us = new UserServices();
            us.EntityService = Sage.Business.AOF.EntityServiceFactory.Create(_iSession);
            us.UserIdentifier = sUserName;
            us.RetrieveUser();
            if (us.CachedUserClass != null)
                return us.CachedUserClass.LinkedDatabaseUser;

            return "";
        }

        public AdministratorRole(Sage.AOF.ISession iSession)
        {
            _iSession = iSession;
        }

        /// <summary>
        /// Determines if a user is an administrator
        /// </summary>
        public static bool UserIsAdministrator(string sUserName)
        {
            // Membership in either administrator role is enough; the security role is checked only
            // when the application role check is false.
            return (SecurityServices.UserIsRoleMember(sUserName, ApplicationAdministratorRoleName) ||
                      SecurityServices.UserIsRoleMember(sUserName, SecurityAdministratorRoleName));
        
        }
        /// <summary>
        /// Adds users to the application administrator roles to the company role.  We do not
        /// add the roles users to the company role because we use the roles user approach.
        /// </summary>
        /// <param name="rs"></param>
        public static void AddAdministratorRoleUsersToCompanyRole( RoleServices rs)
        {
            // Add any application administrator users to the new company role
            AddRoleUsersToCompanyRole(ApplicationAdministratorRoleName, rs);
            // Add any security administrator users to the new company role
            AddRoleUsersToCompanyRole(SecurityAdministratorRoleName, rs);
        }

        /// <summary>
        /// Adds an administrator role's users to the company role.  We do not
        /// add the roles users to the company role because we use the roles user approach.
        /// </summary>
        /// <param name="sRoleName">Administrator role name</param>
        /// <param name="rs">Role Services object</param>
        public static void AddRoleUsersToCompanyRole(string sRoleName, RoleServices rs)
        {
            // Both the role services object and its entity service must be set, because the
            // association lookup below runs against that entity service.
            Sage.Diagnostics.ArgumentValidator.ValidateNonNullReference(rs, "role services", "AddRoleUsersToCompanyRole");
            Sage.Diagnostics.ArgumentValidator.ValidateNonNullReference(rs.EntityService, "entity service", "AddRoleUsersToCompanyRole");
            RoleUserRelationClass ruc = new RoleUserRelationClass();
            ruc.SetEntityService(rs.EntityService);
            // Reads every user linked to the named administrator role; the child column name is
            // asked of the relation class, so the column is not hard-coded here.
            DataTable roleAssoc = ruc.GetAssociations(RoleClass.GetIdFromName(rs.EntityService, sRoleName));
            string sChildId = ruc.ChildColumnName();
            foreach(DataRow dr in roleAssoc.Rows)
            {
                string sUserId = dr[sChildId].ToString();
                // Skips users already linked to the company role, so running this again or for
                // both administrator roles adds no duplicate associations.
                if (!rs.RoleUsersRelations.AssociationExistsById(sUserId))
                {
                    rs.RoleUsersRelations.AddAssociationById(sUserId);
                }
            }
        }

        /// <summary>
        /// Refreshes the application administrator for a user - administrators are
        /// synchronized against the Security Administration roles for Applications and Security
        /// using the role user paradigm.
        /// </summary>
        /// <param name="sUserName">User name of the user to be refreshed</param>
        public void RefreshUser(string sUserName)
        {           
            // An empty or null user name is rejected before any entity service is created.
            ArgumentValidator.ValidateNonEmptyString(sUserName, "user name", "ApplicationAdministratorRole");
            Sage.Business.AOF.IEntityService ies = Sage.Business.AOF.EntityServiceFactory.Create(_iSession);

            RoleUserRelationClass ruc = new RoleUserRelationClass();
            ruc.SetEntityService(ies);
            string sAppAdminRoleId = RoleClass.GetIdFromName(ies, ApplicationAdministratorRoleName);
            string sSecurityAdminRoleId = RoleClass.GetIdFromName(ies, SecurityAdministratorRoleName);
           
            // The user id comes from a name lookup, and membership is then tested by id against
            // both administrator role ids.
            string sUserID = UserClass.GetIdFromName(ies, sUserName);

            bool bIsAppAdmin = ruc.AssociationExists(sAppAdminRoleId, sUserID);
            // The security role is queried only when the user is not already an application
            // administrator.
            bool bIsAdmin = (bIsAppAdmin || ruc.AssociationExists(sSecurityAdminRoleId, sUserID));
            
        }
     
        /// <summary>
        /// If the rolename passed in is one of the administator roles, will 'refresh' the membership
        /// to ensure that the correct administrators are in the companies.
        /// </summary>
        /// <param name="sRoleName"></param>
        public void RefreshRole(string sRoleName)
        {
            ArgumentValidator.ValidateNonEmptyString(sRoleName, "role name", "ApplicationAdministratorRole");
            // Exact, case-sensitive match against the two administrator role names; any other role
            // name does nothing.
            if (sRoleName.Equals(ApplicationAdministratorRoleName) || sRoleName.Equals(SecurityAdministratorRoleName))
            {
                // Every user is refreshed, not only members of the role, because a change to an
                // administrator role can add or remove administrator status for anyone.
                foreach (DataRow dr in UserServices.GetUsers(Sage.Business.AOF.EntityServiceFactory.Create(_iSession)).Rows)
                {
                    UserClass uc = new UserClass();
                    uc.LoadValues(dr);
                    this.RefreshUser(uc.UserName);
                }
            }
        }
    }
}
