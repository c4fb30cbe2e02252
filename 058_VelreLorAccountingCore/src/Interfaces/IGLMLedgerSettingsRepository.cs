using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of GLMLedgerSettings records, as GLMLedgerSettingsRepository implements it.
    /// </summary>
    public interface IGLMLedgerSettingsRepository : IHeaderRepository<GLMLedgerSettings>
    {
    }
}
