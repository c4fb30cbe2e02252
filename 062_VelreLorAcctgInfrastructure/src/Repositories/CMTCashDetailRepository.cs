using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// This class gets data for CMTCashDetail
    /// </summary>
    public class CMTCashDetailRepository : RepositoryBase<CMTCashDetail, CMTCashDetailKey>, ICMTCashDetailRepository
    {
        /// <summary>
        /// Record number passed to every GenericRecord this repository builds; all reads and writes
        /// here go through it.
        /// </summary>
        private const int RecordNum = 5;
        /// <summary>
        /// Stamped onto each entity this repository returns, so the entity carries the name of the
        /// repository it came from.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.CMTCashDetailRepository";
        private CMTCashDetailDataMapper _dataMapper = null;

        /// <summary>
        /// The internal method that sets the datafolder references and establishes the session
        /// </summary>
        /// <param name="dataFolder">String defining directory</param>
        /// <param name="fileNum">Resolves the file to its associated TableDef file</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadWriteUpdate);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Irrespective of the fields used for retrieving the key, this method will cause the retrieval using the key passed into it.
        /// </summary>
        /// <param name="key">A valid key for the Record class to retrieve data from the database</param>
        /// <returns>A valid CMTCashDetail</returns>
        public override CMTCashDetail Get(CMTCashDetailKey key)
        {
            // A file number of zero means no file was resolved for this session, so every method
            // here returns null, an empty list or nothing without touching the data folder.
            if (_fileNum == 0)
                return null;

            GenericRecord<CMTCashDetail> dataRecord = new GenericRecord<CMTCashDetail>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CMTCashDetail {PrimaryKey = key}
            };

            // FetchEQ looks up the record by the key set in Data; on a miss the method returns
            // null instead of throwing.
            if (dataRecord.FetchEQ())
            {
                dataRecord.Data.RepositoryQualifiedName = QName;
                return dataRecord.Data;
            }

            return null;
        }
        /// <summary>
        /// Get a list of entities from data persistence.
        /// </summary>
        /// <returns>All CMTCashDetail records</returns>
        public IEnumerable<CMTCashDetail> GetList()
        {
            List<CMTCashDetail> list = new List<CMTCashDetail>();
            if (_fileNum == 0)
                return list;

            GenericRecord<CMTCashDetail> dataRecord = new GenericRecord<CMTCashDetail>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CMTCashDetail()
            };
            // Walks the file from the first record to the last, returning an empty list when the
            // file holds no records.
            bool found = dataRecord.FetchFirst();
            while (found)
            {
                dataRecord.Data.RepositoryQualifiedName = QName;
                list.Add(dataRecord.Data);
                
                // A fresh entity is needed before each FetchNext, because the one just read is
                // already in the list and would otherwise be overwritten.
                dataRecord.Data = new CMTCashDetail();
                found = dataRecord.FetchNext();
            }
            return list;
        }

        /// <summary>
        /// Irrespective of the other fields in the Middle Tier Entity, this method will cause it to be inserted into the database.
        /// </summary>
        /// <param name="entity">A valid Middle Tier Entity</param>
        public override void Add(CMTCashDetail entity)
        {
            if (_fileNum == 0)
                return;

            GenericRecord<CMTCashDetail> dataRecord = new GenericRecord<CMTCashDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
            // The insert is checked by reading the record back by its key; if it cannot be found,
            // Add raises a DataException.
            dataRecord.Insert();
            if (!dataRecord.FetchEQ())
                throw new DataException($"Data Conflict: {nameof(CMTCashDetail)} could not be added.");
        }

        /// <summary>
        /// Irrespective of the other fields in the Middle Tier Entity, this method will cause the key-holding fields to be used for deletion.
        /// </summary>
        /// <param name="key">The key of the record to delete</param>
        public override void Remove(CMTCashDetailKey key)
        {
            if (_fileNum == 0)
                return;

            GenericRecord<CMTCashDetail> dataRecord = new GenericRecord<CMTCashDetail>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CMTCashDetail {PrimaryKey = key}
            };
            // Only a record found and locked by FetchEQ(true) is deleted; a missing key is ignored
            // without error.
            if (dataRecord.FetchEQ(true))
            {
                dataRecord.Delete();
            }
        }

        /// <summary>
        /// Updates the database version.
        /// </summary>
        /// <param name="entity">A valid Middle Tier Entity</param>
        public override void Update(CMTCashDetail entity)
        {
            if (_fileNum == 0)
                return;

            var keyEntity = new GenericRecord<CMTCashDetail>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new CMTCashDetail {PrimaryKey = entity.PrimaryKey}};
            // Reads and locks the stored record so its timestamp can be compared with the caller's
            // copy before writing.
            if (keyEntity.FetchEQ(true))
            {
                // Optimistic concurrency: the write goes ahead only when the stored timestamp
                // still equals the one the caller read.
                if (keyEntity.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    keyEntity.Data = entity;
                    keyEntity.Update();
                    // Re-reads the record after the update.
                    keyEntity.FetchEQ();
                    return;
                }
                // The lock taken by FetchEQ(true) is released before throwing, and the stored
                // record is passed with the exception so the caller can see the current values.
                keyEntity.UnlockAllRecords();
                throw new DataConflictWithObjectException($"Data Conflict:  {nameof(CMTCashDetail)} has changed.", keyEntity.Data);
            }
            else
            {
                // A missing record is reported as the same conflict, with no object attached.
                throw new DataConflictWithObjectException ($"Data Conflict:  {nameof(CMTCashDetail)} has changed.", null);
            }
        }

        /// <summary>
        /// Sets the fields initially
        /// </summary>
        /// <param name="entity">A valid Middle Tier Entity</param>
        public override void Initialize(CMTCashDetail entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// The qualified name of this repository.
        /// </summary>
        public override string QualifiedName => QName;

        /// <summary>
        /// The data mapper is created on first use and then reused for the life of the repository.
        /// </summary>
        private CMTCashDetailDataMapper DataMapper => _dataMapper ?? (_dataMapper = new CMTCashDetailDataMapper());
    }
}
