/*
 * Reads and writes JCCategory records in the MASTER.JCM file through GenericRecord cursors. Each
 * cursor is built from the stored file number, the read-mode data folder, record number 4 and a
 * lazily created data mapper. The connection constructor calls OpenSession; while the file number
 * is 0, single-record calls return null or do nothing and the list calls throw. Get, Add and
 * Remove act on one key, and Update guards its write with a timestamp check under a record lock.
 * The list methods seek to a partial key and walk forward while the job and cost code, and
 * optionally extra, still match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCCategoryRepository : RepositoryBase<JCCategory, JCCategoryKey>, IJCCategoryRepository
    {
        const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCCategoryRepository";
        /// <summary>
        /// Record number passed to every GenericRecord this class creates.
        /// </summary>
        const Int32 RecordNum = 4;

        #region Constructors
        public JCCategoryRepository()
        {
            
        }

        public JCCategoryRepository(IPervasiveConnect connection) :
            base()
        {
            // Looks up the file number for MASTER.JCM through the connection and opens the session
            // on its data folder; a result of 0 leaves the repository in its no-file state.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));            
        }
        #endregion

        #region Entity Access
        private JCCategoryDataMapper _dataMapper;

        private JCCategoryDataMapper DataMapper
        {
            // Created on first use and then shared by every record this repository builds.
            get { return _dataMapper ?? (_dataMapper = new JCCategoryDataMapper()); }
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // The folder opens in read cursor mode with empty strings for the last two arguments;
            // this folder and the file number feed each later record.
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder,Sage.Data.CRE.Transactional.CursorMode.Read, "", "");
            _fileNum = fileNum;
        }

        public override JCCategory Get(JCCategoryKey key)
        {
            if (_fileNum == 0)
                return null;
            // Only the primary key is set on the probe entity; the exact-match fetch fills Data
            // with the stored record, which is tagged with this repository's name before it is
            // returned.
            var moRecord = new GenericRecord<JCCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCategory { PrimaryKey = key } };
            if (moRecord.FetchEQ())
            {
                moRecord.Data.RepositoryQualifiedName = QName;
                return moRecord.Data;
            }
            return null;
        }

        public override void Add(JCCategory entity)
        {
            if (_fileNum == 0)
                return;
            // The entity is inserted as given and then read back by its key; if that read fails,
            // the insert is treated as a conflict and a DataException is thrown.
            var MyRecord = new GenericRecord<JCCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            MyRecord.Insert();
            if (!MyRecord.FetchEQ())
                throw new DataException(string.Format("Data Conflict: JCCategory could not be added."));
        }

        public override void Remove(JCCategoryKey key)
        {
            if (_fileNum == 0)
                return;
            var moRecord = new GenericRecord<JCCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCategory { PrimaryKey = key } };
            // The record is fetched with a lock, the same call Update marks as lock-and-fetch, and
            // deleted only when found; a missing key is silently ignored.
            if (moRecord.FetchEQ(0, true))
                moRecord.Delete();
        }

        public override void Update(JCCategory entity)
        {
            if (_fileNum == 0)
                return;
            // Only the key goes into the probe, so the locked fetch loads the stored copy, whose
            // timestamp is then compared with the caller's.
            var MyRecord = new GenericRecord<JCCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCategory { PrimaryKey = entity.PrimaryKey } };
            //Lock and Fetch
            if (MyRecord.FetchEQ(0, true))
            {
                //Verify our time stamp
                if (MyRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    // On a timestamp match the caller's entity replaces the stored data and is
                    // written, and the follow-up fetch rereads it from the file.
                    MyRecord.Data = entity;
                    MyRecord.Update();
                    MyRecord.FetchEQ();
                }                        
                else
                {
                    // On a mismatch the lock is released before throwing, and the exception
                    // carries the stored record; when the locked fetch finds nothing, the same
                    // exception is thrown with null.
                    MyRecord.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCCategory has changed."), MyRecord.Data);
                }
            }
            else
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCCategory has changed."), null);
        }

        public override void Initialize(JCCategory entity)
        {
            // Tags the entity with this repository's name and sets its edited state to NonMember;
            // nothing is read from the file.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.NonMember;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }
        #endregion

        #region Entity-Specific CRUD

        public IEnumerable<JCCategory> GetListByJobAndCostCode(string job, string costCode)
        {
            // Passing null means there is no limit on the number of results.
            return GetListByJobAndCostCode(job, costCode, null);
        }

        public IEnumerable<JCCategory> GetListByJobAndCostCode(string job, string costCode, int take)
        {
            // The cast selects the private int? overload; without it the call would bind to this
            // same int overload and recurse endlessly.
            return GetListByJobAndCostCode(job, costCode, (int?)take);
        }

        public IEnumerable<JCCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode)
        {
            return GetListByJobAndExtraAndCostCode(job, extra, costCode, null);
        }

        public IEnumerable<JCCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int take)
        {
            // Cast to int? for the same overload reason as the job and cost code version.
            return GetListByJobAndExtraAndCostCode(job, extra, costCode, (int?)take);
        }
        private IEnumerable<JCCategory> GetListByJobAndCostCode(string job, string costCode, int? take)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var entities = new List<JCCategory>();
            // The probe holds only job and cost code, so FetchGE seeks to the first record at or
            // after that partial key.
            var myRecord = new GenericRecord<JCCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCategory { Job = job, CostCode = costCode } };

            if (myRecord.FetchGE())
            {
                do
                {
                    // take is decremented before each record is examined: take 2 admits two
                    // records and stops on the third, take 0 returns none, and null sets no limit.
                    if (take.HasValue)
                        if (--take < 0)
                            break;
                    // The scan stops at the first record whose job or cost code differs, so only
                    // the run that begins at the seek position is returned.
                    if (myRecord.Data.Job.Equals(job) && myRecord.Data.CostCode.Equals(costCode))
                        entities.Add(myRecord.Data);
                    else
                        break;
                    // A fresh entity goes into Data before the next fetch, so the object already
                    // added to the list is not reused for the following record.
                    myRecord.Data = new JCCategory();
                } while (myRecord.FetchNext());
            }
            return entities;
        }

        private IEnumerable<JCCategory> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int? take)
        {
            if (_fileNum == 0)
                throw new NotImplementedException();

            var entities = new List<JCCategory>();
            // Same walk as the job and cost code list, with extra added both to the seek key and
            // to the match test.
            var myRecord = new GenericRecord<JCCategory>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCategory { Job = job, Extra = extra, CostCode = costCode } };

            if (myRecord.FetchGE())
            {
                do
                {
                    if (take.HasValue)
                        if (--take < 0)
                            break;
                    if (myRecord.Data.Job.Equals(job) && (myRecord.Data.Extra.Equals(extra) && myRecord.Data.CostCode.Equals(costCode)))
                        entities.Add(myRecord.Data);
                    else
                        break;
                    myRecord.Data = new JCCategory();
                } while (myRecord.FetchNext());
            }
            return entities;
        }
        #endregion

   }
}
