/*
 * Reads, adds and removes JCCategoryList rows stored as record type 4 in a job-cost file, which
 * the connection constructor opens from the file number of "MASTER.JCM". Every method builds a new
 * GenericRecord with one lazily created mapper. With file number 0, Get returns null, Add and
 * Remove do nothing, and each enumeration yields nothing. The enumeration methods are iterators
 * that read only while enumerated: a full scan, a scan of one job, extra and cost code, and
 * forward and backward pages around a key, limited by a count. Update and Initialize throw
 * NotImplementedException.
 */
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCCategoryListRepository : RepositoryBase<JCCategoryList, JCCategoryListKey>, IJCCategoryListRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCCategoryListRepository";
        private const int RecordNum = 4;
        private JCCategoryListDataMapper _dataMapper;

        //Repository
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ForwardOnly);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Returns null when the key is absent; a found entity is stamped with this repository's
        /// name.
        /// </summary>
        public override JCCategoryList Get(JCCategoryListKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCCategoryList {PrimaryKey = key}
                };
                if (record.FetchEQ())
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        public override void Add(JCCategoryList entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                // After the insert the row is read back by key, and if that fails a DataException
                // is raised.
                record.Insert();
                if (!record.FetchEQ())
                    // Get server side tracking data
                {
                    throw new DataException($"Data Conflict: {"JCCategoryList"} could not be added.");
                }
            }
        }

        /// <summary>
        /// Only a row found by key is deleted; an absent key is ignored without error.
        /// </summary>
        public override void Remove(JCCategoryListKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCCategoryList {PrimaryKey = key}
                };
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(JCCategoryList entity)
        {
            throw new System.NotImplementedException();
        }

        public override void Initialize(JCCategoryList entity)
        {
            throw new System.NotImplementedException();
        }

        public override string QualifiedName => QName;

        private JCCategoryListDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new JCCategoryListDataMapper()); }
        }

        public IEnumerable<JCCategoryList> GetAllJCCategoryList()
        {
            if (_fileNum == 0)
                yield break;

            var record = new GenericRecord<JCCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCCategoryList()
            };
            var fetch = record.FetchFirst();
            while (fetch)
            {
                yield return record.Data;
                record.Data = new JCCategoryList();
                fetch = record.FetchNext();
            }
        }

        public IEnumerable<JCCategoryList> GetJCCategoryListByJobExtraCostCode(string job, string extra, string costcode)
        {
            // Job and cost code must be non-empty or nothing is yielded; extra may be empty.
            if (_fileNum == 0 || string.IsNullOrEmpty(job) || string.IsNullOrEmpty(costcode))
                yield break;

            var record = new GenericRecord<JCCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCCategoryList()
            };
            record.Data.Job = job;
            record.Data.Extra = extra;
            record.Data.CostCode = costcode;
            // FetchGE starts at the first row at or after the three values, and the loop stops at
            // the first row whose job, extra or cost code differs, so matching rows must be
            // contiguous in that key order.
            var fetch = record.FetchGE();
            while (fetch)
            {
                if (record.Data.Job != job || record.Data.Extra != extra || record.Data.CostCode != costcode)
                    yield break;

                yield return record.Data;
                record.Data = new JCCategoryList();
                fetch = record.FetchNext();
            }
        }

        /// <summary>
        /// A null key starts at the first record; otherwise reading starts strictly after the key,
        /// so passing the last key of one page fetches the next page.
        /// </summary>
        public IEnumerable<JCCategoryList> GetAllJCCategoryListGTKey(JCCategoryListKey key, int take)
        {
            if (_fileNum == 0)
                yield break;

            var record = new GenericRecord<JCCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCCategoryList { PrimaryKey = key }
            };
            var fetch = key == null ? record.FetchFirst() : record.FetchGT();
            
            // The count is decremented before each test, so take 3 passes with take at 2, 1 and 0
            // and yields at most three rows; take 0 or a negative count yields none.
            while (fetch && --take >= 0)
            {
                yield return record.Data;
                record.Data = new JCCategoryList();
                fetch = record.FetchNext();
            }
        }

        public IEnumerable<JCCategoryList> GetAllJCCategoryListLTKey(JCCategoryListKey key, int take)
        {
            if (_fileNum == 0)
                yield break;

            var record = new GenericRecord<JCCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new JCCategoryList { PrimaryKey = key }
            };
            // The cursor is placed on the key, or on the next greater key when it is absent, and one
            // record is stepped back, so the key's own record is excluded; with no greater key the
            // last record starts. Rows come in descending key order.
            var fetch = record.FetchGE() ? record.FetchPrevious() : record.FetchLast();
            // Passing the lowest key of the current page fetches the page before it, in descending
            // order, with take limiting rows as in the forward method.
            while (fetch && --take >= 0)
            {
                yield return record.Data;
                record.Data = new JCCategoryList();
                fetch = record.FetchPrevious();
            }
        }

        public JCCategoryListRepository()
        {
        }

        public JCCategoryListRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }
    }
}
