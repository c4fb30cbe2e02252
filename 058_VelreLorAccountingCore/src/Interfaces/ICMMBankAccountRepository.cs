using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Bank account repository keyed by a plain string; GetAllList returns the lighter CMBankList
    /// projection rather than full accounts.
    /// </summary>
    public interface ICMMBankAccountRepository : IRepository<CMMBankAccount, string>
    {
        /// <summary>
        /// This function retrieves the pertinent fields for a CMBankAccount list
        /// </summary>
        /// <returns></returns>
        IEnumerable<CMBankList> GetAllList();
    }
}
