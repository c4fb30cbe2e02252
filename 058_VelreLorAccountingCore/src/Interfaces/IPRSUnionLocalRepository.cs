using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSUnionLocal records, as PRSUnionLocalRepository implements it.
    /// </summary>
    public interface IPRSUnionLocalRepository : IEnhancedRepository<PRSUnionLocal, PRSUnionLocalKey>
    {
    }
}
