using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSSTPSettings records, as PRSSTPSettingsRepository implements it.
    /// </summary>
    public interface IPRSSTPSettingsRepository : IHeaderRepository<PRSSTPSettings>
    {
    }
}
