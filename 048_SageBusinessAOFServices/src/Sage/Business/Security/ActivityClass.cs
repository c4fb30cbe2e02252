/*
 * Maps one row of the activity entity to a plain object and back. LoadValues reads each column
 * through SecurityEntities.Text and Flag, and StoreValues writes the properties back.
 * GetIdFromName turns a name into an id with one entity query. ActivityServices holds the loaded
 * object and passes StoreValues to the base Write when it saves.
 */
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// A security activity (a task that roles are granted).
    /// </summary>
    public class ActivityClass
    {
        public const string ActivityIdColumn = "SecurityActivityId";
        public const string ActivityNameColumn = "ActivityName";
        public const string DisplayNameColumn = "DisplayName";
        public const string DescriptionColumn = "Description";
        public const string DisabledColumn = "Disabled";
        /// <summary>The application abbreviation followed by the task number, e.g. "AB12".</summary>
        public const string AlternateActivityIdColumn = "AlternateActivityId";

        public string ActivityId { get; set; }
        public string ActivityName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public bool Disabled { get; set; }
        public string AlternateActivityId { get; set; }

        /// <summary>
        /// A null or DBNull cell gives a null string, or false for Disabled, because Text and Flag
        /// map both that way. A row that lacks any listed column makes the indexer throw.
        /// </summary>
        public void LoadValues(DataRow row)
        {
            ActivityId = SecurityEntities.Text(row[ActivityIdColumn]);
            ActivityName = SecurityEntities.Text(row[ActivityNameColumn]);
            DisplayName = SecurityEntities.Text(row[DisplayNameColumn]);
            Description = SecurityEntities.Text(row[DescriptionColumn]);
            Disabled = SecurityEntities.Flag(row[DisabledColumn]);
            AlternateActivityId = SecurityEntities.Text(row[AlternateActivityIdColumn]);
        }

        internal void StoreValues(DataRow row)
        {
            row[ActivityIdColumn] = ActivityId;
            row[ActivityNameColumn] = ActivityName;
            row[DisplayNameColumn] = DisplayName;
            row[DescriptionColumn] = Description;
            row[DisabledColumn] = Disabled;
            row[AlternateActivityIdColumn] = AlternateActivityId;
        }

        /// <summary>
        /// Null when the name is null or no activity has it; when several rows match, the first
        /// row's id is returned.
        /// </summary>
        public static string GetIdFromName(IEntityService entityService, string activityName)
        {
            return SecurityEntities.Lookup(entityService, SecurityEntities.Activity, ActivityNameColumn, activityName, ActivityIdColumn);
        }
    }
}
