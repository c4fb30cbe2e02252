using System;
using Sage.Business.AOF;

namespace Sage.Business.Security
{
    /// <summary>
    /// The security login of the process: who is logged in, and the checks that log a user in.
    /// </summary>
    public class SecurityState
    {
        private static string _loggedInUser;
        private static string _loggedInToken;

        internal static string LoggedInUser { get { return _loggedInUser; } }

        /// <summary>Logs the user in when the password is theirs.</summary>
        public bool Authenticate(string userName, string password)
        {
            return LogIn(userName, password, UserServices.AuthenticationIdentifier.UserName);
        }

        /// <summary>Logs in the security user linked to the process's Windows login.</summary>
        public bool AuthenticateCurrentWindowsUser(bool unused = false)
        {
            return LogIn(null, null, UserServices.AuthenticationIdentifier.WindowsUser);
        }

        /// <summary>Logs the user in when the token is the one UserToken gave for them.</summary>
        public bool AuthenticateToken(string userName, string token)
        {
            string stored = UserToken(userName);
            if (stored == null || !string.Equals(stored, token, StringComparison.Ordinal))
                return false;
            _loggedInUser = userName;
            _loggedInToken = stored;
            return true;
        }

        private bool LogIn(string userName, string password, UserServices.AuthenticationIdentifier identifier)
        {
            using (IEntityService entityService = Open())
            {
                UserServices users = new UserServices { EntityService = entityService, UserIdentifier = userName, ClearTextPassword = password };
                if (!users.ValidateCredentials(identifier, false))
                    return false;
                _loggedInUser = users.CachedUserClass.UserName;
                _loggedInToken = users.CachedUserClass.PasswordHash;
                return true;
            }
        }

        public string CurrentLoggedInUser()
        {
            return _loggedInUser;
        }

        public string CurrentLoggedInUserToken()
        {
            return _loggedInToken;
        }

        public string UserDescription(string userName)
        {
            using (IEntityService entityService = Open())
            {
                return SecurityEntities.Lookup(entityService, UserClass.UserTable, UserClass.UserNameColumn, userName, UserClass.DescriptionColumn);
            }
        }

        /// <summary>A token that logs the user in again without the password; null for an unknown user.</summary>
        public string UserToken(string userName)
        {
            using (IEntityService entityService = Open())
            {
                return SecurityEntities.Lookup(entityService, UserClass.UserTable, UserClass.UserNameColumn, userName, UserClass.PasswordHashColumn);
            }
        }

        private static IEntityService Open()
        {
            return EntityServiceFactory.Create(SecuritySetup.RetrieveSession());
        }
    }
}
