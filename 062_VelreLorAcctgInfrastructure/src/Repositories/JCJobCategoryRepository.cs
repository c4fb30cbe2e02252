/*
 * Reads, inserts, deletes and updates job-category rows, record type 4 of MASTER.JCM, each call
 * working through a fresh GenericRecord over the stored file number and data folder. The
 * two-argument constructor takes a virtual data folder from the caller instead of opening one by
 * path. Update guards against concurrent edits by locking the stored row and comparing its
 * DateTimeStamp with the entity's. It throws DataConflictWithObjectException when the stamps
 * differ or when the row is gone. All operations are skipped, and Get returns null, while the file
 * number is 0.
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
    public class JCJobCategoryRepository : RepositoryBase<JCJobCategory, JCJobCategoryKey>, IJCJobCategoryRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCJobCategoryRepository";
        private const int RecordNum = 4;

        private JCJobCategoryDataMapper _dataMapper;

        public JCJobCategoryRepository()
        { }

        public JCJobCategoryRepository(IPervasiveConnect connection) {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        /// <summary>
        /// Both arguments are required. The file number still comes from the connection, while
        /// every cursor runs over the given folder.
        /// </summary>
        public JCJobCategoryRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder) {
            if (connect == null)
                throw new ArgumentNullException("connect");
            
            _fileNum = connect.GetFileNum("MASTER.JCM");

            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        public override void OpenSession(string dataFolder, int fileNum) {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override JCJobCategory Get(JCJobCategoryKey key) {
            // A zero file number means no session is open, so the method falls through to null.
            if (_fileNum != 0) {
                var record = new GenericRecord<JCJobCategory>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCJobCategory {
                        PrimaryKey = key
                    }
                };
                
                if (record.FetchEQ()) {
                    // Set only on a found row, which lets later saves be traced to this
                    // repository.
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(JCJobCategory entity) {
            if (_fileNum != 0) {
                var record = new GenericRecord<JCJobCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                // The read-back confirms the Insert; a failed read is reported as a DataException.
                if (!record.FetchEQ()) {
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", "JCJobCategory"));
                }
            }
        }

        public override void Remove(JCJobCategoryKey key) {
            if (_fileNum != 0) {
                var record = new GenericRecord<JCJobCategory>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCJobCategory {
                        PrimaryKey = key
                    }
                };

                // The row is fetched under a lock before Delete; a missing key is a silent no-op.
                if (record.FetchEQ(doLock: true)) {
                    record.Delete();
                }
            }
        }

        public override void Update(JCJobCategory entity) {
            if (_fileNum != 0) {
                var record = new GenericRecord<JCJobCategory>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCJobCategory {
                        PrimaryKey = entity.PrimaryKey
                    }
                };

                // The lock holds the stored row steady between the stamp check and the write.
                if (record.FetchEQ(doLock: true)) {
                    // Equal stamps show that no one has saved the row since the entity was loaded.
                    // The whole entity then replaces the stored data.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp)) {
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ();     // We need to re-position the cursor, or we'll get error Btrieve Error 23 if no fetch is done afterwards.
                    } else {
                        // The lock is released before throwing so the row stays editable. The
                        // exception carries the row as it now stands, so the caller can see the
                        // newer version.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCJobCategory"), record.Data);
                    }
                } else {
                    // A null object here signals that no row exists under the entity's key any
                    // longer.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCJobCategory"), null);
                }
            }
        }

        public override void Initialize(JCJobCategory entity) {
            // Marks the entity as owned by this repository and edited; the entity must not be
            // null.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Edited;
        }

        public override string QualifiedName => QName;

        private JCJobCategoryDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCJobCategoryDataMapper());
    }
}
