using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of CNContractDescription records, as CNContractDescriptionRepository implements it.
    /// </summary>
    public interface ICNContractDescriptionRepository : IRepository<CNContractDescription, string>
    {
    }
}
