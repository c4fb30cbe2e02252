/*
 * Reads and writes ARBatch records keyed by ARBatchKey through GenericRecord objects on record
 * number 2 of the file given to OpenSession. Get, Add, Remove and Update all fetch by key on index
 * 0. Update refuses to overwrite a row whose DateTimeStamp no longer matches the caller's copy.
 * GetItemsForDeposit walks index 0 forward from a deposit's bank account, date and id, and
 * collects the consecutive batches that match it. Initialize prepares an entity in memory only,
 * and nothing is stored until Add; while the file number is 0, the methods return null or an empty
 * list without reading storage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class ARBatchRepository
        : RepositoryBase<ARBatch, ARBatchKey>, IARBatchRepository
    {
        #region Private Members and Properties

        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARBatchRepository";
        const int _recordNum = 2;
        private ARBatchDataMapper _dataMapper;

        /// <summary>
        /// Built on first access and reused for every GenericRecord this repository creates.
        /// </summary>
        private ARBatchDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARBatchDataMapper();
                }
                return _dataMapper;
            }
        }

        #endregion

        #region IRepositoryBase

        /// <summary>
        /// Sets the folder and file number that all data methods depend on; until a non-zero file
        /// number is stored, those methods do nothing.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            this._dataFolder =
                new DataFolder(dataFolder,
                               CursorMode.ForwardOnly,
                               String.Empty,
                               String.Empty);

            _fileNum = fileNum;
        }

        public override void Add(ARBatch entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARBatch>(_fileNum, _dataFolder, _recordNum, DataMapper)
                {Data = entity};
                r.Insert();

                // The inserted key is looked up right away, and if it cannot be found a
                // DataException is raised.
                if (!r.FetchEQ(0, false))
                {
                    throw new DataException(
                        String.Format("Data Conflict: Deposit Item could not be added."));
                }
            }
        }

        public override ARBatch Get(ARBatchKey key)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARBatch>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARBatch();
                r.Data.PrimaryKey = key;

                if (r.FetchEQ(0, false))
                {
                    r.Data.RepositoryQualifiedName = _qualifiedName;

                    return r.Data;
                }
            }

            return null;

        }

        public override void Remove(ARBatchKey key)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARBatch>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARBatch();
                r.Data.PrimaryKey = key;
                // A key that finds no record leaves the method without deleting anything or
                // raising an error.
                if (r.FetchEQ(0, true))
                {
                    r.Delete();
                }
            }
        }

        public override void Update(ARBatch entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARBatch>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARBatch();
                r.Data.PrimaryKey = entity.PrimaryKey;

                if (r.FetchEQ(0, true))
                {
                    // Writes only if the stored stamp equals the one the caller read. If someone
                    // saved in between, the stamps differ and the stored batch is returned inside
                    // the exception.
                    if (r.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        r.Data = entity;
                        r.Update();
                        // Reads the row back into r.Data, which is now the caller's entity;
                        // whether this fetch succeeds is not checked.
                        r.FetchEQ(0, false);
                    }
                    else
                    {
                        // Locks from the fetch are released before the conflict is raised.
                        r.UnlockAllRecords();

                        throw new DataConflictWithObjectException(
                            String.Format("Data Conflict:  Deposit Item has changed."), r.Data);
                    }
                }
                else
                {
                    // The key no longer exists, so there is no stored object to attach to the
                    // exception.
                    throw new DataConflictWithObjectException(
                        String.Format("Data Conflict:  Deposit Item has changed."));
                }
            }
        }

        public override void Initialize(ARBatch entity)
        {
            // Marks the entity as created and tags it with this repository's name without writing
            // it; Add performs the insert.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Created;
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }
        #endregion
        public IEnumerable<ARBatch> GetItemsForDeposit(ARDepositKey deposit)
        {
            var list = new List<ARBatch>();

            if (_fileNum != 0)
            {
                var r = new GenericRecord<ARBatch>(_fileNum, _dataFolder, _recordNum, DataMapper);
                r.Data = new ARBatch();
                // Only the three deposit fields are set, so FetchGE positions at the first index 0
                // entry at or after that deposit.
                r.Data.BankAccount = deposit.BankAccount;
                r.Data.DepositDate = deposit.DepositDate;
                r.Data.DepositId = deposit.DepositId;

                bool found = r.FetchGE(0, false);
                // Bank account and id are compared case-insensitively under the current culture,
                // and the date is compared exactly. The loop stops at the first record that
                // differs, so a GE landing on another deposit yields an empty list.
                while (found && r.Data.BankAccount.Equals(deposit.BankAccount, StringComparison.CurrentCultureIgnoreCase) &&
                       r.Data.DepositDate.Equals(deposit.DepositDate) &&
                       r.Data.DepositId.Equals(deposit.DepositId, StringComparison.CurrentCultureIgnoreCase))
                {
                    r.Data.RepositoryQualifiedName = _qualifiedName;
                    list.Add(r.Data);
                    // A fresh object is placed in r.Data before FetchNext, so the next record is
                    // read into it and not into the entity just added to the list.
                    r.Data = new ARBatch();
                    found = r.FetchNext(0, false);
                }
            }

            return list;
        }

        public ARBatchRepository()
        {
            
        }

        /// <summary>
        /// Resolves the file number for MASTER.ARM through the connection and opens the session on
        /// the connection's folder.
        /// </summary>
        public ARBatchRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum(@"MASTER.ARM"));
        }


    }
}
