using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PJChangeRequestTotal records, as PJChangeRequestTotalRepository implements it.
    /// </summary>
    public interface IPJChangeRequestTotalRepository : IEnhancedRepository<PJChangeRequestTotal, PJChangeRequestTotalKey>
    {
    }
}
