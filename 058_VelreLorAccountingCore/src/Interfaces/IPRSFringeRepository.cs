using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSFringe records, as PRSFringeRepository implements it.
    /// </summary>
    public interface IPRSFringeRepository : IEnhancedRepository<PRSFringe, string>
    {
    }
}
