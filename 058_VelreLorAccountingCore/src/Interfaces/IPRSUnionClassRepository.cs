using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSUnionClass records, as PRSUnionClassRepository implements it.
    /// </summary>
    public interface IPRSUnionClassRepository : IEnhancedRepository<PRSUnionClass, PRSUnionClassKey>
    {
    }
}
