/*
 * Handles job cost-code rows, record type 3 of MASTER.JCM, with Get, Add, Remove and Update each
 * building a fresh GenericRecord over the stored file number and data folder. Instances come from
 * a connection, which opens a folder by path, from a connection plus a caller-supplied virtual
 * folder, or empty, waiting for OpenSession. Update applies optimistic locking: it locks the
 * stored row, writes only when its DateTimeStamp matches the entity's, and otherwise throws
 * DataConflictWithObjectException. While the file number is 0, nothing reaches the data layer and
 * Get returns null.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCJobCostCodeRepository : RepositoryBase<JCJobCostCode, JCJobCostCodeKey>, IJCJobCostCodeRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCJobCostCodeRepository";
        /// <summary>
        /// Passed as the record number to every GenericRecord built here.
        /// </summary>
        private const int RecordNum = 3;

        private JCJobCostCodeDataMapper _dataMapper;

        public JCJobCostCodeRepository()
        { }

        public JCJobCostCodeRepository(IPervasiveConnect connection) {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        /// <summary>
        /// Rejects a null connection or folder up front rather than failing later on first use.
        /// </summary>
        public JCJobCostCodeRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder) {
            if (connect == null)
                throw new ArgumentNullException("connect");

            _fileNum = connect.GetFileNum("MASTER.JCM");

            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        public override void OpenSession(string dataFolder, int fileNum) {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override JCJobCostCode Get(JCJobCostCodeKey key) {
            // Skips the lookup when no session is open; the method then returns null.
            if (_fileNum != 0) {
                var record = new GenericRecord<JCJobCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCJobCostCode {
                        PrimaryKey = key
                    }
                };
                
                if (record.FetchEQ()) {
                    // Tags only a found entity, so a miss still returns null.
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }
        
        public override void Add(JCJobCostCode entity) {
            if (_fileNum != 0) {
                var record = new GenericRecord<JCJobCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                // Confirms the Insert by fetching the same key; a miss raises DataException.
                if (!record.FetchEQ()) {
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", "JCJobCostCode"));
                }
            }
        }

        public override void Remove(JCJobCostCodeKey key) {
            if (_fileNum != 0) {
                var record = new GenericRecord<JCJobCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCJobCostCode {
                        PrimaryKey = key
                    }
                };

                // The locked fetch ensures the row exists before Delete; an absent key does
                // nothing.
                if (record.FetchEQ(doLock: true)) {
                    record.Delete();
                }
            }
        }

        public override void Update(JCJobCostCode entity) {
            if (_fileNum != 0) {
                var record = new GenericRecord<JCJobCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCJobCostCode {
                        PrimaryKey = entity.PrimaryKey
                    }
                };

                // Fetching with a lock keeps others from writing the row between this check and
                // the Update.
                if (record.FetchEQ(doLock: true)) {
                    // Example: an entity loaded with stamp T writes only if the stored row still
                    // has T; any save in between changes the stamp and causes a conflict.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp)) {
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ();     // We need to re-position the cursor, or we'll get error Btrieve Error 23 if no fetch is done afterwards.
                    } else {
                        // Frees the lock before raising the conflict and passes the current stored
                        // row along.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCJobCostCode"), record.Data);
                    }
                } else {
                    // Reached when the key no longer exists; the conflict carries no object.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCJobCostCode"), null);
                }
            }
        }

        public override void Initialize(JCJobCostCode entity) {
            // A null entity is ignored instead of throwing.
            if (entity != null) {
                entity.RepositoryQualifiedName = QualifiedName;
                entity.EditedState = EditedState.Edited;
            }
        }

        public override string QualifiedName => QName;

        private JCJobCostCodeDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCJobCostCodeDataMapper());
    }
}
