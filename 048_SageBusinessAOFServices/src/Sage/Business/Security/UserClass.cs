using System;
using System.Data;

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

        public string UserId { get; private set; }
        public string UserName { get; private set; }
        public string Description { get; private set; }
        public string LinkedWindowsUser { get; private set; }

        /// <summary>
        /// Reads a user from a row of the users table; empty columns give null.
        /// </summary>
        public void LoadValues(DataRow row)
        {
            UserId = Text(row[UserIdColumn]);
            UserName = Text(row[UserNameColumn]);
            Description = Text(row[DescriptionColumn]);
            LinkedWindowsUser = Text(row[LinkedWindowsUserColumn]);
        }

        private static string Text(object value)
        {
            return value == DBNull.Value ? null : Convert.ToString(value);
        }
    }
}
