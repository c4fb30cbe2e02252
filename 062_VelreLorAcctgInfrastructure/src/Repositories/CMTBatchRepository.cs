/*
 * Persists CMTBatch records keyed by CMTBatchKey in record number 6 of the file given to
 * OpenSession, which must run before any other call. Reads, inserts, deletes and updates each
 * build a new GenericRecord over the stored data folder and file number, using one lazily created
 * mapper. Each of them does nothing while that file number is zero. Update applies optimistic
 * concurrency by comparing the DateTimeStamp of the stored record with that of the caller's
 * entity.
 */
using System;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CMTBatchRepository : RepositoryBase<CMTBatch, CMTBatchKey>, ICMTBatchRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.CMTBatchRepository";

        private CMTBatchDataMapper _dataMapper;

        private const int RecordNum = 6;
        private const int KeyNum = 0;
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Auto, "", "");
            _fileNum = fileNum;
        }

        public override CMTBatch Get(CMTBatchKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMTBatch> gr = new GenericRecord<CMTBatch>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new CMTBatch {PrimaryKey = key};

                if (gr.FetchEQ())
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    // Only found records are stamped and returned; a missing key or an unopened
                    // session yields null.
                    return gr.Data;
                }

            }
            return null;
        }

        public override void Add(CMTBatch entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMTBatch> gr = new GenericRecord<CMTBatch>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                           {Data = entity};

                gr.Insert();
                // The insert is followed by a keyed read, so a record that cannot be found
                // afterwards raises DataException.
                if (!gr.FetchEQ(KeyNum))
                    throw new DataException(string.Format("Data Conflict: CMTBatch could not be added."));
            }
        }

        public override void Remove(CMTBatchKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMTBatch> gr = new GenericRecord<CMTBatch>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new CMTBatch { PrimaryKey = key };
                // Removing a key that is not stored does nothing.
                if (gr.FetchEQ(KeyNum, true))
                    gr.Delete();

            }
        }

        public override void Update(CMTBatch entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<CMTBatch> gr = new GenericRecord<CMTBatch>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new CMTBatch { PrimaryKey = entity.PrimaryKey };
                // A key that is not found throws DataConflictWithObjectException with no record
                // attached, from the else branch below.
                if (gr.FetchEQ(KeyNum, true))
                {
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        // Fetches by key again after writing; the return value is not checked.
                        gr.FetchEQ(KeyNum);
                    }
                    else
                    {
                        // Releases what the fetch with true held before throwing the conflict
                        // along with the stored record.
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  CMTBatch has changed."), gr.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  CMTBatch has changed."));
            }
        }

        public override void Initialize(CMTBatch entity)
        {
            // Prepares a new entity for this repository and marks it New before it is added.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        private CMTBatchDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new CMTBatchDataMapper()); }
        }
    }
}
