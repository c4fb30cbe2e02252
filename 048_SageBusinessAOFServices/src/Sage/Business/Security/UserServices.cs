using System.Data;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// Reads the users of the security database.
    /// </summary>
    public class UserServices
    {
        public const string UserEntity = "SecurityUser";
        public const string AllUsersOperation = "AllUsers";

        /// <summary>
        /// All users, one row each, with the columns that UserClass reads.
        /// </summary>
        public static DataTable GetUsers(IEntityService entityService)
        {
            DataSet users = entityService.GetEntity(UserEntity, AllUsersOperation, true);
            return users.Tables[UserClass.UserTable];
        }
    }
}
