using System;
using System.Linq;
using Sage.ExtensionMethods;

namespace Sage.SQL.Security
{
    /// <summary>
    /// Task permission checks for the current login.
    /// </summary>
    public static class Security_Extensions
    {
        /// <summary>
        /// True when the named task exists, is enabled, and the current login holds every
        /// permission the task lists (HAS_PERMS_BY_NAME on each object and statement).
        /// </summary>
        public static bool CanCurrentUserExecuteTask(Transaction transaction, string taskName)
        {
            Task task = Task.SelectOne_By_Name(transaction, taskName, true);
            if (task == null || !task.Enabled)
                return false;

            return task.Permissions.Values.All(permission =>
            {
                string securable = string.IsNullOrEmpty(permission.DatabaseName)
                    ? permission.ObjectName
                    : "[" + permission.DatabaseName.EscapeBrackets() + "]." + permission.ObjectName;
                using (var command = transaction.CreateCommand())
                {
                    command.SetParameter("securable", securable);
                    command.SetParameter("permission", permission.Statement);
                    object result = command.ExecuteScalar("SELECT HAS_PERMS_BY_NAME(@securable, N'OBJECT', @permission)");
                    return result != null && result != DBNull.Value && Convert.ToInt32(result) == 1;
                }
            });
        }
    }
}
