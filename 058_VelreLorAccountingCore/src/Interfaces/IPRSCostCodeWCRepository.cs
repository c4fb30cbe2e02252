using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PRSCostCodeWC repository.
    /// All methods must be overridden to set and open OwnerPath.
    /// </summary>
    public interface IPRSCostCodeWCRepository : IEnhancedRepository<PRSCostCodeWC, PRSCostCodeWCKey>
    {
        /// <summary>
        /// Get a range of cost codes in an adjacent range to the current position in the grid as defined in the PRSCostCodeWCKey
        /// </summary>
        /// <param name="key"></param>
        /// <returns>A cost code entity with ParentId, CostCode, and Code populated with the items before and after the element in the enumerable requestedby the key</returns>
        PRSCostCodeWC GetCostCodeWCRange(PRSCostCodeWCKey key);
    }
}
