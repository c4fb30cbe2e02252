using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CMTGeneral records, as CMTGeneralRepository implements it.
    /// </summary>
    public interface ICMTGeneralRepository : IHeaderRepository<CMTGeneral>
    {
    }
}
