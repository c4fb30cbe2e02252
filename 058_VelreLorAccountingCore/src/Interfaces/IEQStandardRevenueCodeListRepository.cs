/*
 * Adds to the non-generic IRepository one query yielding every EQStandardRevenueCodeList record;
 * callers needing a subset must filter the returned enumeration themselves.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IEQStandardRevenueCodeListRepository : IRepository
    {
        /// <summary>
        /// Retrieves all EQStandardRevenueCodeList
        /// </summary>
        /// <returns>EQStandardRevenueCodeList</returns>
        IEnumerable<EQStandardRevenueCodeList> GetAllEQStandardRevenueCodeList();
    }
}
