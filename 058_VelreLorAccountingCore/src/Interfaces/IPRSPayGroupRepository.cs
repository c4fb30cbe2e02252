using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSPayGroup records, as PRSPayGroupRepository implements it.
    /// </summary>
    public interface IPRSPayGroupRepository : IEnhancedRepository<PRSPayGroup, string>
    {
    }
}
