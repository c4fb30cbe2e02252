using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSUnion records, as PRSUnionRepository implements it.
    /// </summary>
    public interface IPRSUnionRepository : IEnhancedRepository<PRSUnion, PRSUnionKey>
    {
    }
}
