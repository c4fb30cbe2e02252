using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// This class gets data for CNContractItemDerived
    /// </summary>
    public class CNContractItemDerivedRepository : RepositoryBase<CNContractItemDerived, CNContractItemDerivedKey>, ICNContractItemDerivedRepository
    {
        /// <summary>
        /// Record number passed to every GenericRecord this repository builds.
        /// </summary>
        private const int RecordNum = 2;
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.CNContractItemDerivedRepository";
        private CNContractItemDerivedDataMapper _dataMapper = null;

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
        /// <returns>A valid CNContractItemDerived</returns>
        public override CNContractItemDerived Get(CNContractItemDerivedKey key)
        {
            // A file number of zero means no file was resolved, so each method returns null or
            // nothing without touching the data folder.
            if (_fileNum == 0)
                return null;

            GenericRecord<CNContractItemDerived> dataRecord = new GenericRecord<CNContractItemDerived>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContractItemDerived {PrimaryKey = key}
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
        public override void Add(CNContractItemDerived entity)
        {
            if (_fileNum == 0)
                return;

            GenericRecord<CNContractItemDerived> dataRecord = new GenericRecord<CNContractItemDerived>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = entity};
            // The insert is checked by reading the record back by its key; if it cannot be found,
            // a DataException is raised.
            dataRecord.Insert();
            if (!dataRecord.FetchEQ())
                throw new DataException($"Data Conflict: {nameof(CNContractItemDerived)} could not be added.");
        }

        /// <summary>
        /// Irrespective of the other fields in the Middle Tier Entity, this method will cause the key-holding fields to be used for deletion.
        /// </summary>
        /// <param name="key">The key of the record to delete</param>
        public override void Remove(CNContractItemDerivedKey key)
        {
            if (_fileNum == 0)
                return;

            GenericRecord<CNContractItemDerived> dataRecord = new GenericRecord<CNContractItemDerived>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContractItemDerived {PrimaryKey = key}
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
        public override void Update(CNContractItemDerived entity)
        {
            if (_fileNum == 0)
                return;

            var keyEntity = new GenericRecord<CNContractItemDerived>(_fileNum, _dataFolder, RecordNum, DataMapper) {Data = new CNContractItemDerived {PrimaryKey = entity.PrimaryKey}};
            // Reads and locks the stored record so its timestamp can be compared with the caller's
            // copy.
            if (keyEntity.FetchEQ(true))
            {
                // The write is allowed only while the stored timestamp still equals the caller's;
                // otherwise someone else changed the record.
                if (keyEntity.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    keyEntity.Data = entity;
                    keyEntity.Update();
                    keyEntity.FetchEQ();
                    return;
                }
                // The lock is released before throwing, and the current stored record goes with
                // the exception.
                keyEntity.UnlockAllRecords();
                throw new DataConflictWithObjectException($"Data Conflict:  {nameof(CNContractItemDerived)} has changed.", keyEntity.Data);
            }
            else
            {
                // A missing record is raised as a conflict with a null object.
                throw new DataConflictWithObjectException ($"Data Conflict:  {nameof(CNContractItemDerived)} has changed.", null);
            }
        }

        /// <summary>
        /// Sets the fields initially
        /// </summary>
        /// <param name="entity">A valid Middle Tier Entity</param>
        public override void Initialize(CNContractItemDerived entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// The qualified name of this repository.
        /// </summary>
        public override string QualifiedName => QName;

        /// <summary>
        /// The data mapper is created on first use and then reused.
        /// </summary>
        private CNContractItemDerivedDataMapper DataMapper => _dataMapper ?? (_dataMapper = new CNContractItemDerivedDataMapper());
    }
}
