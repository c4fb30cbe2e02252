using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSSTPOtherAllowances records, as PRSSTPOtherAllowancesRepository implements it.
    /// </summary>
    public interface IPRSSTPOtherAllowancesRepository : IHeaderRepository<PRSSTPOtherAllowances>
    {
    }
}
