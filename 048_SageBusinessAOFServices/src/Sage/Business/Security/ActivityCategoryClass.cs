/*
 * Holds one security activity category, moves it between a DataRow and its properties, and numbers
 * the whole category tree as nested sets. LoadValues and StoreValues copy the same nine columns in
 * opposite directions, and the left and right numbers are written only by the recompute.
 * RecomputeApplicationLeftRightSetNumbers reads every category once and walks down from the top
 * categories through Children and Number. It then writes the numbered data set back in a single
 * update.
 */
using System.Collections.Generic;
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// A security activity category: a node of the tree of categories that groups activities.
    /// </summary>
    public class ActivityCategoryClass
    {
        public const string ActivityCategoryIdColumn = "SecurityActCategoryId";
        public const string ActivityCategoryNameColumn = "SecurityActCategoryName";
        public const string DisplayNameColumn = "DisplayName";
        public const string DescriptionColumn = "Description";
        public const string ParentIdColumn = "ParentSecurityActCatId";
        public const string ApplicationIdColumn = "ApplicationSecurityActCatId";
        public const string RelativeOrderingColumn = "RelativeOrdering";
        /// <summary>
        /// The nested-set bounds are filled only by Number, never by LoadValues or StoreValues, so
        /// editing a category leaves them as they were until the recompute runs.
        /// </summary>
        public const string LeftNumColumn = "LeftNum";
        public const string RightNumColumn = "RightNum";
        public const string DisplayedColumn = "Displayed";
        public const string TrackedColumn = "Tracked";

        public string ActivityCategoryId { get; set; }
        public string ActivityCategoryName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string ParentActivityCategoryId { get; set; }
        public string ApplicationActivityCategoryId { get; set; }
        public short RelativeOrdering { get; set; }
        public bool Displayed { get; set; }
        public bool Tracked { get; set; }

        public void LoadValues(DataRow row)
        {
            ActivityCategoryId = SecurityEntities.Text(row[ActivityCategoryIdColumn]);
            ActivityCategoryName = SecurityEntities.Text(row[ActivityCategoryNameColumn]);
            DisplayName = SecurityEntities.Text(row[DisplayNameColumn]);
            Description = SecurityEntities.Text(row[DescriptionColumn]);
            ParentActivityCategoryId = SecurityEntities.Text(row[ParentIdColumn]);
            ApplicationActivityCategoryId = SecurityEntities.Text(row[ApplicationIdColumn]);
            // A value that is not a short, such as DBNull, reads as 0.
            RelativeOrdering = row[RelativeOrderingColumn] is short ordering ? ordering : (short)0;
            Displayed = SecurityEntities.Flag(row[DisplayedColumn]);
            Tracked = SecurityEntities.Flag(row[TrackedColumn]);
        }

        internal void StoreValues(DataRow row)
        {
            row[ActivityCategoryIdColumn] = ActivityCategoryId;
            row[ActivityCategoryNameColumn] = ActivityCategoryName;
            row[DisplayNameColumn] = DisplayName;
            row[DescriptionColumn] = Description;
            row[ParentIdColumn] = ParentActivityCategoryId;
            row[ApplicationIdColumn] = ApplicationActivityCategoryId;
            row[RelativeOrderingColumn] = RelativeOrdering;
            row[DisplayedColumn] = Displayed;
            row[TrackedColumn] = Tracked;
        }

        /// <summary>
        /// Looks up the name in the name column and returns the matching row's id column.
        /// </summary>
        public static string GetIdFromName(IEntityService entityService, string activityCategoryName)
        {
            return SecurityEntities.Lookup(entityService, SecurityEntities.ActivityCategory, ActivityCategoryNameColumn, activityCategoryName, ActivityCategoryIdColumn);
        }

        /// <summary>All activity categories, one row each.</summary>
        public static DataTable GetActivityCategories(IEntityService entityService)
        {
            return SecurityEntities.Rows(entityService, SecurityEntities.ActivityCategory, null, null);
        }

        /// <summary>
        /// Numbers the category tree as nested sets: walking each tree from its top category, children
        /// in their relative ordering, a category's left number is given on the way down and its
        /// right number on the way back, so a category's descendants lie between its two numbers.
        /// </summary>
        public static void RecomputeApplicationLeftRightSetNumbers(IEntityService entityService)
        {
            DataSet categories = SecurityEntities.Read(entityService, SecurityEntities.ActivityCategory, null, null);
            DataTable table = categories.Tables[SecurityEntities.ActivityCategory];
            // One counter is shared across all top categories, so their number ranges follow one
            // another without overlapping.
            int number = 0;
            // A category whose parent id matches no row is never reached from a top category and
            // keeps its old numbers.
            foreach (DataRow top in Children(table, null))
                Number(table, top, ref number);
            // Number changes the rows only in memory; nothing reaches the store until this single
            // update.
            entityService.UpdateEntity(categories);
        }

        private static void Number(DataTable table, DataRow category, ref int number)
        {
            // The left number is taken before any child is numbered and the right number after all
            // of them. For example, a top category A with children B then C gets A 1 and 6, B 2
            // and 3, and C 4 and 5; the next top category then starts at 7.
            category[LeftNumColumn] = ++number;
            foreach (DataRow child in Children(table, SecurityEntities.Text(category[ActivityCategoryIdColumn])))
                Number(table, child, ref number);
            category[RightNumColumn] = ++number;
        }

        private static IEnumerable<DataRow> Children(DataTable table, string parentId)
        {
            List<DataRow> children = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                string parent = SecurityEntities.Text(row[ParentIdColumn]);
                // When no parent id is given, a row counts as a top category if its own parent is
                // empty; otherwise its parent id must match exactly.
                if (string.IsNullOrEmpty(parentId) ? string.IsNullOrEmpty(parent) : parent == parentId)
                    children.Add(row);
            }
            // A missing or non-short ordering sorts as 0. List.Sort is not stable, so siblings
            // with the same ordering may be numbered in either order.
            children.Sort((a, b) => (a[RelativeOrderingColumn] is short x ? x : 0).CompareTo(b[RelativeOrderingColumn] is short y ? y : 0));
            return children;
        }
    }
}
