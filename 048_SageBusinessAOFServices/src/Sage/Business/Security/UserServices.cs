using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// Reads the users of the security database and checks their credentials.
    /// </summary>
    public class UserServices
    {
        public const string UserEntity = "SecurityUser";
        public const string AllUsersOperation = "AllUsers";

        public enum UserError
        {
            None,
            InvalidCredentials,
            AccountDisabled,
            PasswordExpired,
            AccountLocked
        }

        public enum AuthenticationIdentifier
        {
            UserName,
            WindowsUser
        }

        private UserError _lastError = UserError.None;

        public IEntityService EntityService { get; set; }
        public string UserIdentifier { get; set; }
        public string ClearTextPassword { get; set; }
        public UserClass CachedUserClass { get; private set; }

        /// <summary>
        /// All users, one row each, with the columns that UserClass reads.
        /// </summary>
        public static DataTable GetUsers(IEntityService entityService)
        {
            DataSet users = entityService.GetEntity(UserEntity, AllUsersOperation, true);
            return users.Tables[UserClass.UserTable];
        }

        /// <summary>Reads the user that UserIdentifier names; no such user leaves none cached.</summary>
        public void RetrieveUser()
        {
            CachedUserClass = Find(UserClass.UserNameColumn, UserIdentifier);
        }

        private UserClass Find(string column, string value)
        {
            DataTable rows = SecurityEntities.Rows(EntityService, UserEntity, column, value ?? string.Empty);
            if (rows.Rows.Count == 0)
                return null;
            UserClass user = new UserClass();
            user.LoadValues(rows.Rows[0]);
            return user;
        }

        /// <summary>
        /// Checks the user by name and password, or by the Windows login linked to it; where the
        /// password policy asks for no authentication, a known user passes. The user checked is
        /// left cached.
        /// </summary>
        public bool ValidateCredentials(AuthenticationIdentifier identifier, bool unused)
        {
            CachedUserClass = identifier == AuthenticationIdentifier.WindowsUser
                ? Find(UserClass.LinkedWindowsUserColumn, SecurityServices.CurrentWindowsIdentifier())
                : Find(UserClass.UserNameColumn, UserIdentifier);
            bool valid = CachedUserClass != null && (identifier == AuthenticationIdentifier.WindowsUser
                || !SecurityServices.CachedPasswordPolicy().AuthenticationRequired
                || string.Equals(CachedUserClass.PasswordHash, HashPassword(ClearTextPassword), StringComparison.Ordinal));
            _lastError = valid ? UserError.None : UserError.InvalidCredentials;
            return valid;
        }

        public UserError GetLastAuthenticationError()
        {
            return _lastError;
        }

        /// <summary>The stored form of a password (its SHA-256 in hex), which also serves as the user's token.</summary>
        public static string HashPassword(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty));
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
