using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    /// <summary>
    /// Resolves bank accounts and their general ledger cash accounts, and checks that a
    /// transaction's bank account can be used by RM.
    /// </summary>
    public class CMBankAccountService : ICMBankAccountService
    {
        private readonly ICMMBankAccountRepository _cmBankAccountRepository;
        private readonly ICMMSettingsRepository _cmSettingsRepository;

        public CMBankAccountService(ICMMBankAccountRepository bankAccountRepository, ICMMSettingsRepository settingsRepository)
        {
            _cmBankAccountRepository = bankAccountRepository;
            _cmSettingsRepository = settingsRepository;
        }

        /// <summary>
        /// Get all list of bank accounts associated with a base cash account.
        /// </summary>
        /// <returns>A <see cref="CMBankList"/> IEnumerable.</returns>
        public IEnumerable<CMBankList> GetAllList()
        {
            return _cmBankAccountRepository.GetAllList();
        }

        /// <summary>
        /// Gets the cash account for a bank account.
        /// </summary>
        /// <param name="bankAccountKey">The bank account key.</param>
        /// <param name="clientApp">The client app id.</param>
        /// <returns>The cash account.</returns>
        public Tuple<string, bool> GetGLCashAccount(string bankAccountKey, CMAppOfOrigin clientApp)
        {
            var bankAccount = _cmBankAccountRepository.Get(bankAccountKey);
            if (bankAccount != null)
            {
                // The per-application branch applies only when the bank account and the CM
                // settings both allow multiple cash accounts. Otherwise the general cash account
                // is used.
                if (bankAccount.MultipleCashAccounts && _cmSettingsRepository.Get().Multiple_Cash_Accounts)
                {
                    if (clientApp == CMAppOfOrigin.AccountsPayable)
                    {
                        if (bankAccount.ValidRMBankAccount)
                        {
                            if (bankAccount.RMUseBaseCashAccount)
                            {
                                return new Tuple<string, bool>(bankAccount.RMCashAccountBase, true);
                            }
                            
                            return new Tuple<string, bool>(bankAccount.GeneralCashAccount, false);
                        }

                        return new Tuple<string, bool>(string.Empty, false);
                    }

                    // On the multiple-accounts path, any application other than Accounts Payable
                    // throws here.
                    throw new NotImplementedException();
                }
                else
                {
                    return new Tuple<string, bool>(bankAccount.GeneralCashAccount, false);
                }
            }
            else
            {
                return new Tuple<string, bool>(string.Empty, false);
            }
        }

        /// <summary>
        /// Gets the bank account.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public CMMBankAccount Get(string key)
        {
            return _cmBankAccountRepository.Get(key);
        }

        /// <summary>
        /// Loads bank data using the transaction's BankAccount field.
        /// </summary>
        /// <param name="transaction">A Transaction file object.</param>
        /// <exception cref="ArgumentNullException">transaction parameter is null.</exception>
        /// <exception cref="Exception">transaction has an empty or unassigned BankAccount field, the bank account does not exist, or the bank account cannot be used in the RM application.</exception>
        public void LoadBankForTransaction(CMTTransaction transaction)
        {
            if (transaction == null)
            {
                throw new ArgumentNullException("transaction");
            }

            var bankAccountKey = transaction.BankAccount;
            // A null or empty key goes straight to the repository, so it reports the same "valid
            // bank account" error as an unknown key.
            var bankAccount = Get(bankAccountKey);
            if (bankAccount == null)
            {
                throw new Exception("Enter a valid bank account");
            }

            if (!bankAccount.ValidRMBankAccount)
            {
                throw new Exception("Enter a bank account that is defined for use by RM");
            }
        }
    }
}
