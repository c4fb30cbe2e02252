using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of ABAddress records, as ABAddressRepository implements it.
    /// </summary>
    public interface IABAddressRepository : IEnhancedRepository<ABAddress, ABAddressKey>
    {
    }
}
