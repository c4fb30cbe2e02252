namespace Sage.Business.Security
{
    /// <summary>
    /// Whether logins authenticate with a password: the password policy decides.
    /// </summary>
    public class PasswordAuthentication
    {
        public bool AuthenticationRequired()
        {
            return SecurityServices.CachedPasswordPolicy().AuthenticationRequired;
        }
    }
}
