/*
 * Declares lookups for MerchantAccount records: all of them, all in bank account order, or the one
 * matched by a bank account.
 */
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IMerchantAccountRepository : IRepository
    {
        IEnumerable<MerchantAccount> GetAll();

        IEnumerable<MerchantAccount> GetAllInBankAccountOrder();
        
        MerchantAccount GetByBankAccount(string bankAccount);

    }
}
