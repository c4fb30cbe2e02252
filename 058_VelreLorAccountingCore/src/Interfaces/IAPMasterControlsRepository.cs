using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of APMasterControls records, as APMasterControlsRepository implements it.
    /// </summary>
    public interface IAPMasterControlsRepository : IHeaderRepository<APMasterControls>
    {
    }
}
