using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of GLMJournal records, as GLMJournalRepository implements it.
    /// </summary>
    public interface IGLMJournalRepository : IEnhancedRepository<GLMJournal, GLMJournalKey>
    {
    }
}
