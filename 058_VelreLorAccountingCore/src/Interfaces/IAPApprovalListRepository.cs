/*
 * Adds to the non-generic IRepository contract one query, GetAllAPApprovalList, which hands back
 * every APApprovalList record as an enumeration.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IAPApprovalListRepository : IRepository
    {
        /// <summary>
        /// Retrieves all APApprovalList
        /// </summary>
        /// <returns>APApprovalList</returns>
        IEnumerable<APApprovalList> GetAllAPApprovalList();
    }
}
