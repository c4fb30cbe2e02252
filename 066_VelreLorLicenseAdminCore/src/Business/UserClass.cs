// Placeholder for Sage.Business.Security.UserClass (issue 6's security layer, not built yet): internal so it hides nothing.
using System.Data;

namespace Sage.Business.Security
{
    internal class UserClass
    {
        public string UserId { get; private set; }
        public string UserName { get; private set; }
        public string Description { get; private set; }
        public string LinkedWindowsUser { get; private set; }

        /// <summary>
        /// Reads a user from a row of the users table.
        /// </summary>
        public void LoadValues(DataRow row)
        {
            UserId = row["UserId"] as string;
            UserName = row["UserName"] as string;
            Description = row["Description"] as string;
            LinkedWindowsUser = row["LinkedWindowsUser"] as string;
        }
    }
}
