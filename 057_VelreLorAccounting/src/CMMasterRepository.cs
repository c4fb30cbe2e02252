/*
 * Reads bank accounts from the cash management master file and keeps last-number records in the
 * same file, using GenericRecord cursors with a data mapper for each record shape. OpenSession
 * sets the folder and file number that every method shares. A file number of zero turns each call
 * into a no-op that returns null, false, an empty sequence, or true for the unlock methods. Bank
 * accounts can be read one at a time, listed as AP or AR list items, or resolved to a GL cash
 * account. Lock methods store their record in a field so that the matching unlock method releases
 * it through that same record. Last numbers are read, inserted, updated under a fetch lock, or
 * locked separately.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Sage.Data.CRE.Transactional;

using VelreLor.AccountingCore.Interfaces;

using VelreLor.Accounting.Domain;
using VelreLor.Accounting.DAL;

/// <summary>
/// CMBankAccountRepository: Constructs and opens a session including the database and file number
/// </summary>
namespace VelreLor.Accounting
{
    public class CMMasterRepository : ICMMasterRepository
    {
        /// <summary>
        /// Record structure number passed for last-number records in place of the bank account
        /// structure.
        /// </summary>
        private const int LastNumberFileStructure = 8;

        DataFolder _dataFolder;
        int _fileNum;

        /// <summary>
        /// Record holding the last-number lock. It is kept after UnlockLastNumber, so a later
        /// unlock call goes through it again.
        /// </summary>
        GenericRecord<CMLastNumber> _lastNumberLockRecord = null;
        /// <summary>
        /// Record holding the bank account lock; cleared only after a successful unlock.
        /// </summary>
        GenericRecord<BankAccountGLAccounts> _bankAccountLockRecord = null;

        /// <summary>
        /// Leaves the file number at zero until OpenSession is called.
        /// </summary>
        public CMMasterRepository() { }

        public CMMasterRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.CMM"));
        }

        public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Read);
            _fileNum = fileNum;
        }
        
        /// <summary>
        /// Fetches one bank account by exact key. Returns null when the file is closed or the key
        /// is missing.
        /// </summary>
        public ICMBankAccount Get(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMBankAccount> oRecord = new GenericRecord<CMBankAccount>(_fileNum, _dataFolder, (int)(CMMasterFileStructures.CMMasterFile), new CMBankAccountDataMapper());
                oRecord.Data = new CMBankAccount { BankAccount = key };
                if (oRecord.FetchEQ())
                {
                    return oRecord.Data;
                }
            }
            return null;
        }
        /// <summary>
        /// Because this is an iterator, nothing runs until the result is enumerated, so the file
        /// number is checked then and not at call time.
        /// </summary>
        public IEnumerable<IBankAccountListItem> GetAPBankAccountListItems()
        {
            if (_fileNum != 0)
            {
                GenericRecord<BankAccountListItem> oRecord = new GenericRecord<BankAccountListItem>(_fileNum, _dataFolder, (int)(CMMasterFileStructures.CMMasterFile), new BankAccountListItemDataMapper());
                oRecord.Data = new BankAccountListItem();
                bool bfound = oRecord.FetchFirst();
                while (bfound)
                {
                    IBankAccountListItem item = oRecord.Data;
                    // A new Data object is set only for a valid AP account, so FetchNext fills a
                    // different object than the item about to be yielded. Invalid records are
                    // simply overwritten and skipped.
                    if (oRecord.Data.ValidAPBankAccount)
                    {
                        oRecord.Data = new BankAccountListItem();
                    }
                    bfound = oRecord.FetchNext();
                    // The item reference was taken before FetchNext, so it still holds the record
                    // that was read rather than the next one.
                    if (item.ValidAPBankAccount)
                    {
                        yield return item;
                    }
                }
            }

        }
        /// <summary>
        /// Unlike the AP list, this builds the whole list eagerly and filters on
        /// ValidRcvblsBankAcct, giving each kept record its own Data object.
        /// </summary>
        public IEnumerable<IBankAccountListItem> GetARBankAccountListItems()
        {
            List<IBankAccountListItem> results = new List<IBankAccountListItem>();
            if (_fileNum != 0)
            {
                GenericRecord<BankAccountListItem> oRecord = new GenericRecord<BankAccountListItem>(_fileNum, _dataFolder, (int)(CMMasterFileStructures.CMMasterFile), new BankAccountListItemDataMapper());
                oRecord.Data = new BankAccountListItem();
                bool bfound = oRecord.FetchFirst();
                while (bfound)
                {
                    if (oRecord.Data.ValidRcvblsBankAcct)
                    {
                        results.Add(oRecord.Data);
                        oRecord.Data = new BankAccountListItem();
                    }
                    bfound = oRecord.FetchNext();
                }
            }
            return results;

        }
        public IBankAccountListItem GetAPBankAccountListItemByBankAccount(string bankAccount)
        {
            if (_fileNum != 0)
            {
                // Returns null when the account is missing or is not a valid AP bank account.
                GenericRecord<IBankAccountListItem> oRecord = new GenericRecord<IBankAccountListItem>(_fileNum, _dataFolder, (int)(CMMasterFileStructures.CMMasterFile), new BankAccountListItemDataMapper());
                oRecord.Data = new BankAccountListItem();
                oRecord.Data.BankAccount = bankAccount;
                if(oRecord.FetchEQ())
                {
                    if (oRecord.Data.ValidAPBankAccount)
                    {
                        return oRecord.Data;
                    }
                }
            }
            return null;

        }
        /// <summary>
        /// Picks the receivables GL account when the bank account uses multiple cash accounts, and
        /// the general GL account otherwise. Throws when the account is missing or is not a valid
        /// receivables account, and returns null only when the file is closed.
        /// </summary>
        public string GetGLCashAccountByARBank(string bankAccount)
        {
            if (_fileNum != 0)
            {
                GenericRecord<BankAccountGLAccounts> oRecord = new GenericRecord<BankAccountGLAccounts>(_fileNum, _dataFolder, (int)(CMMasterFileStructures.CMMasterFile), new BankAccountGLAccountsDataMapper());
                oRecord.Data = new BankAccountGLAccounts();
                oRecord.Data.BankAccount = bankAccount;

                if (oRecord.FetchEQ())
                {
                    if (oRecord.Data.ValidReceivablesBankAcct)
                    {
                        if (oRecord.Data.MultipleCashAccounts)
                        {
                            return oRecord.Data.ReceivablesGLAccount;
                        }
                        return oRecord.Data.GeneralGLAccount;
                    }
                    else
                    {
                        throw new Exception(String.Format("Bank account {0} is not a valid receivables bank account.", bankAccount));
                    }
                }
                else
                {
                    throw new Exception(String.Format("Bank account {0} not found.", bankAccount));
                }
            }
            return null;

        }
        public bool LockBankAccount(string bankAccount)
        {
            bool bLocked = false;
            if (_fileNum != 0)
            {
                // Fetches the account by key before locking. Returns false when the file is
                // closed, the account is missing, or LockRecord throws.
                _bankAccountLockRecord = new GenericRecord<BankAccountGLAccounts>(_fileNum, _dataFolder, (int)CMMasterFileStructures.CMMasterFile, new BankAccountGLAccountsDataMapper());
                _bankAccountLockRecord.Data = new BankAccountGLAccounts();
                _bankAccountLockRecord.Data.BankAccount = bankAccount;

                if (_bankAccountLockRecord.FetchEQ())
                {
                    try
                    {
                        bLocked = _bankAccountLockRecord.LockRecord();
                    }
                    catch (Exception )
                    {
                        //ignored
                    }
                }
            }
            return bLocked;
        }

        public bool UnlockBankAccount()
        {
            bool response = true;
            if (_fileNum != 0)
            {
                // With no lock held this reports success; clearing the field only on success lets
                // a failed release be retried.
                if (_bankAccountLockRecord != null)
                {
                    response = _bankAccountLockRecord.UnlockAllRecords();
                    if (response)
                    {
                        _bankAccountLockRecord = null;
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Returns whether the key was found. The value stays 0.0 when it is not, for example when
        /// the file is closed.
        /// </summary>
        public bool ReadLastNumber(string key, out double value)
        {
            value = 0.0;
            bool response = false;
            if (_fileNum != 0)
            {
               GenericRecord<CMLastNumber> oRecord = new GenericRecord<CMLastNumber>(_fileNum, _dataFolder, LastNumberFileStructure, new CMLastNumberDataMapper());
               oRecord.Data = new CMLastNumber();
               oRecord.Data.Key = key;
               response = oRecord.FetchEQ();
               if (response)
               {
                   value = oRecord.Data.Value;
               }

            }
            return response;
        }

        public void WriteLastNumber(string key, double value)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMLastNumber> oRecord = new GenericRecord<CMLastNumber>(_fileNum, _dataFolder, LastNumberFileStructure, new CMLastNumberDataMapper());
                oRecord.Data = new CMLastNumber();
                oRecord.Data.Key = key;
                oRecord.Data.Value = value;
                // Insert errors are ignored and the FetchEQ below decides the outcome. The call
                // succeeds whenever a record with this key exists afterwards, and throws
                // DataException otherwise.
                try
                {
                    oRecord.Insert();
                }
                catch (Exception )
                {
                    //ignored
                }

                if (!oRecord.FetchEQ())
                {
                    throw new DataException(String.Format("Data Conflict: Last file creation number could not be added."));
                }
            }

        }

        public void UpdateLastNumber(string key, double value)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMLastNumber> oRecord = new GenericRecord<CMLastNumber>(_fileNum, _dataFolder, LastNumberFileStructure, new CMLastNumberDataMapper());
                oRecord.Data = new CMLastNumber();
                oRecord.Data.Key = key;
                
                //only fetch eq lock when trying to update the data
                if (oRecord.FetchEQ(doLock: true))
                {
                    // Only reached when the locked fetch found the key, so a missing key leaves
                    // the file unchanged and raises no error.
                    oRecord.Data.Value = value;
                    oRecord.Update();
                }

            }

        }

        public bool LockLastNumber(string key)
        {
            bool response = false;
            if (_fileNum != 0)
            {
                _lastNumberLockRecord = new GenericRecord<CMLastNumber>(_fileNum, _dataFolder, LastNumberFileStructure, new CMLastNumberDataMapper());
                _lastNumberLockRecord.Data = new CMLastNumber();
                _lastNumberLockRecord.Data.Key = key;
                // Locks through the stored record with only its key set and no fetch first, then
                // keeps the record for UnlockLastNumber.
                response = _lastNumberLockRecord.LockRecord();
            }
            return response;
        }

        public bool UnlockLastNumber()
        {
            bool response = true;
            if (_fileNum != 0)
            {
                if (_lastNumberLockRecord != null)
                {
                    // Returns true when no last-number lock was ever taken.
                    response = _lastNumberLockRecord.UnlockAllRecords();
                }
            }
            return response;
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// No resources are held; the hook is for derived classes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

        }
    }
}
