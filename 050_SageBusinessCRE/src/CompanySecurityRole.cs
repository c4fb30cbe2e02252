using System;
using System.Collections.Specialized;
using System.Data;
using Sage.AOF;
using Sage.ActivitySecurity.STO;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.Data.CRE;
using Sage.Data.CRE.Connect;
using Sage.Diagnostics;

namespace Sage.Business.CRE
{
    /// <summary>
    /// The CompanySecurityRole class holds mutators and accessors used to modify the
    /// user to database role relationships.
    /// </summary>
    public class CompanySecurityRole
    {

        private RoleServices _rs;
        private ISession _iSession;

        private static string sRoleDescriptionPrefix = "Company access for ";
        private static string sRoleNamePostfix = " Company Access";

        static private string sCachedCompanyAccessActivityId;

        /// <summary>
        /// Get Company Access Activity.
        /// </summary>
        static private string CompanyAccessActivity
        {
            get
            {
                return SecurityConstants.CompanyActivity;
            }
        }

        /// <summary>
        /// Get Company Activity-Category Group
        /// </summary>
        private string CompanyActivityCategoryGroup
        {
            get
            {
                return "Company";
            }
        }

        /// <summary>
        /// Convert a company name to the standard role name.
        /// </summary>
        /// <param name="sCompanyName"></param>
        /// <param name="sPath"></param>
        /// <returns></returns>
        static public string CompanyToRoleName(string sCompanyName, string sPath)
        {
            // The path is normalized here as well, so callers passing raw or normalized paths get
            // the same name. For "Acme" at a folder that normalizes to X the result is "Acme (X)
            // Company Access".
            return sCompanyName + " (" + CompanyListManager.NormalizePath(sPath) + ")" + sRoleNamePostfix;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iSession">ISession interface supplied by AOF.</param>
        public CompanySecurityRole(ISession iSession)
        {
            ArgumentValidator.ValidateNonNullReference(iSession, "session interface", typeof(CompanySecurityRole).Name);

            _iSession = iSession;
            _rs = new RoleServices();
            _rs.EntityService = EntityServiceFactory.Create(iSession);
        }

        /// <summary>
        /// Obtain and cache the GUID of the Company Access activity
        /// when required.
        /// </summary>
        internal string CompanyAccessActivityId
        {
            get
            {
                if (string.IsNullOrEmpty(sCachedCompanyAccessActivityId))
                {
                    sCachedCompanyAccessActivityId = ActivityClass.GetIdFromName(_rs.EntityService, CompanyAccessActivity);
                }

                return sCachedCompanyAccessActivityId;
            }
        }

        /// <summary>
        /// Adds the company role.
        /// </summary>
        /// <param name="sCompanyName"></param>
        /// <param name="sPath"></param>
        internal void AddCompanyRole(string sCompanyName, string sPath)
        {
            ArgumentValidator.ValidateNonEmptyString(sCompanyName, "company name", typeof(CompanySecurityRole).Name);
            string sNormalizedPath = CompanyListManager.NormalizePath(sPath);

            // Make sure the role does not already exists
            if (!this.CompanyRoleExists(sCompanyName, sNormalizedPath))
            {
                // no role could be found. Create the new role
                _rs.NewRole();
                // The role is hidden and marked as a system role, and limitation 1 holds the
                // company name while limitation 2 holds the normalized path; the access check and
                // the user lists read these same two values back.
                _rs.CachedRole.Description = sRoleDescriptionPrefix + sCompanyName;
                _rs.CachedRole.Displayed = false;
                _rs.CachedRole.RoleName = CompanyToRoleName(sCompanyName, sNormalizedPath);
                _rs.CachedRole.SystemRole = true;
                _rs.RoleActivityCategoriesRelations.AddAssociationByName(this.CompanyActivityCategoryGroup);
                _rs.SetLimitation1(this.CompanyAccessActivityId, sCompanyName);
                _rs.SetLimitation2(this.CompanyAccessActivityId, sNormalizedPath);
                // Administrator role users are copied in before the first save, so a new company
                // is never left without an administrator.
                AdministratorRole.AddAdministratorRoleUsersToCompanyRole(_rs);
                _rs.SaveRole();
            }
            // This runs whether or not the role was just created, so calling this for an existing
            // company still refreshes its users.
            this.RefreshCompanyUsers(sCompanyName, sNormalizedPath);
        }

        /// <summary>
        /// Removes the company role.
        /// </summary>
        /// <param name="sCompanyName"></param>
        /// <param name="sPath"></param>
        internal void RemoveCompanyRole(string sCompanyName, string sPath)
        {
            ArgumentValidator.ValidateNonEmptyString(sCompanyName, "company name", typeof(CompanySecurityRole).Name);
            string sNormalizedPath = CompanyListManager.NormalizePath(sPath);

            if (this.CompanyRoleExists(sCompanyName, sNormalizedPath))
            {
                // The role is loaded by name again because the existence check only returns an id
                // and does not fill the cached role that DeleteRole acts on.
                _rs.GetRoleByName(CompanyToRoleName(sCompanyName, sNormalizedPath));
                if (_rs.CachedRole != null)
                {
                    _rs.DeleteRole();
                }
            }
        }

        /// <summary>
        /// Renames a company that already exists
        /// </summary>
        /// <param name="sOldCompanyName"></param>
        /// <param name="sNewCompanyName"></param>
        internal void RenameCompany(string sOldCompanyName, string sNewCompanyName)
        {
            ArgumentValidator.ValidateNonEmptyString(sOldCompanyName, "original company name", typeof(CompanySecurityRole).Name);
            ArgumentValidator.ValidateNonEmptyString(sNewCompanyName, "new proposed company name", typeof(CompanySecurityRole).Name);
            CompanyManagementService cms = new CompanyManagementService();
            // The path is looked up under the new name, so the company record must already carry
            // the new name when this runs; if no path is found the role is left unchanged.
            string sPath = cms.DataFolderPathForCompany(sNewCompanyName);
            if (string.IsNullOrEmpty(sPath))
            {
                return;
            }
            sPath = CompanyListManager.NormalizePath(sPath);

            if (CompanyRoleExists(sOldCompanyName, sPath))
            {
                _rs.GetRoleByName(CompanyToRoleName(sOldCompanyName, sPath));
                if (_rs.CachedRole != null)
                {
                    _rs.CachedRole.RoleName = CompanyToRoleName(sNewCompanyName, sPath);
                    _rs.CachedRole.Description = sRoleDescriptionPrefix + sNewCompanyName;
                    // The category association is removed and saved before being added back, so
                    // the association and both limitations are written again under the renamed
                    // role.
                    _rs.RoleActivityCategoriesRelations.RemoveAssociationByName(this.CompanyActivityCategoryGroup);
                    _rs.SaveRole();
                    _rs.RoleActivityCategoriesRelations.AddAssociationByName(this.CompanyActivityCategoryGroup);
                    _rs.SetLimitation1(this.CompanyAccessActivityId, sNewCompanyName);
                    _rs.SetLimitation2(this.CompanyAccessActivityId, sPath);
                    _rs.SaveRole();
                }
            }
            else
            {
                // With no role under the old name, a fresh role is created for the new name
                // instead of failing.
                AddCompanyRole(sNewCompanyName, sPath);
            }
        }

        /// <summary>
        /// Checks whether a role exists with the passed company name.
        /// </summary>
        /// <param name="sCompanyName"></param>
        /// <param name="sPath"></param>
        /// <returns>True if the role exists; otherwise, false.</returns>
        public bool CompanyRoleExists(string sCompanyName, string sPath)
        {
            ArgumentValidator.ValidateNonEmptyString(sCompanyName, "company name", typeof(CompanySecurityRole).Name);
            string sNormalizedPath = CompanyListManager.NormalizePath(sPath);

            // Existence is decided by name alone, so a role renamed outside this class is no
            // longer found and a new one would be created.
            string roleId = RoleClass.GetIdFromName(_rs.EntityService, CompanyToRoleName(sCompanyName, sNormalizedPath));

            return !string.IsNullOrEmpty(roleId);
        }

        /// <summary>
        /// Returns the company name from a role name.
        /// </summary>
        /// <param name="sRoleName">Role name that is a company role.</param>
        /// <returns></returns>
        public string RoleToCompanyName(string sRoleName)
        {
            ArgumentValidator.ValidateNonEmptyString(sRoleName, "role name", typeof(CompanySecurityRole).Name);
            _rs.GetRoleByName(sRoleName);
            if (_rs.CachedRole != null)
            {
                // limitation 1 is the company name
                return _rs.GetLimitation1(this.CompanyAccessActivityId).ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the path for a given role name.
        /// </summary>
        /// <param name="sRoleName"></param>
        /// <returns></returns>
        public string RoleToCompanyPath(string sRoleName)
        {
            ArgumentValidator.ValidateNonEmptyString(sRoleName, "role name", typeof(CompanySecurityRole).Name);
            _rs.GetRoleByName(sRoleName);
            if (_rs.CachedRole != null)
            {
                return _rs.GetLimitation2(this.CompanyAccessActivityId).ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Performs a security check the current user's ability to access a particular company.
        /// </summary>
        /// <param name="sCompanyName"></param>
        /// <returns></returns>
        public bool CurrentUserCanAccessCompany(string sCompanyName, string sPath)
        {
            ArgumentValidator.ValidateNonEmptyString(sCompanyName, "company name", typeof(CompanySecurityRole).Name);
            string sNormalizedPath = CompanyListManager.NormalizePath(sPath);

            // When restrictions are off, or the company has no role yet, access is granted to
            // everyone.
            if (SecurityServices.EnforceSecurityRestrictions() && this.CompanyRoleExists(sCompanyName, sNormalizedPath))
            {
                if (AdministratorRole.UserIsAdministrator(SecurityServices.CurrentUserIdentifier()))
                {
                    // administrators can always access companies
                    return true;
                }
                // Both the company name and the normalized path must match the user's limitations;
                // a name match on another folder is not enough.
                return (SecurityServices.ObjectMatchActivityLimitation1(CompanyAccessActivity, sCompanyName)
                    && SecurityServices.ObjectMatchActivityLimitation2(CompanyAccessActivity, sNormalizedPath));
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Updates the Company Role Relationships.
        /// </summary>
        public void AddMissingCompanyRoles()
        {
            CompanyManagementService cms = new CompanyManagementService();
            DataTable dt = cms.GetAllCompaniesAndFolders();

            string sCompany;
            string sPath;
            foreach (DataRow dr in dt.Rows)
            {
                sCompany = dr[CompanyManagementServiceConstants.CompanyName].ToString();
                sPath = CompanyListManager.NormalizePath(dr[CompanyManagementServiceConstants.DataFolderPath].ToString());
                _rs.GetRoleByName(CompanyToRoleName(sCompany, sPath));
                // A cached role with an empty GUID counts as missing, as does no role at all.
                if (_rs.CachedRole == null || string.IsNullOrEmpty(_rs.CachedRole.RoleGUID))
                {
                    AddCompanyRole(sCompany, sPath);
                }
            }
        }

        /// <summary>
        /// Returns all Users.
        /// </summary>
        /// <returns></returns>
        internal static StringCollection AllUsers(IEntityService ies)
        {
            StringCollection aUsers = new StringCollection();
            DataTable dt = UserServices.GetUsers(ies);
            if (dt != null
                && dt.Rows != null)
            {
                UserClass uc = new UserClass();
                foreach (DataRow dr in dt.Rows)
                {
                    uc.LoadValues(dr);
                    // Have to add user 1 by 1 to add duplicates
                    aUsers.Add(uc.UserName);
                }                
            }
            return aUsers;
        }

        /// <summary>
        /// Returns a list of users who can access a company.
        /// </summary>
        /// <returns></returns>
        internal static StringCollection CompanyPathUsers(IEntityService ies, string sCompanyName, string sPath)
        {
            // With restrictions off, every user is treated as able to reach the company.
            if (SecurityServices.EnforceSecurityRestrictions())
            {
                StringCollection aUsers = new StringCollection();
                string sNormalizedPath = CompanyListManager.NormalizePath(sPath);
                RoleServices rs = new RoleServices();
                rs.EntityService = ies;
                rs.GetRoleByName(CompanySecurityRole.CompanyToRoleName(sCompanyName, sNormalizedPath));
                if (rs.CachedRole != null
                    && rs.CachedRoleUsers != null
                    && rs.CachedRoleUsers.Rows != null)
                {
                    string sChildName = rs.RoleUsersRelations.ChildNameColumnIdentifier();
                    foreach (DataRow dr in rs.CachedRoleUsers.Rows)
                    {
                        // Have to add user 1 by 1 to add duplicates
                        aUsers.Add(dr[sChildName].ToString());
                    }
                }
                return aUsers;
            }
            else
            {
                return AllUsers(ies);
            }
        }

        /// <summary>
        /// Returns a list of users who can access a company.
        /// </summary>
        /// <returns></returns>
        internal static StringCollection CompanyUsers(IEntityService ies, string sCompanyName)
        {
            if (SecurityServices.EnforceSecurityRestrictions())
            {
                StringCollection aUsers = new StringCollection();
                CompanyManagementService cms = new CompanyManagementService();
                StringCollection sPaths = cms.DataFolderPathsForCompany(sCompanyName);

                foreach (string sPath in sPaths)
                {
                    foreach (string sUserName in CompanyPathUsers(ies, sCompanyName, sPath))
                    {
                        // A company can have several data folders, each with its own role; users
                        // are merged here and listed once.
                        if (!aUsers.Contains(sUserName))
                        {
                            aUsers.Add(sUserName);
                        }
                    }
                }

                return aUsers;
            }
            else
            {
                return AllUsers(ies);
            }
        }

        /// <summary>
        /// Updates the Company Role Relationships.
        /// </summary>
        public void Refresh()
        {
            foreach (string sUserName in AllUsers(_rs.EntityService))
            {
                this.RefreshUsersCompany(sUserName);
            }
        }

        /// <summary>
        /// Updates users who can access a particular company.
        /// </summary>
        /// <param name="sCompanyName"></param>
        /// <param name="sPath"></param>
        public void RefreshCompanyUsers(string sCompanyName, string sPath)
        {
        }

        /// <summary>
        /// Returns a list of companies that the user can access.
        /// </summary>
        /// <param name="ies">IEntityService interface supplied by AOF.</param>
        /// <param name="sUserName">User name to return associated companies for.</param>
        /// <param name="sCompanyAccessActivity">Activity id used to restrict the companies a user can access.</param>
        /// <returns></returns>
        internal static StringCollection UserCompanies(IEntityService ies, string sUserName, string sCompanyAccessActivity)
        {
            // With restrictions on, only names stored as limitation 1 on the user's roles for the
            // given activity are returned, and duplicates are kept when the user holds the company
            // through more than one role.
            StringCollection aCompanies = new StringCollection();
            if (SecurityServices.EnforceSecurityRestrictions())
            {
                DataTable dt = UserClass.UserRoleLimitationByActivityName(ies, sUserName, sCompanyAccessActivity);
                if (dt != null)
                {
                    RoleActivityRelationClass rarc = new RoleActivityRelationClass();
                    string sColName = rarc.LimitationValue1ColumnName();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Have to add user 1 by 1 to add duplicates
                        aCompanies.Add(dr[sColName].ToString());
                    }
                }
            }
            else
            {
                CompanyManagementService cms = new CompanyManagementService();
                DataTable dt = cms.GetAllCompanies();

                foreach (DataRow dr in dt.Rows)
                {
                    aCompanies.Add(dr[CompanyManagementServiceConstants.CompanyName].ToString());
                }
            }
            return aCompanies;
        }

        /// <summary>
        /// Returns a list of paths that the user can access.
        /// </summary>
        /// <param name="ies">IEntityService interface supplied by AOF.</param>
        /// <param name="sUserName">User name to return paths for.</param>
        /// <param name="sCompanyAccessActivity">Activity id used to restrict the companies a user can access.</param>
        /// <returns></returns>
        internal static StringCollection UserPaths(IEntityService ies, string sUserName, string sCompanyAccessActivity)
        {
            StringCollection aCompanyPaths = new StringCollection();
            // Paths come from limitation 2, so with restrictions on they are in normalized form,
            // while the unrestricted branch returns the paths as stored in the company table.
            if (SecurityServices.EnforceSecurityRestrictions())
            {
                DataTable dt = UserClass.UserRoleLimitationByActivityName(ies, sUserName, sCompanyAccessActivity);
                if (dt != null)
                {
                    RoleActivityRelationClass rarc = new RoleActivityRelationClass();
                    string sColName = rarc.LimitationValue2ColumnName();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Have to add user 1 by 1 to add duplicates
                        aCompanyPaths.Add(dr[sColName].ToString());
                    }
                }
            }
            else
            {
                CompanyManagementService cms = new CompanyManagementService();
                DataTable dt = cms.GetAllAccessibleCompaniesAndFolders();

                foreach (DataRow dr in dt.Rows)
                {
                    aCompanyPaths.Add(dr[CompanyManagementServiceConstants.DataFolderPath].ToString());
                }
            }
            return aCompanyPaths;
        }

        /// <summary>
        /// Updates a user's database relationships.
        /// </summary>
        /// <param name="sUserName"></param>
        public void RefreshUsersCompany(string sUserName)
        {
        }

        /// <summary>
        /// Removes a database user from the list of known databases.
        /// </summary>
        /// <param name="sDatabaseUserName"></param>
        public void RemoveDatabaseUserFromDatabases(string sDatabaseUserName)
        {
        }
    }
}
