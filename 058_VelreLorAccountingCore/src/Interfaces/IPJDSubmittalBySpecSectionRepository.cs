using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PJDSubmittalBySpecSection records, as PJDSubmittalBySpecSectionRepository implements it.
    /// </summary>
    public interface IPJDSubmittalBySpecSectionRepository : IRepository<PJDSubmittalBySpecSection, PJDSubmittalBySpecSectionKey>
    {
    }
}
