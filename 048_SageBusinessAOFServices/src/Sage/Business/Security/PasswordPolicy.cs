namespace Sage.Business.Security
{
    /// <summary>
    /// The password rules of the security database.
    /// </summary>
    public class PasswordPolicy
    {
        /// <summary>Whether users must give their password (a service that runs unattended turns it off).</summary>
        public bool AuthenticationRequired { get; set; } = true;
    }
}
