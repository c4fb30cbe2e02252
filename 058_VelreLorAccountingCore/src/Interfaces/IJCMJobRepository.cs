using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of JCMJob records, as JCMJobRepository implements it.
    /// </summary>
    public interface IJCMJobRepository : IEnhancedRepository<JCMJob, JCMJobKey>
    {
    }
}
