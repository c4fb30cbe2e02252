/*
 * Reads, adds, updates, deletes and lists job batch records in the "NEW.JCT" file, using record
 * number 2 and one lazily created `JCBatchDataMapper`. A session comes either from `OpenSession`
 * or from a constructor that sets `_dataFolder` and `_fileNum`. Each operation builds a fresh
 * `GenericRecord`. Keyed operations place the key in a new `JCBatch` before fetching. A file
 * number of 0 turns reads into null, an empty list or false, and turns writes into no-ops.
 * `Update` uses `DateTimeStamp` as an optimistic concurrency check.
 */
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using System.Data;


namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCBatchRepository : RepositoryBase<JCBatch, JCBatchKey>, IJCBatchRepository
    {
        #region Private Variables

        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCBatchRepository";
        private JCBatchDataMapper _dataMapper;
        private const int RecordNum = 2;
        #endregion Private Variables

        #region Constructors

        public JCBatchRepository()
        {
        }

        public JCBatchRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("NEW.JCT", 1));
        }

        /// <summary>
        /// The caller supplies the folder object instead of a path. `connect` is checked before
        /// `GetFileNum` is called, and `dataFolder` is checked only after `_fileNum` has been
        /// assigned.
        /// </summary>
        public JCBatchRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new System.ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("NEW.JCT", 1);
            _dataFolder = dataFolder ?? throw new System.ArgumentNullException(nameof(dataFolder));
        }
        #endregion Constructors

        #region Public Methods
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override JCBatch Get(JCBatchKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCBatch>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCBatch { PrimaryKey = key } };
                if (record.FetchEQ())
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        public override void Add(JCBatch entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCBatch>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                // Reads the row back by the inserted key to confirm the insert. If the row is not
                // found, `DataException` is thrown.
                if (!record.FetchEQ())
                {
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", typeof(JCBatch).Name));
                }
            }
        }

        public override void Remove(JCBatchKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCBatch>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCBatch { PrimaryKey = key } };
                // A missing key makes this method a silent no-op. `UnlockAllRecords` is never
                // called here.
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(JCBatch entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCBatch>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCBatch { PrimaryKey = entity.PrimaryKey } };
                if (record.FetchEQ(0, true))
                {
                    // An unequal stamp means the stored row changed after the caller read it. For
                    // example, a caller holding stamp A when the row now has stamp B gets a
                    // conflict carrying the stored row.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ();
                    }
                    else
                    {
                        // Called before the throw, after the fetch at the top of this branch.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", typeof(JCBatch).Name), record.Data);
                    }
                }
                else
                {
                    // The key was not found, so the exception carries no object.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", typeof(JCBatch).Name), null);
                }
            }
        }

        /// <summary>
        /// Prepares a new entity for insertion by marking it `Add` and tagging it with this
        /// repository's name.
        /// </summary>
        public override void Initialize(JCBatch entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Add;
        }

        /// <summary>
        /// Scans the whole file and keeps rows whose origin equals the argument with ordinal,
        /// case-sensitive string comparison. For example, rows with origins "JC", "AP" and "JC"
        /// give two batches for "JC".
        /// </summary>
        public IEnumerable<JCBatch> GetAll(string applicationOfOrigin)
        {
            var records = new List<JCBatch>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCBatch>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCBatch() };
                bool done = record.FetchFirst();
                while (done)
                {
                    if (record.Data.ApplicationofOrigin == applicationOfOrigin)
                    {
                        records.Add(record.Data);
                        // A fresh object is assigned only after a match, so the next `FetchNext`
                        // does not load into an entity already kept in the list. Non-matching rows
                        // reuse the same object.
                        record.Data = new JCBatch();
                    }
                    done = record.FetchNext();
                }
            }

            return records;
        }

        public bool Exists(JCBatchKey batchKey)
        {
            if (_fileNum == 0)
            {
                return false;
            }
            var record = new GenericRecord<JCBatch>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCBatch { PrimaryKey = batchKey } };
            // A file number of 0 returns false without touching the file.
            return record.Exists();
        }
        #endregion Public Methods

        #region Public Properties

        public override string QualifiedName => QName;

        /// <summary>
        /// Created on first use and then shared by every record this instance builds.
        /// </summary>
        private JCBatchDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCBatchDataMapper());

        #endregion Public Properties
    }
}
