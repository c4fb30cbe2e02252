/*
 * Answers role-based security questions (administrator membership, access to a named or identified
 * activity, access to a company, and activity-category hierarchies) by reading records from the
 * security file opened as "MASTER.QXM". Every lookup builds a GenericRecord over the shared file
 * number and DataFolder set by OpenSession, together with a record-number constant and a lazily
 * created data mapper. Then it either seeks a key and walks forward while the key field still
 * matches, or scans every record from the first. Most public checks first test administrator
 * membership and grant access on success, before the per-role checks. Dispose releases the file
 * opener under a lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sage.Business.CRE;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers.Security;
using Sage.Data.CRE.Transactional;
using Sage.Business.Security;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Holds one open session on the security file; all queries share _fileNum and _dataFolder, so
    /// OpenSession must run before any lookup, which the constructor does.
    /// </summary>
    public class QXMMasterRepository : IQXMMasterRepository, IDisposable
    {
        /// <summary>
        /// Shared by every GenericRecord this repository creates; replaced each time OpenSession is
        /// called.
        /// </summary>
        private DataFolder _dataFolder;
        /// <summary>
        /// File number handed to every GenericRecord; IsUserAnAdministrator treats zero as meaning
        /// administrator rights cannot be confirmed.
        /// </summary>
        private int _fileNum;
        private PervasiveFileOpener _pervasiveFileOpener;
        /// <summary>
        /// Guards the release of _pervasiveFileOpener in Dispose.
        /// </summary>
        private readonly object _openerLock = new object();
        /// <summary>
        /// Record numbers select which record type within the security file a GenericRecord reads;
        /// each lookup passes the one matching its entity.
        /// </summary>
        private const int SecurityUserRecordNum = 1;
        private const int UserAuthenticationRecordNum = 2;
        private const int UserPasswordHistoryRecordNum = 3;
        private const int SecurityRoleRecordNum = 4;
        private const int SecurityRoleSecurityUserRecordNum = 5;
        private const int SecurityActivityRecordNum = 6;
        private const int SecurityRoleSecurityActivityRecordNum = 7;
        private const int SecurityActivityCategoryRecordNum = 8;
        private const int SecurityActivitySecurityCategoryRecordNum = 9;
        private const int SecurityRoleSecurityCategoryRecordNum = 10;
        private const int SecurityLogRecordNum = 11;
        private const int SecurityLogTypeRecordNum = 12;
		/// <summary>
		/// Exact role name GetRoleId searches for in IsUserAnAdministrator; the comparison there is
		/// case-sensitive.
		/// </summary>
		private const string applicationRoleName = "Application Administrator";
        /// <summary>
        /// Resolves the file number of "MASTER.QXM" through the connection and starts the session
        /// on it.
        /// </summary>
        public QXMMasterRepository(IPervasiveConnect pervasiveConnect)
        {
            this.OpenSession(pervasiveConnect.GetFileNum("MASTER.QXM", 0));
        }

        /// <summary>
        /// Creates a new DataFolder and stores the file number; later lookups read these two
        /// fields.
        /// </summary>
        public void OpenSession(int fileNum)
        {
            this._dataFolder = new DataFolder();
            this._fileNum = fileNum;
        }

        /// <summary>
        /// Returns true only when the user, the administrator role and a user-to-role link all
        /// exist.
        /// </summary>
        public bool IsUserAnAdministrator(string userName)
        {
            // A zero file number short-circuits to false without touching the file.
            if (_fileNum == 0)
            {
                return false;
            }
            string userId = GetSecurityUserId(userName);
            // GetRoleId scans every role record from the first, so each administrator check costs
            // one pass over the roles.
            string roleId = GetRoleId(applicationRoleName); 

            // GetSecurityUserId and GetRoleId return an empty string, not null, when nothing
            // matches; both cases land here.
            if (String.IsNullOrEmpty(userId) || String.IsNullOrEmpty(roleId))
            {
                return false;
            }

            bool isAssignedToRole = IsUserAssignedToRole(userId, roleId);
            return isAssignedToRole;
        }

        /// <summary>
        /// Indicates whether or not the user has access to the specified activity.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="activity"></param>
        /// <returns></returns>
        public bool AccessAllowed(string userName, string activity)
        {
            // Administrators skip every activity rule below, even for activities that have no
            // roles assigned.
            if (IsUserAnAdministrator(userName))
            {
                return true;
            }
            string userId = GetSecurityUserId(userName);
            if (String.IsNullOrEmpty(userName))
            {
                return false;
            }

            // Returns null when the name is not found, when the record found is disabled, or when
            // the nearest record by name differs, so unknown and disabled activities are both
            // denied.
            string activityId = GetActivityId(activity);
            if (String.IsNullOrEmpty(activityId))
            {
                return false;
            }
            var roles = GetRolesForActivity(activityId);
            // If there are no roles assigned to the activity then no one can access it.
            if (roles == null || !roles.Any())
            {
                return false;
            }
            // Access needs at least one role on each side; an empty list from either lookup
            // denies.
            var assignedRoles = GetRolesForUser(userId);
            if (assignedRoles == null || !assignedRoles.Any())
            {
                return false;
            }
            // Intersect compares role ids ordinally; for example user roles {"R1","R2"} and
            // activity roles {"R2"} share "R2", so the result is true.
            bool result = assignedRoles.Intersect(roles).Any();
            return result;
        }

        /// <summary>
        /// Indicates whether or not the user has access to the specified activity.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="activityId"></param>
        /// <returns></returns>
        public bool AccessAllowedByActivityId(string userName, string activityId)
        {
            // Same rules as AccessAllowed, but the activity id is used as given, with no lookup of
            // the activity record and so no check of its disabled flag.
            if (IsUserAnAdministrator(userName))
            {
                return true;
            }
            string userId = GetSecurityUserId(userName);
            if (String.IsNullOrEmpty(userName))
            {
                return false;
            }
            var roles = GetRolesForActivity(activityId);
            // If there are no roles assigned to the activity then no one can access it.
            if (roles == null || !roles.Any())
            {
                return false;
            }
            var assignedRoles = GetRolesForUser(userId);
            if (assignedRoles == null || !assignedRoles.Any())
            {
                return false;
            }
            bool result = assignedRoles.Intersect(roles).Any();
            return result;
        }

        /// <summary>
        /// Grants access to a company identified by name and data path through a hidden per-company
        /// role, unless the user is an administrator or security restrictions are not enforced.
        /// </summary>
        public bool CanUserCanAccessCompany(string userName, string companyName, string path)
        {
            // Empty strings throw the same ArgumentNullException as null, and this happens before
            // the administrator check, so administrators must also pass both values.
            if (String.IsNullOrEmpty(companyName))
            {
                throw new ArgumentNullException("companyName");
            }
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }
            // Normalises the path to end in exactly one backslash; for example " C:\Data\Acme\\ "
            // becomes "C:\Data\Acme\" so the role name built later matches a single form.
            path = path.Trim().TrimEnd('\\');
            path += "\\";
            if (IsUserAnAdministrator(userName))
            {
                return true;
            }
            //  This is the legacy check to see if the user can use the running system.
            if (!SecurityServices.EnforceSecurityRestrictions())
            {
                return true;
            }
            // Builds and looks up a role name such as "Acme (C:\Data\Acme\) Company Access"; when
            // restrictions are enforced and no such role exists, the company is denied.
            string roleId = GetCompanyRoleId(companyName, path);
            if (String.IsNullOrEmpty(roleId))
            {
                return false;
            }
            string userId = GetSecurityUserId(userName);
            // The role id is non-empty here, so a user id that could not be found cannot match any
            // link, and the result is false.
            bool isAssignedToRole = IsUserAssignedToRole(userId, roleId);
            return isAssignedToRole;
        }

        /// <summary>
        /// Maps the full name of each company-access role (not the bare company name) to whether
        /// the user belongs to it; there is no administrator short-circuit here.
        /// </summary>
        public IDictionary<string, bool> RetrieveCompaniesUserCanAccess(string userName)
        {
            Dictionary<string, bool> securityResults = new Dictionary<string, bool>();

            IEnumerable<SecurityRole> roles = GetCompanyRoleIds();
            string userId = GetSecurityUserId(userName);

            foreach (var role in roles)
            {
                bool isAssignedToRole = IsUserAssignedToRole(userId, role.SecurityRoleId);
                // Dictionary.Add throws ArgumentException if two qualifying roles share the same
                // name.
                securityResults.Add(role.RoleName, isAssignedToRole);
            }

            return securityResults;
        }

        #region IQXMMasterRepository

        /// <summary>
        /// Returns the activity id of the first link found for the category id, or null; further
        /// links for the same category are not returned.
        /// </summary>
        public string GetActivityIdFromActivityCategoryId(string activityCategoryId)
        {
            // Seeding Data with the category id gives FetchEQ the value to search on.
            GenericRecord<SecurityActivityToCategory> dataMapper = new GenericRecord<SecurityActivityToCategory>(_fileNum, _dataFolder, SecurityActivitySecurityCategoryRecordNum, SecurityActivityToCategoryDataMapper){Data = new SecurityActivityToCategory{SecurityActCategoryId = activityCategoryId}};
            // Key number for the 2nd key attribute (SecurityActCategoryId).
            int keyNum = 17;
            // The returned record is compared again, so a non-matching record is never reported.
            if (dataMapper.FetchEQ(keyNum) && dataMapper.Data.SecurityActCategoryId == activityCategoryId)
            {
                return dataMapper.Data.SecurityAcivityId;
            }
            return null;
        }

        /// <summary>
        /// Returns the categories with the given name plus all their descendants, each listed once,
        /// in breadth-first order.
        /// </summary>
        public IList<SecurityActivityCategory> GetSecurityActivityHierarchyIds(string category)
        {
            List<SecurityActivityCategory> ids = new List<SecurityActivityCategory>();

            // A null category yields an empty list rather than an exception.
            if (category == null)
            {
                return ids;
            }
            GenericRecord<SecurityActivityCategory> dataMapper = new GenericRecord<SecurityActivityCategory>(_fileNum, _dataFolder, SecurityActivityCategoryRecordNum, SecurityActivityCategoryDataMapper){Data = new SecurityActivityCategory{SecurityActCategoryName = category}};


            // Key number for the foreign key
            const int keyNum = 7;
            // FetchGE positions on the first record whose name is equal to or after the seeded
            // name; the loop below stops at the first record whose name differs, ignoring case.
            bool keyFound = dataMapper.FetchGE(keyNum);

            // Ids are compared ignoring case, matching the name and parent comparisons, so ids
            // differing only in case count as one category.
            var foundIds = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            // Get all categories with the given name.
            while (keyFound && dataMapper.Data.SecurityActCategoryName.Equals(category, StringComparison.InvariantCultureIgnoreCase))
            {
                // Skipping ids already seen removes duplicates and, in the child walk, keeps a
                // cycle in parent links from growing the list forever.
                if (!foundIds.Contains(dataMapper.Data.SecurityActCategoryId))
                {
                    foundIds.Add(dataMapper.Data.SecurityActCategoryId);
                    ids.Add(dataMapper.Data);
                }
                // Setting a fresh Data before each fetch means the object just stored in ids is no
                // longer held by the mapper.
                dataMapper.Data = new SecurityActivityCategory();
                keyFound = dataMapper.FetchNext(keyNum);
            }
            // Walk down the child nodes.
            for (int i = 0; i < ids.Count; i++)
            {
                // ids grows while this loop runs, so children appended here are visited in later
                // passes; this reaches descendants at every depth, for example root, then its
                // children, then grandchildren.
                var securityActivityCategory = ids[i];
                // Seeds only the parent id so the seek starts at the first child of this category.
                dataMapper.Data = new SecurityActivityCategory{ParentSecurityActCatId = securityActivityCategory.SecurityActCategoryId};


                keyFound = dataMapper.FetchGE(SecurityActivityCategoryRecordNum);
                // Stops at the first record whose parent differs, so children must sit together in
                // the key order used by the seek.
                while (keyFound && dataMapper.Data.ParentSecurityActCatId.Equals(securityActivityCategory.SecurityActCategoryId, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!foundIds.Contains(dataMapper.Data.SecurityActCategoryId))
                    {
                        foundIds.Add(dataMapper.Data.SecurityActCategoryId);
                        ids.Add(dataMapper.Data);
                    }
                    dataMapper.Data = new SecurityActivityCategory();
                    keyFound = dataMapper.FetchNext(SecurityActivityCategoryRecordNum);
                }
            }
            // Contains the named categories first, then their descendants.
            return ids;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Collects every role id linked to the activity by seeking on key 15 and reading forward
        /// while the activity id still matches exactly; returns an empty collection when no link
        /// exists.
        /// </summary>
        public IEnumerable<string> GetRolesForActivity(string activityId)
        {
            Collection<string> roles = new Collection<string>();
            GenericRecord<SecurityRoleSecurityActivity> dataMapper = new GenericRecord<SecurityRoleSecurityActivity>(_fileNum, _dataFolder, SecurityRoleSecurityActivityRecordNum, SecurityRoleSecurityActivityDataMapper){Data = new SecurityRoleSecurityActivity{SecurityActivityId = activityId}};

            const int keyNum = 15;
            bool keyFound = dataMapper.FetchGE(keyNum);
            // The ordinal comparison ends the walk at the first record for another activity, so
            // links for one activity must be contiguous in that key order.
            while (keyFound && dataMapper.Data.SecurityActivityId == activityId)
            {
                roles.Add(dataMapper.Data.SecurityRoleId);
                // A fresh Data per step keeps each fetch from writing into the previous record.
                dataMapper.Data = new SecurityRoleSecurityActivity();
                keyFound = dataMapper.FetchNext(keyNum);
            }
            return roles;
        }

        /// <summary>
        /// Return the role ids for this user.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        private IEnumerable<string> GetRolesForUser(string userId)
        {
            // Same seek-and-walk as GetRolesForActivity, on key 13 and the user id; an empty user
            // id produces an empty collection unless links exist under an empty id.
            Collection<string> roles = new Collection<string>();

            GenericRecord<SecurityRoleSecurityUser> dataMapper = new GenericRecord<SecurityRoleSecurityUser>(_fileNum, _dataFolder, SecurityRoleSecurityUserRecordNum, SecurityRoleSecurityUserDataMapper){Data = new SecurityRoleSecurityUser{SecurityUserId = userId}};

            const int keyNum = 13;
            bool keyFound = dataMapper.FetchGE(keyNum);
            while (keyFound && dataMapper.Data.SecurityUserId == userId)
            {
                roles.Add(dataMapper.Data.SecurityRoleId);
                dataMapper.Data = new SecurityRoleSecurityUser();
                keyFound = dataMapper.FetchNext(keyNum);
            }
            return roles;
        }


        /// <summary>
        /// Indicates whether a user is assigned to a specific role.
        /// </summary>
        /// <param name="userId">Id of the user.</param>
        /// <param name="roleId">Id of the role.</param>
        /// <returns></returns>
        private bool IsUserAssignedToRole(string userId, string roleId)
        {
            bool isAssignedToRole = false;
            // Both ids are seeded so that FetchEQ on key 0 looks for the exact user-role pair.
            GenericRecord<SecurityRoleSecurityUser> dataMapper = new GenericRecord<SecurityRoleSecurityUser>(_fileNum, _dataFolder, SecurityRoleSecurityUserRecordNum, SecurityRoleSecurityUserDataMapper){Data = new SecurityRoleSecurityUser{SecurityUserId = userId, SecurityRoleId = roleId}};

            if (dataMapper.FetchEQ(0))
            {
                // Both fields are checked again on the fetched record; only an exact,
                // case-sensitive match on both counts.
                if (dataMapper.Data.SecurityRoleId == roleId && dataMapper.Data.SecurityUserId == userId)
                {
                    isAssignedToRole = true;
                }
            }
            return isAssignedToRole;
        }

        /// <summary>
        /// Returns the first role id which matches a specified role name.
        /// </summary>
        /// <param name="roleName"></param>
        /// <returns></returns>
        private string GetRoleId(string roleName)
        {
            string roleId = string.Empty;

            // Linear scan from the first role record, because the search is by name rather than by
            // a key.
            GenericRecord<SecurityRole> dataMapper = new GenericRecord<SecurityRole>(_fileNum, _dataFolder, SecurityRoleRecordNum, SecurityRoleDataMapper){Data = new SecurityRole()};

            bool keyFound = dataMapper.FetchFirst();
            while (keyFound)
            {
                // Case-sensitive comparison; the first role with that name wins, and an empty
                // string is returned when none matches.
                if (dataMapper.Data.RoleName == roleName)
                {
                    roleId = dataMapper.Data.SecurityRoleId;
                    break;
                }
                dataMapper.Data = new SecurityRole();
                keyFound = dataMapper.FetchNext();
            }
            return roleId;
        }

        /// <summary>
        /// Returns the activity name for an enabled activity whose id matches ignoring case, or
        /// null otherwise.
        /// </summary>
        public string GetActivityName(string activityId)
        {
            GenericRecord<SecurityActivity> dataMapper = new GenericRecord<SecurityActivity>(_fileNum, _dataFolder, SecurityActivityRecordNum, SecurityActivityDataMapper){Data = new SecurityActivity{SecurityActivityId = activityId}};

            // Only the first record at or after the id is examined; if that record is disabled or
            // has another id, the result is null.
            if (dataMapper.FetchGE(0))
            {
                if (!dataMapper.Data.TaskDisabled && dataMapper.Data.SecurityActivityId.Equals(activityId, StringComparison.InvariantCultureIgnoreCase))
                {
                    return dataMapper.Data.SecurityActivityName;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first activity id which matches a specified activity name
        /// </summary>
        /// <param name="activity"></param>
        /// <returns></returns>
        private string GetActivityId(string activity)
        {
            GenericRecord<SecurityActivity> dataMapper = new GenericRecord<SecurityActivity>(_fileNum, _dataFolder, SecurityActivityRecordNum, SecurityActivityDataMapper){Data = new SecurityActivity{SecurityActivityName = activity}};

            // Seeks by name on key 6 and, like GetActivityName, examines only the first record
            // reached, so a disabled match returns null.
            if (dataMapper.FetchGE(6))
            {
                if (!dataMapper.Data.TaskDisabled && dataMapper.Data.SecurityActivityName.Equals(activity, StringComparison.InvariantCultureIgnoreCase))
                {
                    return dataMapper.Data.SecurityActivityId;
                }
            }
            return null;
        }

        /// <summary>
        /// Get the roles that were setup in security to restrict companies.
        /// </summary>
        /// <returns></returns>
        private IEnumerable<SecurityRole> GetCompanyRoleIds()
        {
            var roles = new Collection<SecurityRole>();
            GenericRecord<SecurityRole> dataMapper = new GenericRecord<SecurityRole>(_fileNum, _dataFolder, SecurityRoleRecordNum, SecurityRoleDataMapper){Data = new SecurityRole()};

            var keyFound = dataMapper.FetchFirst();
            while (keyFound)
            {
                // A company-access role is recognised by all three conditions: name ending in
                // "Company Access" (ignoring case), not displayed, and flagged as a system role.
                if (dataMapper.Data.RoleName.EndsWith("Company Access", StringComparison.InvariantCultureIgnoreCase) && !dataMapper.Data.Displayed && dataMapper.Data.SystemRole)
                {
                    roles.Add(dataMapper.Data);
                }
                dataMapper.Data = new SecurityRole();
                keyFound = dataMapper.FetchNext();
            }
            return roles;
        }

        /// <summary>
        /// Must produce the same name format that company-access roles carry, including the
        /// trailing backslash added by CanUserCanAccessCompany.
        /// </summary>
        private string GetCompanyRoleId(string companyName, string path)
        {
            return GetRoleId(companyName + " (" + path + ") Company Access");
        }

        /// <summary>
        /// Returns the user's id for an exact, case-sensitive user-name match on key 1, or an empty
        /// string when there is none.
        /// </summary>
        public string GetSecurityUserId(string userName)
        {
            string userId = string.Empty;
            GenericRecord<SecurityUser> dataMapper = new GenericRecord<SecurityUser>(_fileNum, _dataFolder, SecurityUserRecordNum, SecurityUserDataMapper){Data = new SecurityUser{UserName = userName}};

            if (dataMapper.FetchEQ(1))
            {
                if (dataMapper.Data.UserName == userName)
                {
                    userId = dataMapper.Data.SecurityUserId;
                }
            }
            return userId;
        }

        #endregion

        #region Data Mappers

        /// <summary>
        /// Each mapper is created on first use by its property below and reused for every later
        /// lookup on this instance.
        /// </summary>
        private SecurityUserDataMapper _securityUserDataMapper;
        private SecurityActivityDataMapper _securityActivityDataMapper;
        private SecurityRoleDataMapper _securityRoleDataMapper;
        private SecurityRoleSecurityUserDataMapper _securityRoleSecurityUserDataMapper;
        private SecurityRoleSecurityActivityDataMapper _securityRoleSecurityActivityDataMapper;
        private SecurityActivityCategoryDataMapper _securityActivityCategoryDataMapper;
        private SecurityActivityToCategoryDataMapper _securityActivityToCategoryDataMapper;


        /// <summary>
        /// Lazily creates the mapper once; the other mapper properties follow the same pattern.
        /// </summary>
        private SecurityUserDataMapper SecurityUserDataMapper
        {
            get
            {
                if (_securityUserDataMapper == null) _securityUserDataMapper = new SecurityUserDataMapper();
                return _securityUserDataMapper;
            }
        }

        private SecurityActivityDataMapper SecurityActivityDataMapper
        {
            get
            {
                if (_securityActivityDataMapper == null) _securityActivityDataMapper = new SecurityActivityDataMapper();
                return _securityActivityDataMapper;
            }
        }

        private SecurityRoleDataMapper SecurityRoleDataMapper
        {
            get
            {
                if (_securityRoleDataMapper == null) _securityRoleDataMapper = new SecurityRoleDataMapper();
                return _securityRoleDataMapper;
            }
        }

        private SecurityRoleSecurityUserDataMapper SecurityRoleSecurityUserDataMapper
        {
            get
            {
                if (_securityRoleSecurityUserDataMapper == null)
                    _securityRoleSecurityUserDataMapper = new SecurityRoleSecurityUserDataMapper();
                return _securityRoleSecurityUserDataMapper;
            }
        }

        private SecurityRoleSecurityActivityDataMapper SecurityRoleSecurityActivityDataMapper
        {
            get
            {
                if (_securityRoleSecurityActivityDataMapper == null)
                    _securityRoleSecurityActivityDataMapper = new SecurityRoleSecurityActivityDataMapper();
                return _securityRoleSecurityActivityDataMapper;
            }
        }
        private SecurityActivityCategoryDataMapper SecurityActivityCategoryDataMapper
        {
            get
            {
                if (_securityActivityCategoryDataMapper == null)
                    _securityActivityCategoryDataMapper = new SecurityActivityCategoryDataMapper();
                return _securityActivityCategoryDataMapper;
            }
        }

        private SecurityActivityToCategoryDataMapper SecurityActivityToCategoryDataMapper
        {
            get
            {
                if (_securityActivityToCategoryDataMapper == null)
                    _securityActivityToCategoryDataMapper = new SecurityActivityToCategoryDataMapper();
                return _securityActivityToCategoryDataMapper;
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Releases resources through Dispose(true) and tells the garbage collector no finalizer
        /// call is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Resources are released only when called with disposing true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releasing and clearing the opener inside the lock means that concurrent or
                // repeated Dispose calls release the files once.
                lock (this._openerLock)
                {
                    if (this._pervasiveFileOpener != null)
                    {
                        _pervasiveFileOpener.ReleaseFiles();
                        _pervasiveFileOpener = null;
                    }
                }
            }
        }
        #endregion
    }
}
