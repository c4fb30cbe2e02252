/*
 * Extends the non-generic IRepository with one unfiltered query returning all CMBankList records,
 * a row type ICMMBankAccountRepository.GetAllList also yields.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface ICMBankListRepository : IRepository
    {
        /// <summary>
        /// Retrieves all CMBankList
        /// </summary>
        /// <returns>CMBankList</returns>
        IEnumerable<CMBankList> GetAllCMBankList();
    }
}
