using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PJMasterSettings repository
    /// </summary>
    public interface IPJMasterSettingsRepository : IRepository<PJMasterSettings, short>
    {
        /// <summary>
        /// Returns the single settings record, so callers need no key.
        /// </summary>
        PJMasterSettings GetSettings();
    }
}
