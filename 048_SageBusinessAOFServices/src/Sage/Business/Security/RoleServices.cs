/*
 * Keeps one role at a time in CachedRole, together with three RelationsServices over its users,
 * activity categories and activity grants, all rebuilt by each load. Changes to memberships,
 * categories and grant limitations stay in memory until SaveRole writes the role and then each
 * relation under its id. DeleteRole clears all three relations before it removes the role row. A
 * role must be loaded or made new before the relation, limitation, save or delete members are
 * used, because they act on the fields that Load sets.
 */
using System.Data;

namespace Sage.Business.Security
{
    /// <summary>
    /// Reads and changes security roles: their users, activity categories and activity grants.
    /// </summary>
    public class RoleServices : SecurityObjectServices
    {
        private RelationsServices _users;
        private RelationsServices _categories;
        private RelationsServices _activities;

        public RoleServices() : base(SecurityEntities.Role, RoleClass.RoleIdColumn)
        {
        }

        public RoleClass CachedRole { get; private set; }
        public IRelationsServices RoleUsersRelations { get { return _users; } }
        public IRelationsServices RoleActivityCategoriesRelations { get { return _categories; } }
        public DataTable CachedRoleUsers { get { return _users == null ? null : _users.Associations; } }

        public void GetRoleByName(string roleName)
        {
            Load(Read(RoleClass.RoleIdentifierName, roleName));
        }

        public void GetRoleById(string roleId)
        {
            Load(Read(RoleClass.RoleIdColumn, roleId));
        }

        public void NewRole()
        {
            ReadNone();
            Load(null);
            // Load(null) resets CachedRole, so the new object is made after it. Displayed starts
            // true so that GetDisplayedNonSystemRoles lists the role.
            CachedRole = new RoleClass { Displayed = true };
        }

        private void Load(DataRow row)
        {
            CachedRole = null;
            if (row != null)
            {
                CachedRole = new RoleClass();
                CachedRole.LoadValues(row);
            }
            string id = CachedRole == null ? null : CachedRole.SecurityRoleId;
            _users = Relations(SecurityEntities.RoleUser, RoleClass.RoleIdColumn, UserClass.UserIdColumn, UserServices.UserEntity, UserClass.UserNameColumn, id);
            _categories = Relations(SecurityEntities.RoleCategory, RoleClass.RoleIdColumn, ActivityCategoryClass.ActivityCategoryIdColumn,
                SecurityEntities.ActivityCategory, ActivityCategoryClass.ActivityCategoryNameColumn, id);
            _activities = Relations(SecurityEntities.RoleActivity, RoleClass.RoleIdColumn, ActivityClass.ActivityIdColumn,
                SecurityEntities.Activity, ActivityClass.ActivityNameColumn, id);
        }

        /// <summary>Stores the cached role and its associations; a new role gets its id and GUID here.</summary>
        public void SaveRole()
        {
            // A null GUID means a new role, or a stored role whose GUID cell was empty, since Text
            // maps DBNull to null.
            if (CachedRole.RoleGUID == null)
                CachedRole.RoleGUID = SecurityEntities.NewId();
            // The id from Write must be set before the relations save, because each relation
            // stamps it on its added rows.
            CachedRole.SecurityRoleId = Write(CachedRole.SecurityRoleId, CachedRole.StoreValues);
            _users.Save(CachedRole.SecurityRoleId);
            _categories.Save(CachedRole.SecurityRoleId);
            _activities.Save(CachedRole.SecurityRoleId);
        }

        /// <summary>Deletes the cached role with its associations.</summary>
        public void DeleteRole()
        {
            _users.DeleteAll();
            _categories.DeleteAll();
            _activities.DeleteAll();
            Remove();
            CachedRole = null;
        }

        /// <summary>The roles that are shown and are not system roles.</summary>
        public DataTable GetDisplayedNonSystemRoles()
        {
            // A null column sends no parameters, so every role is read.
            DataTable roles = SecurityEntities.Rows(EntityService, SecurityEntities.Role, null, null);
            // Select() returns a copy of the rows, which lets the loop remove rows from the table
            // while it runs.
            foreach (DataRow row in roles.Select())
            {
                // A role stays only when Displayed is true and SystemRole is not. A DBNull
                // Displayed counts as false, so such a role is dropped. Rows are taken out of the
                // table rather than marked deleted.
                if (!SecurityEntities.Flag(row[RoleClass.DisplayedColumn]) || SecurityEntities.Flag(row[RoleClass.SystemRoleColumn]))
                    roles.Rows.Remove(row);
            }
            return roles;
        }

        /// <summary>The role's members, one row per user (user id column as RoleUserRelationClass names it).</summary>
        public DataTable GetUsersForRole(string roleId)
        {
            return SecurityEntities.Rows(EntityService, SecurityEntities.RoleUser, RoleClass.RoleIdColumn, roleId ?? string.Empty);
        }

        public string GetLimitation1(string activityId)
        {
            return GetLimitation(activityId, ActivityRoleRelationClass.LimitationValue1Column);
        }

        public string GetLimitation2(string activityId)
        {
            return GetLimitation(activityId, ActivityRoleRelationClass.LimitationValue2Column);
        }

        /// <summary>Limits the role's grant of the activity (granting it if needed); stored by SaveRole.</summary>
        public void SetLimitation1(string activityId, string value)
        {
            Grant(activityId)[ActivityRoleRelationClass.LimitationValue1Column] = value;
        }

        public void SetLimitation2(string activityId, string value)
        {
            Grant(activityId)[ActivityRoleRelationClass.LimitationValue2Column] = value;
        }

        private string GetLimitation(string activityId, string column)
        {
            DataRow grant = _activities.Find(activityId);
            // Returns the empty string both when the activity is not granted and when the grant's
            // cell is null or DBNull.
            return grant == null ? string.Empty : SecurityEntities.Text(grant[column]) ?? string.Empty;
        }

        private DataRow Grant(string activityId)
        {
            // Setting a limitation on an activity that is not granted grants it, by adding a row
            // to the in-memory grants.
            return _activities.Find(activityId) ?? _activities.AddRow(activityId);
        }
    }
}
