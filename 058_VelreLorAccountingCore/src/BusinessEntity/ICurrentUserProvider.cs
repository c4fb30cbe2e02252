namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// Gives access to the current user's name. The setter allows callers to change who is treated
    /// as current.
    /// </summary>
    public interface ICurrentUserProvider
    {
        /// <summary>
        /// Provides the current user
        /// </summary>
        string CurrentUser { get; set; }
    }
}
