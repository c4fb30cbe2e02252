/*
 * Reads, adds, deletes and updates one entity type, keyed by a double, through GenericRecord
 * cursors over a DataFolder opened in indexed mode. OpenSession must be called first, because it
 * stores the folder and file number that every operation reads. A zero file number turns each call
 * into a no-op, and Get then returns null. Each call builds a new GenericRecord with record number
 * 10 and a shared, lazily created mapper, then looks the record up by key on index 0. Update
 * writes only when the caller's DateTimeStamp still matches the stored one.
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
    /// <summary>
    /// Repository for PJDSubmittalCustomFields Entity
    /// </summary>
    public class PJDSubmittalCustomFieldsRepository :
        RepositoryBase<PJDSubmittalCustomFields, double>, IPJDSubmittalCustomFieldsRepository
    {
        /// <summary>
        /// Get attaches this name to the entities it returns, and Initialize attaches the same
        /// value through QualifiedName.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDSubmittalCustomFieldsRepository";
        /// <summary>
        /// Record number given to each GenericRecord here, alongside the file number saved by
        /// OpenSession.
        /// </summary>
        private const int RecordNum = 10;
        private PJDSubmittalCustomFieldsDataMapper _dataMapper;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.INDEXED);
            // The file number doubles as the open flag: every operation below checks it against
            // zero first.
            _fileNum = fileNum;
        }

        /// <summary>
        /// PJDSubmittalCustomFields based search
        /// </summary>
        /// <param name="key"> key is the entity index for the repository used to search for a PJDSubmittalCustomFields</param>
        /// <returns>PJDSubmittalCustomFields having a specific index</returns>
        public override PJDSubmittalCustomFields Get(double key)
        {
            if (_fileNum != 0)
            {
                // The probe entity carries only the double key, and FetchEQ on index 0 matches on
                // that key.
                var genericRecord = new GenericRecord<PJDSubmittalCustomFields>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJDSubmittalCustomFields() { PrimaryKey = key }
                };
                if (genericRecord.FetchEQ(0))
                {
                    genericRecord.Data.RepositoryQualifiedName = QName;
                    return genericRecord.Data;
                }
            }

            return null;
        }

        public override void Add(PJDSubmittalCustomFields entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJDSubmittalCustomFields>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                // After inserting, the record is fetched back by its key, and a DataException is
                // raised if it is not found.
                genericRecord.Insert();
                if (!genericRecord.FetchEQ(0))
                {
                    throw new DataException($"Data Conflict: {nameof(PJDSubmittalCustomFields)} could not be added.");
                }
            }
        }

        public override void Remove(double key)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJDSubmittalCustomFields>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJDSubmittalCustomFields() { PrimaryKey = key }
                };
                // When no record has this key, the method returns without deleting anything or
                // throwing.
                if (genericRecord.FetchEQ(0, true))
                {
                    genericRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Updates an existing PJDSubmittalCustomFields 
        /// </summary>
        /// <param name="entity"> entity is the PJDSubmittalCustomFields to be updated</param>
        public override void Update(PJDSubmittalCustomFields entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJDSubmittalCustomFields>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJDSubmittalCustomFields { PrimaryKey = entity.PrimaryKey }
                };
                // The locking form of the fetch is used here, and the mismatch branch calls
                // UnlockAllRecords before it raises the conflict.
                if (genericRecord.FetchEQ(0, true))
                {
                    // Example: if the caller loaded the record with stamp A and another writer
                    // saved stamp B, the stamps differ, nothing is written and the stored record
                    // is returned inside the exception.
                    if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genericRecord.Data = entity;
                        genericRecord.Update();
                        // Re-reads the record by key once it has been written, and the return
                        // value is ignored.
                        genericRecord.FetchEQ(0);
                    }
                    else
                    {
                        // Unlocks first, then hands the currently stored record to the caller
                        // through the exception.
                        genericRecord.UnlockAllRecords();
                        throw new DataConflictWithObjectException($"Data Conflict:  {nameof(PJDSubmittalCustomFields)} has changed.",
                            genericRecord.Data);
                    }
                }
                else
                {
                    // A record deleted since it was loaded is reported as the same conflict, with
                    // null for the stored copy.
                    throw new DataConflictWithObjectException($"Data Conflict:  {nameof(PJDSubmittalCustomFields)} has changed.", null);
                }
            }
        }

        public override void Initialize(PJDSubmittalCustomFields entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            // Only the entity's fields change, and the data file is not touched.
            entity.EditedState = EditedState.Unknown;
        }

        public override string QualifiedName => QName;

        /// <summary>
        /// Created on first use and then reused by every later call on this instance.
        /// </summary>
        private PJDSubmittalCustomFieldsDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJDSubmittalCustomFieldsDataMapper());
    }
}
