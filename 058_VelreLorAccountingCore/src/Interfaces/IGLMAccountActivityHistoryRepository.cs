using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// RemoveAllForAccount deletes every activity history record for the given account id, not just
    /// a single period.
    /// </summary>
    public interface IGLMAccountActivityHistoryRepository : IEnhancedRepository<GLMAccountActivityHistory, GLMAccountActivityHistoryKey>
    {
        /// <summary>
        /// Removes all of the GL AccountActivityHistory records for a particular account
        /// </summary>
        /// <param name="accountKey">AccountID</param>
        void RemoveAllForAccount(string accountKey);
    }
}
