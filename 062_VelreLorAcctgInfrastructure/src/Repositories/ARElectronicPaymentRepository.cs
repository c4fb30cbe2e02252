/*
 * Reads and writes receivable electronic payment records as record type 6 of an open data file,
 * going through a `GenericRecord` on key 0 and a lazily built data mapper. `OpenSession` must run
 * first to set the folder and file number. While the file number is zero, every method does
 * nothing: writes are skipped, `Get` returns null and the list methods return empty lists. `Add`
 * writes only payments that carry a bank account and then reads the row back to confirm it.
 * `Update` and `Remove` first fetch the stored row by key and write only if it is found.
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
    public class ARElectronicPaymentRepository : RepositoryBase<ReceivableElectronicPayment, string>, IReceivableElectronicPaymentRepository
    {
        #region Private Fields

        /// <summary>
        /// Stamped onto entities returned by `Get` and prepared by `Initialize`.
        /// </summary>
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.ARElectronicPaymentRepository";

        private ARElectronicPaymentDataMapper _dataMapper;

        #endregion

        #region Repository Methods

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override void Add(ReceivableElectronicPayment entity)
        {
            if (_fileNum == 0) return;

            // A payment with a null or empty `BankAccount` is skipped silently, with no row
            // written and no error.
            if (!String.IsNullOrEmpty(entity.BankAccount))
            {
                var record = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper) { Data = entity };
                record.Insert();

                // Reading the row back on key 0 after the insert confirms that it can be found; if
                // it cannot, a `DataException` is thrown.
                bool found = record.FetchEQ(0);
                if (!found)
                {
                    throw new DataException(String.Format("Data Conflict: Deposit could not be added."));
                }
            }
        }

        public override ReceivableElectronicPayment Get(string key)
        {
            if (_fileNum == 0)
                return null;

            var record = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper)
            {
                Data = new ReceivableElectronicPayment { PrimaryKey = key }
            };

            // On a match, `FetchEQ` leaves the stored row in `record.Data`, which is stamped and
            // returned; a missing key gives null.
            if (record.FetchEQ(0))
            {
                record.Data.RepositoryQualifiedName = _qualifiedName;
                return record.Data;
            }

            return null;
        }

        public override void Remove(string key)
        {
            if (_fileNum == 0) return;

            var record = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper)
            {
                Data = new ReceivableElectronicPayment { PrimaryKey = key }
            };

            // If no row matches the key, `Remove` does nothing and reports nothing.
            if (record.FetchEQ(0, true))
                record.Delete();
        }

        public override void Update(ReceivableElectronicPayment entity)
        {
            if (_fileNum == 0) return;

            var record = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper)
            {
                Data = new ReceivableElectronicPayment { PrimaryKey = entity.PrimaryKey }
            };

            // Only the key's existence is checked here, with no timestamp or row-version
            // comparison, so the incoming entity fully replaces whatever row is stored.
            if (record.FetchEQ(0, true))
            {
                record.Data = entity;
                record.Update();
                // Re-reads the row after the write; the result of this fetch is ignored.
                record.FetchEQ(0);
            }
            else
                throw new DataConflictWithObjectException(String.Format("Data Conflict:  Deposit has changed."), null);
        }

        public override void Initialize(ReceivableElectronicPayment entity)
        {
            // Only prepares the entity in memory, giving it a new GUID string as its ID and
            // marking it new. Nothing is written until `Add` is called.
            entity.ElectronicPaymentID = Guid.NewGuid().ToString();
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        #endregion

        #region Private Properties
          private ARElectronicPaymentDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new ARElectronicPaymentDataMapper();
                }
                return _dataMapper;
            }
        }
        #endregion
        /// <summary>
        /// Both key and take are ignored; the whole file is scanned on key 0 and only linked rows
        /// are kept.
        /// </summary>
        public IEnumerable<ReceivableElectronicPayment> GetAllLinkedGTKey(string key, int take)
        {
            var linked = new List<ReceivableElectronicPayment>();

            if (_fileNum != 0)
            {
                var record = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper);
                record.Data = new ReceivableElectronicPayment();

                // Starts at the first row in key-0 order and walks forward until `FetchNext`
                // reports no more rows.
                var found = record.FetchFirst(0);
                while (found)
                {
                    if (record.Data.Linked) linked.Add(record.Data);
                    // Gives the next fetch a fresh object, so entities already added to the list
                    // stay separate.
                    record.Data = new ReceivableElectronicPayment();
                    found = record.FetchNext(0);
                }
            }

            return linked;
        }

        /// <summary>
        /// Runs the same full scan as `GetAllLinkedGTKey` but keeps rows whose `Linked` is false.
        /// Here too, `key` and `take` are not used.
        /// </summary>
        public IEnumerable<ReceivableElectronicPayment> GetAllUnlinkedGTKey(string key, int take)
        {
            var unlinked = new List<ReceivableElectronicPayment>();

            if (_fileNum != 0)
            {
                var record = new GenericRecord<ReceivableElectronicPayment>(_fileNum, _dataFolder, 6, DataMapper);
                record.Data = new ReceivableElectronicPayment();

                var found = record.FetchFirst(0);
                while (found)
                {
                    if(record.Data.Linked == false) unlinked.Add(record.Data);
                    record.Data = new ReceivableElectronicPayment();
                    found = record.FetchNext(0);
                }
            }

            return unlinked;
        }
    }
}
