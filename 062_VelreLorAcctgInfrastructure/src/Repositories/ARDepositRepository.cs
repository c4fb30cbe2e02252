/*
 * Stores deposit header records keyed by ARDepositKey and lists the deposits of one bank account
 * within a date range. OpenSession supplies the folder and file number that each method uses to
 * build a GenericRecord with the lazily created mapper. A file number of 0 turns every method into
 * an early return. Update writes only when the stored DateTimeStamp still equals the caller's, and
 * otherwise throws a conflict exception.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class ARDepositRepository : RepositoryBase<ARDeposit, ARDepositKey>, IARDepositRepository
    {
        /// <summary>
        /// Stamped onto entities returned by Get and by Initialize, and exposed through
        /// QualifiedName.
        /// </summary>
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARDepositRepository";
        private ARDepositDataMapper _dataMapper;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForUpdate);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Returns without error when no file is open or BankAccount is null or empty; otherwise it
        /// inserts the deposit and reads it back by key 0.
        /// </summary>
        public override void Add(ARDeposit entity)
        {
            if (_fileNum == 0)
            {
                // cannot add a record to a non-existant file
                return;
            }

            if (string.IsNullOrEmpty(entity.BankAccount))
            {
                // cannot add (save) a record without a name
                return;
            }

            var deposit = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, 4, DataMapper)
            {
                Data = entity
            };

            deposit.Insert();

            // A failed read-back of the inserted deposit raises DataException.
            if (!deposit.FetchEQ(0))
            {
                throw new DataException($"Data Conflict: Deposit could not be added.");
            }
            return;
        }

        /// <summary>
        /// Gives null both for an unopened file and for a key with no exact match on key 0.
        /// </summary>
        public override ARDeposit Get(ARDepositKey key)
        {
            if (_fileNum == 0)
            {
                // cannot get a record from a non-existant file
                return null;
            }

            var deposit = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, 4, DataMapper)
            {
                Data = new ARDeposit
                {
                    PrimaryKey = key
                }
            };

            if (deposit.FetchEQ(0))
            {
                deposit.Data.RepositoryQualifiedName = _qualifiedName;
                return deposit.Data;
            }

            return null;
        }

        /// <summary>
        /// Deleting a deposit that does not exist is silently ignored.
        /// </summary>
        public override void Remove(ARDepositKey key)
        {
            if (_fileNum == 0)
            {
                // cannot remove a record from a non-existant file
                return;
            }

            var deposit = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, 4, DataMapper)
            {
                Data = new ARDeposit
                {
                    PrimaryKey = key
                }
            };

            if (deposit.FetchEQ(0, true))
            {
                deposit.Delete();
            }
        }

        /// <summary>
        /// Fetches the stored deposit by PrimaryKey and overwrites it only when its DateTimeStamp
        /// equals the caller's. A mismatch throws DataConflictWithObjectException carrying the
        /// stored deposit, and a missing deposit throws it with no object.
        /// </summary>
        public override void Update(ARDeposit entity)
        {
            if (_fileNum == 0)
            {
                // cannot update a record in a non-existant file
                return;
            }

            var deposit = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, 4, DataMapper)
            {
                Data = new ARDeposit
                {
                    PrimaryKey = entity.PrimaryKey
                }
            };

            if (deposit.FetchEQ(0, true))
            {
                if ((deposit.Data.DateTimeStamp.Equals(entity.DateTimeStamp)))
                {
                    deposit.Data = entity;
                    deposit.Update();
                    // Re-reads the written deposit by the same key; the result is not checked.
                    deposit.FetchEQ(0);
                }
                else
                {
                    deposit.UnlockAllRecords();
                    throw new DataConflictWithObjectException($"Data Conflict:  Deposit has changed.", deposit.Data);
                }
            }
            else
            {
                throw new DataConflictWithObjectException($"Data Conflict:  Deposit has changed.");
            }

            return;
        }

        /// <summary>
        /// Prepares a new deposit before it is saved: it records this repository's name and marks
        /// the deposit as Added.
        /// </summary>
        public override void Initialize(ARDeposit entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        public override string QualifiedName
        {
            get
            {
                return _qualifiedName;
            }
        }

        /// <summary>
        /// Created on first use and reused by every record object this repository instance builds.
        /// </summary>
        private ARDepositDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARDepositDataMapper();
                }
                return _dataMapper;
            }
        }

        /// <summary>
        /// Retrieve deposits for the specified bank account and deposit date range
        /// </summary>
        public IEnumerable<ARDeposit> GetDepositsForBankAccountAndDepositDateRange(string bankAccount, DateTime depositFromDate, DateTime depositToDate)
        {
            var retVal = new List<ARDeposit>();
            if (_fileNum == 0)
            {
                // cannot get a record from a non-existing file
                return retVal;
            }

            // Seeding the bank account and the start date makes FetchGE on key 0 begin at the
            // first deposit of that account dated on or after depositFromDate.
            var deposits = new GenericRecord<ARDeposit>(_fileNum, _dataFolder, 4, DataMapper)
            {
                Data = new ARDeposit
                {
                    BankAccount = bankAccount,
                    DepositDate = depositFromDate
                }
            };

            // begin deposits for the specified bank account and deposit date range
            bool found = deposits.FetchGE(0);

            // Both ends of the range are inclusive: a deposit dated exactly depositToDate is kept,
            // and the first one dated after it, or belonging to another account, ends the scan. If
            // depositFromDate is later than depositToDate, the first fetched record already fails
            // the date test, so the result is empty.
            while (found && deposits.Data.BankAccount.Equals(bankAccount, StringComparison.CurrentCultureIgnoreCase) &&
                            deposits.Data.DepositDate <= depositToDate)
            {
                // Add deposit
                retVal.Add(deposits.Data);

                // clear the object to start a new one
                deposits.Data = new ARDeposit();
                // Data was replaced before this fetch, so each deposit already in the list keeps
                // its own object.
                found = deposits.FetchNext(0);
            }
            return retVal;
        }
    }
}
