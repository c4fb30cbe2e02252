/*
 * Reads bank accounts and their list items, maps an AR bank to a GL cash account, and reads,
 * writes and locks named last-number counters.
 */
using System.Collections.Generic;
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    public interface ICMMasterRepository
    {
        ICMBankAccount Get(string key);

        IEnumerable<IBankAccountListItem> GetAPBankAccountListItems();

        IBankAccountListItem GetAPBankAccountListItemByBankAccount(string bankAccount);

        IEnumerable<IBankAccountListItem> GetARBankAccountListItems();

        string GetGLCashAccountByARBank(string bankAccount);

        /// <summary>
        /// The unlock methods take no key, so each caller must pair a lock with its matching
        /// unlock.
        /// </summary>
        bool LockBankAccount(string bankAccount);

        bool ReadLastNumber(string key, out double value);

        void WriteLastNumber(string key, double value);

        void UpdateLastNumber(string key, double value);

        bool UnlockBankAccount();

        bool LockLastNumber(string key);

        bool UnlockLastNumber();
    }
}
