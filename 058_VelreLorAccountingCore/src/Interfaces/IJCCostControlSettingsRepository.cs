using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of JCCostControlSettings records, as JCCostControlSettingsRepository implements it.
    /// </summary>
    public interface IJCCostControlSettingsRepository : IRepository<JCCostControlSettings, short>
    {
    }
}
