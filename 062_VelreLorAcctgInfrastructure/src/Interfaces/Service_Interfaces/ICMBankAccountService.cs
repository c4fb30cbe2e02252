using System.Collections.Generic;
using VelreLor.Accounting.Domain;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// ICMBankAccountService contains methods that specifically gather data from the 
    /// CM Bank Account records.
    /// </summary>
    public interface ICMBankAccountService
    {
        /// <summary>
        /// Bank accounts that can be chosen for AR deposits.
        /// </summary>
        IEnumerable<IBankAccountListItem> GetARBankAccountListItems();

        /// <summary>
        /// Gets the GL Account associated with the Bank Account from the CM Bank Account record
        /// </summary>
        /// <returns>GL account</returns>
        string GetARGLAccountByARBank(string bankAccount);

        /// <summary>
        /// Locks one bank account; UnlockBankAccount takes no account and releases this lock.
        /// </summary>
        bool LockBankAccount(string bankAccount);

        bool UnlockBankAccount();
    }
}
