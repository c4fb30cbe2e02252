/*
 * Reads and deletes job cost code list records in MASTER.JCM through GenericRecord cursors built
 * from the stored file number, the read-mode folder, record number 3 and a lazily created mapper.
 * While the file number is 0, Get returns null, Add and Remove do nothing, and the queries yield
 * nothing or return false. The queries are lazy iterators: each walks the file forward or backward
 * from a seek position and reads records only as the caller enumerates. Each yielded record is a
 * fresh entity. Filtered queries stop at the first record that no longer matches, and paged ones
 * stop after take records.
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
    public class JCCostCodeListRepository : RepositoryBase<JCCostCodeList, JCJobCostCodeKey>, IJCCostCodeListRepository
    {
        const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCCostCodeListRepository";
        const Int32 RecordNum = 3;

        #region Constructors
        public JCCostCodeListRepository()
        {
            
        }

        public JCCostCodeListRepository(IPervasiveConnect connection) : 
            base()
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));            
        }
        #endregion

        #region Entity Access
        private JCCostCodeListDataMapper _dataMapper;

        private JCCostCodeListDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new JCCostCodeListDataMapper()); }
        }

        public override string QualifiedName => QName;


        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder,Sage.Data.CRE.Transactional.CursorMode.Read, "", "");
            _fileNum = fileNum;
        }

        public override JCCostCodeList Get(JCJobCostCodeKey key)
        {
            if (_fileNum == 0)
                return null;
            // Only the key is set; the exact-match fetch fills Data, which is tagged with this
            // repository's name before it is returned.
            var moRecord = new GenericRecord<JCCostCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCostCodeList { PrimaryKey = key } };
            if (moRecord.FetchEQ())
            {
                moRecord.Data.RepositoryQualifiedName = QName;
                return moRecord.Data;
            }
            return null;
        }

        public override void Add(JCCostCodeList entity)
        {
            if (_fileNum == 0)
                return;
            var MyRecord = new GenericRecord<JCCostCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
            // Inserted as given and read back by key; a failed read-back raises a DataException.
            MyRecord.Insert();
            if (!MyRecord.FetchEQ())
                throw new DataException(string.Format("Data Conflict: JCCostCode could not be added."));
        }

        public override void Remove(JCJobCostCodeKey key)
        {
            if (_fileNum == 0)
                return;
            var moRecord = new GenericRecord<JCCostCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCostCodeList { PrimaryKey = key } };
            // Fetched with a lock and deleted only when found; an absent key is ignored.
            if (moRecord.FetchEQ(0, true))
                moRecord.Delete();
        }

        public override void Update(JCCostCodeList entity)
        {
            throw new NotImplementedException();
        }

        public override void Initialize(JCCostCodeList entity)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<JCCostCodeList> GetAllJCCostCodeList()
        {
            if (_fileNum == 0)
                yield break;
            // FetchFirst starts at the first record in the file. Each yielded entity is replaced
            // before FetchNext, so callers that keep the results hold distinct objects.
            var myRecord = new GenericRecord<JCCostCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCostCodeList() };
            if (!myRecord.FetchFirst())
                yield break;
            do
            {
                yield return myRecord.Data;
                myRecord.Data = new JCCostCodeList();
            } while (myRecord.FetchNext());
        }


        public IEnumerable<JCCostCodeList> GetJCCostCodeListByJobandExtra(string job, string extra)
        {
            // A null or empty job yields nothing instead of starting a scan.
            if (_fileNum == 0 || string.IsNullOrEmpty(job))
                yield break;
            var myRecord = new GenericRecord<JCCostCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCostCodeList() };
            myRecord.Data.Job = job;
            myRecord.Data.Extra = extra;
            // FetchGE seeks to the first record at or after the job and extra; the loop ends at
            // the first record whose job or extra differs.
            if (!myRecord.FetchGE())
                yield break;
            do
            {
                if (!(myRecord.Data.Job == job) || !(myRecord.Data.Extra == extra))
                    yield break;
                yield return myRecord.Data;
                myRecord.Data = new JCCostCodeList();
            } while (myRecord.FetchNext());
        }
        public bool CostCodeExistsForJob(string job)
        {
            if (_fileNum == 0 || string.IsNullOrEmpty(job))
                return false;
            var myRecord = new GenericRecord<JCCostCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCostCodeList { Job = job } };
            // True only when the first record at or after the job-only key has exactly that job;
            // no further records are read.
            return myRecord.FetchGE() && myRecord.Data.Job == job;
        }

        public IEnumerable<JCCostCodeList> GetAllJobCostCodesGTKey(JCJobCostCodeKey key, int take)
        {
            if (_fileNum == 0)
                yield break;
            var myRecord = new GenericRecord<JCCostCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCostCodeList { PrimaryKey = key } };
            // A null key starts at the first record; otherwise FetchGT starts strictly after the
            // key, so the key's own record is excluded.
            var found = key == null ? myRecord.FetchFirst() : myRecord.FetchGT();
            // take is decremented before each yield: take 3 gives at most three records, and take
            // 0 or less gives none.
            while (found && --take >= 0)
            {
                yield return myRecord.Data;
                myRecord.Data = new JCCostCodeList();
                found = myRecord.FetchNext();
            }
        }

        public IEnumerable<JCCostCodeList> GetAllJobCostCodesLTKey(JCJobCostCodeKey key, int take)
        {
            if (_fileNum == 0)
                yield break;
            var myRecord = new GenericRecord<JCCostCodeList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCCostCodeList { PrimaryKey = key } };
            // The cursor is placed on the key, or on the next greater key when it is absent, and
            // one record is stepped back; with no greater key the last record starts. Rows are then
            // read backward, so the results come in descending key order.
            var found = myRecord.FetchGE() ? myRecord.FetchPrevious() : myRecord.FetchLast();
            // Example: with stored keys A, B and C and key B, the start is A, so only A is
            // returned. With a key between B and C, the start is B, which gives B and then A, up
            // to take records.
            while (found && --take >= 0)
            {
                yield return myRecord.Data;
                myRecord.Data = new JCCostCodeList();
                found = myRecord.FetchPrevious();
            }
        }
        #endregion


   }
}
