/*
 * Manages one cached activity category at a time, together with its two relation sets: its
 * activities and its roles. GetActivityCategory or NewActivityCategory must run first. Both go
 * through Load, which sets the cached category and rebuilds both relation sets for its id, and the
 * save and delete methods act on what Load left. Saving writes the category and then its relations
 * under the id Write returns; deleting clears the relations before removing the category.
 * BatchShowHideActivityCategories works on the whole table and does not touch the cache.
 */
using System.Collections.Specialized;
using System.Data;

namespace Sage.Business.Security
{
    /// <summary>
    /// Reads and changes activity categories, the activities they hold and the roles granted them.
    /// </summary>
    public class ActivityCategoryServices : SecurityObjectServices
    {
        private RelationsServices _activities;
        private RelationsServices _roles;

        public ActivityCategoryServices() : base(SecurityEntities.ActivityCategory, ActivityCategoryClass.ActivityCategoryIdColumn)
        {
        }

        public ActivityCategoryClass CachedActivityCategory { get; private set; }
        public IRelationsServices CategoryActivitiesRelations { get { return _activities; } }
        public IRelationsServices CategoryRolesRelations { get { return _roles; } }

        /// <summary>Reads the category; an unknown or null id leaves no cached category.</summary>
        public void GetActivityCategory(string activityCategoryId)
        {
            Load(Read(ActivityCategoryClass.ActivityCategoryIdColumn, activityCategoryId));
        }

        public void NewActivityCategory()
        {
            ReadNone();
            Load(null);
            // Load(null) has just built the relation sets with a null id. The new category starts
            // displayed and with no id, and the first save replaces that id with the one Write
            // returns.
            CachedActivityCategory = new ActivityCategoryClass { Displayed = true };
        }

        private void Load(DataRow row)
        {
            CachedActivityCategory = null;
            if (row != null)
            {
                CachedActivityCategory = new ActivityCategoryClass();
                CachedActivityCategory.LoadValues(row);
            }
            // The id is null when no row was found, so both relation sets are then built for no
            // category.
            string id = CachedActivityCategory == null ? null : CachedActivityCategory.ActivityCategoryId;
            _activities = Relations(SecurityEntities.CategoryActivity, ActivityCategoryClass.ActivityCategoryIdColumn, ActivityClass.ActivityIdColumn,
                SecurityEntities.Activity, ActivityClass.ActivityNameColumn, id);
            _roles = Relations(SecurityEntities.RoleCategory, ActivityCategoryClass.ActivityCategoryIdColumn, RoleClass.RoleIdColumn,
                SecurityEntities.Role, RoleClass.RoleIdentifierName, id);
        }

        public void SaveActivityCategory()
        {
            // The id from Write is stored before the relations are saved, so a new category's
            // relations are saved under its new id.
            CachedActivityCategory.ActivityCategoryId = Write(CachedActivityCategory.ActivityCategoryId, CachedActivityCategory.StoreValues);
            _activities.Save(CachedActivityCategory.ActivityCategoryId);
            _roles.Save(CachedActivityCategory.ActivityCategoryId);
        }

        /// <summary>Saves the category as part of the application whose top category is given.</summary>
        public void SaveActivityCategory(string applicationActivityCategoryId)
        {
            CachedActivityCategory.ApplicationActivityCategoryId = applicationActivityCategoryId;
            SaveActivityCategory();
        }

        public void DeleteActivityCategory()
        {
            // Both relation sets are cleared before Remove, and the cache is dropped afterwards,
            // so a later save fails on the null category until Get or New runs again.
            _activities.DeleteAll();
            _roles.DeleteAll();
            Remove();
            CachedActivityCategory = null;
        }

        /// <summary>The categories whose parent is the given category.</summary>
        public DataTable GetDirectSubCategories(string parentActivityCategoryId)
        {
            // A null parent is searched for as the empty string.
            return SecurityEntities.Rows(EntityService, SecurityEntities.ActivityCategory, ActivityCategoryClass.ParentIdColumn, parentActivityCategoryId ?? string.Empty);
        }

        /// <summary>Shows the named active categories and hides the inactive ones; names that match no category are passed over.</summary>
        public void BatchShowHideActivityCategories(StringCollection activeCategories, StringCollection inactiveCategories)
        {
            DataSet categories = SecurityEntities.Read(EntityService, SecurityEntities.ActivityCategory, null, null);
            foreach (DataRow row in categories.Tables[SecurityEntities.ActivityCategory].Rows)
            {
                string name = SecurityEntities.Text(row[ActivityCategoryClass.ActivityCategoryNameColumn]);
                // A name in both collections is shown, because the active test comes first; a name
                // in neither collection leaves its row unchanged.
                if (activeCategories.Contains(name))
                    row[ActivityCategoryClass.DisplayedColumn] = true;
                else if (inactiveCategories.Contains(name))
                    row[ActivityCategoryClass.DisplayedColumn] = false;
            }
            // All changed rows are written back in this single update.
            EntityService.UpdateEntity(categories);
        }
    }
}
