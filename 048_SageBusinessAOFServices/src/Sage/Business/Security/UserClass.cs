/*
 * Maps a row of the security users table onto properties and resolves users, ids and role grants
 * through SecurityEntities lookups on an entity service the caller supplies. LoadValues fills an
 * instance from one DataRow, while the static members query the service directly. The
 * role-limitation method joins the user's role memberships with an activity's grants in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// A user of the security database.
    /// </summary>
    public class UserClass
    {
        public const string UserTable = "SecurityUser";
        public const string UserIdColumn = "UserId";
        public const string UserNameColumn = "UserName";
        public const string DescriptionColumn = "Description";
        public const string LinkedWindowsUserColumn = "LinkedWindowsUser";
        public const string LinkedDatabaseUserColumn = "LinkedDatabaseUser";
        public const string PasswordHashColumn = "PasswordHash";

        public string UserId { get; private set; }
        public string UserName { get; private set; }
        public string Description { get; private set; }
        public string LinkedWindowsUser { get; private set; }
        public string LinkedDatabaseUser { get; private set; }
        internal string PasswordHash { get; private set; }

        /// <summary>
        /// Reads a user from a row of the users table; empty or absent columns give null.
        /// </summary>
        public void LoadValues(DataRow row)
        {
            UserId = Text(row, UserIdColumn);
            UserName = Text(row, UserNameColumn);
            Description = Text(row, DescriptionColumn);
            LinkedWindowsUser = Text(row, LinkedWindowsUserColumn);
            LinkedDatabaseUser = Text(row, LinkedDatabaseUserColumn);
            PasswordHash = Text(row, PasswordHashColumn);
        }

        private static string Text(DataRow row, string column)
        {
            // A column the row's table lacks gives null instead of throwing, so a row with fewer
            // columns still loads; present values are converted by SecurityEntities.Text.
            return row.Table.Columns.Contains(column) ? SecurityEntities.Text(row[column]) : null;
        }

        public static string GetIdFromName(IEntityService entityService, string userName)
        {
            return SecurityEntities.Lookup(entityService, UserTable, UserNameColumn, userName, UserIdColumn);
        }

        public static string GetNameFromId(IEntityService entityService, string userId)
        {
            return SecurityEntities.Lookup(entityService, UserTable, UserIdColumn, userId, UserNameColumn);
        }

        /// <summary>
        /// The role-activity rows (with their limitation values) of every role the user belongs to
        /// that is granted the named activity; null when the user or activity is unknown.
        /// </summary>
        public static DataTable UserRoleLimitationByActivityName(IEntityService entityService, string userName, string activityName)
        {
            string userId = GetIdFromName(entityService, userName);
            string activityId = ActivityClass.GetIdFromName(entityService, activityName);
            // Both names must resolve to ids; either unknown gives null, not an empty table.
            if (userId == null || activityId == null)
                return null;
            List<string> roleIds = new List<string>();
            // Collects the role id of each membership row of the user; a repeated id does no harm,
            // since the list is only searched with Contains.
            foreach (DataRow row in SecurityEntities.Rows(entityService, SecurityEntities.RoleUser, UserIdColumn, userId).Rows)
                roleIds.Add(SecurityEntities.Text(row[RoleClass.RoleIdColumn]));
            DataTable grants = SecurityEntities.Rows(entityService, SecurityEntities.RoleActivity, ActivityClass.ActivityIdColumn, activityId);
            // Select() returns an array of the rows, so removing rows from grants inside the loop
            // does not disturb the enumeration, as changing grants.Rows while looping over it
            // would.
            foreach (DataRow row in grants.Select())
            {
                // Keeps only grants to the user's roles: a user in roles A and B, with the
                // activity granted to B and C, leaves B's row alone.
                if (!roleIds.Contains(SecurityEntities.Text(row[RoleClass.RoleIdColumn])))
                    grants.Rows.Remove(row);
            }
            return grants;
        }
    }
}
