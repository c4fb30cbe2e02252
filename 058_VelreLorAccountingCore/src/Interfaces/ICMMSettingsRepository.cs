using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CMMSettings records, as CMMSettingsRepository implements it.
    /// </summary>
    public interface ICMMSettingsRepository : IHeaderRepository<CMMSettings>
    {
    }
}
