using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of PRSSTPSpecialPaysSettings records, as PRSSTPSpecialPaysSettingsRepository implements it.
    /// </summary>
    public interface IPRSSTPSpecialPaysSettingsRepository : IHeaderRepository<PRSSTPSpecialPaysSettings>
    {
    }
}
