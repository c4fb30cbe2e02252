using System.Net;
using System.Security;
using Sage.Business.Security;

namespace Sage.MINOVIO.DataConnectionProvider
{
    /// <summary>
    /// The security questions a data connection asks before it opens: whether users must
    /// authenticate, the clear text of a secured password, and the user of the Windows login.
    /// </summary>
    public static class SecurityUtility
    {
        /// <summary>Security is on while the password policy requires users to authenticate.</summary>
        public static bool IsSecurityEnabled()
        {
            return SecurityServices.CachedPasswordPolicy().AuthenticationRequired;
        }

        /// <summary>A null password gives the empty string.</summary>
        public static string ToUnencryptedString(SecureString value)
        {
            return new NetworkCredential(string.Empty, value).Password;
        }

        /// <summary>The security user linked to the process's Windows login, or null when none is.</summary>
        public static string RetrieveSageUserFromCurrentWindowsUser()
        {
            UserServices users = new UserServices { EntityService = Sage.Business.AOF.EntityServiceFactory.Create(SecuritySetup.RetrieveSession()) };
            return users.ValidateCredentials(UserServices.AuthenticationIdentifier.WindowsUser, false) ? users.CachedUserClass.UserName : null;
        }
    }
}
