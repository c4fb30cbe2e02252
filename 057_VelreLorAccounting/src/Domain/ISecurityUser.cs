namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// A user for security model access
    /// </summary>
    public interface ISecurityUser
    {
        string SecurityUserId { get; set; }
        string UserName { get; set; }
        /// <summary>
        /// Only a hash is stored here; the plain password is not a member of this contract.
        /// </summary>
        string PasswordHash { get; set; }
        /// <summary>
        /// Holds a Windows account name alongside the application user name.
        /// </summary>
        string WindowsUser { get; set; }
    }
}
