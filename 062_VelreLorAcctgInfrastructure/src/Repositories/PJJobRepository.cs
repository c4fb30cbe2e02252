/*
 * Stores and reads project job records in a record-level file, located through the "master.PJM"
 * file number and a data folder that a constructor or OpenSession sets. Each operation builds a
 * fresh GenericRecord over that file, puts a PJJob holding the search key into Data, and positions
 * with a Fetch call. Key 0 searches by PrimaryKey and key 1 by Job. Writes insert or update and
 * then fetch again to confirm. Updates lock the record and compare DateTimeStamp before
 * overwriting. Methods other than AddAndIgnoreAuthFailure return null, an empty result or nothing
 * when _fileNum is 0.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Debug = System.Diagnostics.Debug;

#endregion

// ReSharper disable once CheckNamespace
namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJJobRepository : RepositoryBase<PJJob, PJJobKey>, IPJJobRepository
    {
        /// <summary>
        /// Record number used by the Job-based methods and the RLS methods; RecordNum below has the
        /// same value and is used by the PrimaryKey-based methods.
        /// </summary>
        private const int JobRecordNum = 1;
        private PJJobDataMapper _jobDataMapper;
        /// <summary>
        /// Created on first use; it is a separate instance from the one behind DataMapper.
        /// </summary>
        private PJJobDataMapper JobDataMapper => _jobDataMapper ?? (_jobDataMapper = new PJJobDataMapper());

        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJJobRepository";
        private const int RecordNum = 1;
        /// <summary>
        /// RLS status compared with GetRLSStatus after a fetch to tell an access-denied row apart
        /// from other failures.
        /// </summary>
        private const int RecordRLSAccessDeniedStatus = 21;
        private PJJobDataMapper _dataMapper;

        public void AddAndIgnoreAuthFailure(PJJob entity)
        {
            // Unlike Add, which does nothing when _fileNum is 0, this method throws for any
            // non-positive file number.
            if (_fileNum <= 0)
            {
                // ReSharper disable once NotResolvedInText
                throw new DataException("Invalid fileNum");
            }

            var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, JobRecordNum, JobDataMapper) { Data = entity };

            record.Insert();

            // Reading the row back by primary key is how the insert is confirmed, because the
            // insert itself gives no result here.
            if (!record.FetchEQ(0))
            {
                //If Rls add as failed, and row omitted, this will ignore auth failure, but not failure due to duplicate
                if (record.GetRLSStatus() != RecordRLSAccessDeniedStatus)
                {
                    // Reached when the row cannot be read back and the cause is not the
                    // access-denied status. If the status is the access-denied one, the method
                    // returns normally even though the row cannot be seen.
                    throw new DataException("Data Conflict: PJJob could not be added..");
                } // else ignore RLS and continue
            }
        }

        public IEnumerable<PJJob> Get(PJJobKey key, int take)
        {
            // Returns null rather than an empty list when there is no file or take is not
            // positive.
            if (_fileNum == 0 || take <= 0)
            {
                return null;
            }

            var jobList = new List<PJJob>();
            var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJJob { PrimaryKey = key } };
            // FetchGE positions on the first record whose primary key is at or after the given
            // key. The loop then stops as soon as a record with a different key is read.
            var more = record.FetchGE(0);
            // The post-decrement caps the count. With take = 2 the tests are 2 > 0, 1 > 0 and 0 >
            // 0, so at most two records are added.
            while (more && take-- > 0 && record.Data.PrimaryKey == key)
            {
                jobList.Add(record.Data);
                // Gives the next fetch a new PJJob instead of the object just added to the list.
                record.Data = new PJJob();
                more = record.FetchNext(0);
            }

            return jobList;
        }

        public IEnumerable<PJJob> GetAllPJJobs()
        {
            var jobList = new List<PJJob>();
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, JobRecordNum, JobDataMapper) { Data = new PJJob() };
                // Walks the whole file from its first record. The result is an empty list when
                // _fileNum is 0 or the file has no records.
                var more = record.FetchFirst(0);
                while (more)
                {
                    record.Data.RepositoryQualifiedName = QName;
                    jobList.Add(record.Data);
                    record.Data = new PJJob();
                    more = record.FetchNext(0);
                }
            }

            return jobList;
        }


        public PJJob GetByJcJob(string jcJob)
        {
            return GetPJJob(jcJob);
        }

        public PJJob GetPJJob(string job)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, JobRecordNum, JobDataMapper) { Data = new PJJob { Job = job } };
                // Key 1 searches by the Job field. A miss returns null.
                if (record.FetchEQ(1))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        public void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
        {
            // Builds a dictionary and an XioRecord over the same file and record number as the Job
            // methods, then passes the file and auth number list through unchanged. DisableRLS
            // mirrors this.
            var dict = new XioDictionary(_dataFolder, _fileNum);
            var record = new XioRecord(_dataFolder, _fileNum, JobRecordNum, dict);
            record.EnableRLS(listOfFileAndAuthNumbers);
        }

        public void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
        {
            var dict = new XioDictionary(_dataFolder, _fileNum);
            var record = new XioRecord(_dataFolder, _fileNum, JobRecordNum, dict);
            record.DisableRLS(listOfFileAndAuthNumbers);
        }

        /// <summary>
        ///     Used as helper method to determine if user has provided new value (i.e. performing UpdateExisting)
        ///     or has opened existing Job (i.e. performing Update).  This is used when user does not have rights to
        ///     see the value they have provided, and as business rule should be prevented from opening the Job.  If
        ///     this acts as a Manager (i.e. has rights to see the new Job value) then an implicit read is performed and
        ///     user can then choose to Update Existing
        /// </summary>
        public bool JobRLSAccessDenied(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, JobRecordNum, JobDataMapper)
                {
                    Data = new PJJob() { Job = key }
                };

                // The fetch result is ignored. Only the RLS status left by the attempt decides the
                // answer, so a job that does not exist returns false.
                record.FetchEQ(1);
                if (record.GetRLSStatus() == RecordRLSAccessDeniedStatus)
                {
                    return true;
                }
            }

            return false;
        }

        public PJJob Get(double key)
        {
            // Wraps the numeric index in a PJJobKey and uses the primary-key lookup.
            return Get(new PJJobKey {JobIndex = key});
        }

        #region ctor

        public PJJobRepository()
        {
        }

        public PJJobRepository(IPervasiveConnect connection)
        {
            // Resolves the file number for "master.PJM" and uses the connection's data folder
            // path.
            OpenSession(connection.dataFolder, connection.GetFileNum("master.PJM", 0));
        }

        public PJJobRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            _fileNum = connect.GetFileNum("master.PJM", 0);
            // Both arguments are checked, and connect is checked before its file number is read.
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        #endregion

        #region RepositoryBase<TEntity, TKey>

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Wraps the folder path in a DataFolder so the other methods can pass it to
            // GenericRecord.
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override PJJob Get(PJJobKey key)
        {
            if (_fileNum != 0)
            {
                // Retrieve the PJJob
                var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJJob { PrimaryKey = key } };
                // Key 0 matches on the full primary key.
                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        public override void Add(PJJob entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                // As in AddAndIgnoreAuthFailure, the insert is confirmed by reading it back. Here
                // any failed read-back throws.
                if (!record.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: PJJob could not be added."));
                }
            }
        }

        public override void Remove(PJJobKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new PJJob { PrimaryKey = key } };
                // The second argument requests a lock before the delete. A missing key is ignored
                // without error.
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(PJJob entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJJob>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {Data = new PJJob {PrimaryKey = entity.PrimaryKey}};

                // Lock the record to make sure someone else doesn't update it before we do
                if (record.FetchEQ(0, true))
                {
                    // Verify the DateTimeStamp...if not equal, someone else already updated this record.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        // Re-reads the record by primary key after the write.
                        record.FetchEQ(0);
                    }
                    else
                    {
                        // Someone else updated this record...notify the client.
                        record.UnlockAllRecords();
                        // The lock from the fetch is released before throwing. The exception
                        // carries the currently stored record so the caller can see the newer
                        // data.
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJJob has changed."), record.Data);
                    }
                }
                else
                {
                    // We should have gotten a lock on the record.  Something is wrong...notify client.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJJob has changed."), null);
                }
            }
        }

        // This can be used with or without a record
        public ushort GetFieldLength<PJJob>(string propertyName)
        {
            ushort length = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var pjRecord = new GenericRecord<PJJob>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    // Turns the entity property name into the file's field name, then reads that
                    // field's definition from the record dictionary to get its length.
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNumber = pjRecord.Dictionary.GetFieldNum(fieldName);
                    var fieldDef = pjRecord.Dictionary.GetFieldDef(fieldNumber);
                    length = (ushort) fieldDef.FieldLength;
                }
                catch (Exception)
                {
                }
            }

            // Returns 0 when there is no file, or when any step fails, for example an unmapped
            // property or an unknown field.
            return length;
        }

        public override void Initialize(PJJob entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            // Marks a new entity as Added and tags it with this repository's qualified name.
            entity.EditedState = EditedState.Added;
        }

        public override string QualifiedName => QName;

        private PJJobDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJJobDataMapper());

        #endregion
    }
}
