using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// This class gets data for CMTTransaction
    /// </summary>
    public class CMTTransactionRepository : RepositoryBase<CMTTransaction, CMTTransactionKey>, ICMTTransactionRepository
    {
        /// <summary>
        /// Record number passed to every GenericRecord this repository builds.
        /// </summary>
        private const int RecordNum = 1;
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.CMTTransactionRepository";
        private CMTTransactionDataMapper _dataMapper = null;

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
        /// <returns>A valid CMTTransaction</returns>
        public override CMTTransaction Get(CMTTransactionKey key)
        {
            // A file number of zero means no file was resolved, so each method returns null or
            // nothing without touching the data folder.
            if (_fileNum == 0)
                return null;

            GenericRecord<CMTTransaction> dataRecord = new GenericRecord<CMTTransaction>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CMTTransaction {PrimaryKey = key}
            };

            // On a key miss the method returns null instead of throwing.
            if (dataRecord.FetchEQ())
            {
                dataRecord.Data.RepositoryQualifiedName = QName;
                return dataRecord.Data;
            }

            return null;
        }

        /// <summary>
        /// Irrespective of the other fields in the Middle Tier Entity, this method will cause it to be inserted into the database.
        /// </summary>
        /// <param name="entity">A valid Middle Tier Entity</param>
        public override void Add(CMTTransaction entity)
        {
            if (_fileNum == 0)
                return;

            GenericRecord<CMTTransaction> dataRecord = new GenericRecord<CMTTransaction>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
            // The insert is confirmed by reading the record back by its key; if it is not found, a
            // DataException is raised.
            dataRecord.Insert();
            if (!dataRecord.FetchEQ())
                throw new DataException($"Data Conflict: {nameof(CMTTransaction)} could not be added.");
        }

        /// <summary>
        /// Irrespective of the other fields in the Middle Tier Entity, this method will cause the key-holding fields to be used for deletion.
        /// </summary>
        /// <param name="key">The key of the record to delete</param>
        public override void Remove(CMTTransactionKey key)
        {
            if (_fileNum == 0)
                return;

            GenericRecord<CMTTransaction> dataRecord = new GenericRecord<CMTTransaction>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CMTTransaction {PrimaryKey = key}
            };
            // Only a record found and locked by FetchEQ(true) is deleted; a missing key is
            // ignored.
            if (dataRecord.FetchEQ(true))
            {
                dataRecord.Delete();
            }
        }

        /// <summary>
        /// Updates the database version.
        /// </summary>
        /// <param name="entity">A valid Middle Tier Entity</param>
        public override void Update(CMTTransaction entity)
        {
            if (_fileNum == 0)
                return;

            var keyEntity = new GenericRecord<CMTTransaction>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new CMTTransaction {PrimaryKey = entity.PrimaryKey}};
            // Reads and locks the stored record so its timestamp can be compared with the caller's
            // copy.
            if (keyEntity.FetchEQ(true))
            {
                // The update proceeds only when the stored timestamp still matches the caller's.
                if (keyEntity.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    keyEntity.Data = entity;
                    keyEntity.Update();
                    keyEntity.FetchEQ();
                    return;
                }
                // Releases the lock before throwing and hands the stored record to the exception.
                keyEntity.UnlockAllRecords();
                throw new DataConflictWithObjectException($"Data Conflict:  {nameof(CMTTransaction)} has changed.", keyEntity.Data);
            }
            else
            {
                // A record that no longer exists is reported as a conflict with no object
                // attached.
                throw new DataConflictWithObjectException ($"Data Conflict:  {nameof(CMTTransaction)} has changed.", null);
            }
        }

        /// <summary>
        /// Sets the fields initially
        /// </summary>
        /// <param name="entity">A valid Middle Tier Entity</param>
        public override void Initialize(CMTTransaction entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// The qualified name of this repository.
        /// </summary>
        public override string QualifiedName => QName;

        private CMTTransactionDataMapper DataMapper => _dataMapper ?? (_dataMapper = new CMTTransactionDataMapper());
    }
}
