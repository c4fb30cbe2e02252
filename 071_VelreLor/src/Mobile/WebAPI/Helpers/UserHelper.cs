using System.DirectoryServices.AccountManagement;

namespace VelreLor.Mobile.WebAPI.Helpers
{
    /// <summary>
    /// Static access for requests that need to know who we are.
    /// </summary>
    public static class UserHelper
    {
        /// <summary>
        /// Always returns the anonymous user name.
        /// </summary>
        public static string CurrentUser => "Anonymous";

        /// <summary>
        /// Always returns null.
        /// </summary>
        public static UserPrincipal GetAdIdentity(string userName)
        {
            // Callers must cope with a null principal.
            return null;
        }
    }
}
