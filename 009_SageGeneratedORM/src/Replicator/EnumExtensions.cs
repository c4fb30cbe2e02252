/*
 * Extension methods turn the LogSeverity, ProgressState and ReplicationMethod enumerations into
 * display text, either the member's name or a longer explanation of how a replication method
 * works.
 */
using System;
using Sage.Diagnostics;

namespace Sage.GeneratedORM.Replicator
{
    #region Enums

    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the member name as it stands; a value with no named member yields its number as
        /// text, as Enum.ToString does.
        /// </summary>
        public static string Description(this LogSeverity enumeration)
        {
            return enumeration.ToString();
        }

        public static string Description(this ProgressState enumeration)
        {
            // Each named state maps to its own name; any other value, such as an integer cast to
            // the enum, falls to the default and returns an empty string instead of throwing.
            switch (enumeration)
            {
                case ProgressState.Unscheduled:
                    return "Unscheduled";
                case ProgressState.Failed:
                    return "Failed";
                case ProgressState.Completed:
                    return "Completed";
                case ProgressState.Pending:
                    return "Pending";
                case ProgressState.Replicating:
                    return "Replicating";
                default:
                    return String.Empty;
            }
        }
        public static string Description(this ReplicationMethod enumeration)
        {
            // Only the first two methods get a full explanation; values not listed return an empty
            // string.
            switch (enumeration)
            {
                case ReplicationMethod.BulkCopy:
                    return "Bulk copy all the rows into a SQL holding table, execute a stored procedure to perform union operations to delete and upsert records.";
                case ReplicationMethod.RAMJournal:
                    return "Maintain an in-memory journal of the Primary Key (or Natural Key) and RowVersion information from Pervasive, execute individual delete and upsert stored procedures against SQL.";
                case ReplicationMethod.SQLJournal:
                    return "SQL Journal.";
                case ReplicationMethod.DynamicBulkCopy:
                    return "Dynamic BulkCopy";
                default:
                    return String.Empty;
            }
        }
    }

    #endregion
}
