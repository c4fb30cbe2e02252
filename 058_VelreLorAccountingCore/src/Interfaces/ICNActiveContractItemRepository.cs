using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Enhanced repository for active contract items, with extra queries that list all items for
    /// one job or for one contract.
    /// </summary>
    public interface ICNActiveContractItemRepository : IEnhancedRepository<CNActiveContractItem, CNActiveContractItemKey>
    {
        /// <summary>
        /// This function gets all the Active Contract Items by Job
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        IEnumerable<CNActiveContractItem> GetByJob(string job);

        /// <summary>
        /// This function gets all Active Contract Items by Contract
        /// </summary>
        /// <param name="contract"></param>
        /// <returns></returns>
        IEnumerable<CNActiveContractItem> GetByContract(string contract);
    }
}
