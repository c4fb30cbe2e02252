/*
 * Keeps one activity at a time in CachedActivity, read by name or by task, or made new, together
 * with a RelationsServices over its role grants. Every load rebuilds the grant relations for the
 * loaded activity's id. Changes to grants stay in memory until SaveActivity writes the activity
 * first and then the grants under its id.
 */
using System.Data;

namespace Sage.Business.Security
{
    /// <summary>
    /// Reads and changes security activities and the roles granted them.
    /// </summary>
    public class ActivityServices : SecurityObjectServices
    {
        private RelationsServices _roles;

        public ActivityServices() : base(SecurityEntities.Activity, ActivityClass.ActivityIdColumn)
        {
        }

        public ActivityClass CachedActivity { get; private set; }
        public IRelationsServices ActivityRolesRelations { get { return _roles; } }
        /// <summary>The roles granted the cached activity, with the role name column RoleClass.RoleIdentifierName.</summary>
        public DataTable CachedActivityRoles { get { return _roles == null ? null : _roles.Associations; } }

        public void GetActivityByName(string activityName)
        {
            Load(Read(ActivityClass.ActivityNameColumn, activityName));
        }

        /// <summary>The activity of an application's task: its alternate id is the abbreviation and the task number.</summary>
        public void GetActivityByTask(short taskId, string applicationAbbreviation)
        {
            // The key is the abbreviation followed by the number as text, so "AB" and task 12 look
            // up "AB12".
            Load(Read(ActivityClass.AlternateActivityIdColumn, applicationAbbreviation + taskId));
        }

        public void NewActivity()
        {
            ReadNone();
            // Load(null) clears the cache and builds grant relations for a null parent. The new
            // object is set after it because Load would otherwise reset it to null.
            Load(null);
            CachedActivity = new ActivityClass();
        }

        private void Load(DataRow row)
        {
            CachedActivity = null;
            if (row != null)
            {
                CachedActivity = new ActivityClass();
                CachedActivity.LoadValues(row);
            }
            _roles = Relations(SecurityEntities.RoleActivity, ActivityClass.ActivityIdColumn, RoleClass.RoleIdColumn,
                SecurityEntities.Role, RoleClass.RoleIdentifierName, CachedActivity == null ? null : CachedActivity.ActivityId);
        }

        public void SaveActivity()
        {
            // Write returns the new id of an unsaved activity. The id must be in place before the
            // grants are saved, because Save stamps it on every added grant row.
            CachedActivity.ActivityId = Write(CachedActivity.ActivityId, CachedActivity.StoreValues);
            _roles.Save(CachedActivity.ActivityId);
        }

        public void DeleteActivity()
        {
            // Grants and category links are deleted before the activity row itself. The category
            // links are read through a relations object made only for this.
            _roles.DeleteAll();
            Relations(SecurityEntities.CategoryActivity, ActivityClass.ActivityIdColumn, ActivityCategoryClass.ActivityCategoryIdColumn,
                SecurityEntities.ActivityCategory, ActivityCategoryClass.ActivityCategoryNameColumn, CachedActivity.ActivityId).DeleteAll();
            Remove();
            CachedActivity = null;
        }
    }
}
