/*
 * Reads, adds, deletes and updates one entity type, keyed by PJDSubmittalBySpecSectionKey, through
 * GenericRecord cursors over a DataFolder opened in indexed mode. OpenSession must run first,
 * because it sets the folder and file number that every later call uses. While the file number is
 * zero, each operation does nothing and Get returns null. Each operation builds a new
 * GenericRecord with the same record number and a lazily created data mapper, then finds the
 * record by key on index 0. Update compares stored and supplied DateTimeStamp values before
 * writing, so a change made from a stale copy is refused.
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
    /// Repository for PJDSubmittalBySpecSection Entity
    /// </summary>
    public class PJDSubmittalBySpecSectionRepository :
        RepositoryBase<PJDSubmittalBySpecSection, PJDSubmittalBySpecSectionKey>, IPJDSubmittalBySpecSectionRepository
    {
        /// <summary>
        /// Get stamps this onto the entities it returns, and Initialize uses it through
        /// QualifiedName, so both paths tag an entity with the same name.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJDSubmittalBySpecSectionRepository";
        /// <summary>
        /// Record number passed to every GenericRecord this class builds, together with the file
        /// number from OpenSession.
        /// </summary>
        private const int RecordNum = 9;
        private PJDSubmittalBySpecSectionDataMapper _dataMapper;

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Replaces any folder set by an earlier call, so records built afterwards use the new
            // folder and file number.
            _dataFolder = new DataFolder(dataFolder, CursorMode.INDEXED);
            _fileNum = fileNum;
        }

        /// <summary>
        /// PJDSubmittalBySpecSection based search
        /// </summary>
        /// <param name="key"> key is the primaryKey for the repository used to search for a PJDSubmittalBySpecSection</param>
        /// <returns>PJDSubmittalBySpecSection having a specific PJDSubmittalBySpecSectionKey</returns>
        public override PJDSubmittalBySpecSection Get(PJDSubmittalBySpecSectionKey key)
        {
            if (_fileNum != 0)
            {
                // Only the key is set on the probe entity, and the index 0 lookup matches on that
                // key.
                var genericRecord = new GenericRecord<PJDSubmittalBySpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJDSubmittalBySpecSection() { PrimaryKey = key }
                };
                if (genericRecord.FetchEQ(0))
                {
                    genericRecord.Data.RepositoryQualifiedName = QName;
                    return genericRecord.Data;
                }
            }
            return null;
        }

        public override void Add(PJDSubmittalBySpecSection entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJDSubmittalBySpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                // Insert is followed by a lookup on the entity's key, and a DataException is
                // thrown if the new record cannot be read back.
                genericRecord.Insert();
                if (!genericRecord.FetchEQ(0))
                {
                    throw new DataException($"Data Conflict: {nameof(PJDSubmittalBySpecSection)} could not be added.");
                }

            }
        }

        public override void Remove(PJDSubmittalBySpecSectionKey key)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJDSubmittalBySpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJDSubmittalBySpecSection() { PrimaryKey = key }
                };
                // A missing key is not an error here: nothing is deleted and the call returns.
                if (genericRecord.FetchEQ(0, true))
                {
                    genericRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Updates an existing PJDSubmittalBySpecSection 
        /// </summary>
        /// <param name="entity"> entity is the PJDSubmittalBySpecSection to be updated</param>
        public override void Update(PJDSubmittalBySpecSection entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJDSubmittalBySpecSection>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJDSubmittalBySpecSection { PrimaryKey = entity.PrimaryKey }
                };
                // The true flag appears only on fetches that lead to a write, and the stale branch
                // below calls UnlockAllRecords before it throws.
                if (genericRecord.FetchEQ(0, true))
                {
                    // The write goes ahead only when the stored stamp equals the caller's. For
                    // example, if the caller read stamp A and another session has since saved
                    // stamp B, then A differs from B and the update is refused.
                    if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genericRecord.Data = entity;
                        genericRecord.Update();
                        // Reads the record again by key after the write, and the result of that
                        // read is not checked.
                        genericRecord.FetchEQ(0);
                    }
                    else
                    {
                        // Unlocks before throwing, and the exception carries the record as it is
                        // stored now.
                        genericRecord.UnlockAllRecords();
                        throw new DataConflictWithObjectException($"Data Conflict:  {nameof(PJDSubmittalBySpecSection)} has changed.",
                            genericRecord.Data);
                    }
                }
                else
                {
                    // A record removed since the caller read it raises the same conflict, but with
                    // null instead of a stored copy.
                    throw new DataConflictWithObjectException($"Data Conflict:  {nameof(PJDSubmittalBySpecSection)} has changed.", null);
                }
            }
        }

        public override void Initialize(PJDSubmittalBySpecSection entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            // Changes only the given entity, and nothing is read from or written to the file.
            entity.EditedState = EditedState.Unknown;
        }

        public override string QualifiedName => QName;

        /// <summary>
        /// Created on first use and then reused by every later operation on this instance.
        /// </summary>
        private PJDSubmittalBySpecSectionDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJDSubmittalBySpecSectionDataMapper());
    }
}
