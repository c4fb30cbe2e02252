/*
 * Reads, adds and deletes job-extra list rows stored as record type 2 of the MASTER.JCM file, and
 * walks those rows as forward or backward sequences for paging and for listing one job. Every
 * method builds a fresh GenericRecord from the stored file number, the data folder and a lazily
 * created mapper, so no cursor carries over between calls. Each operation does nothing, or yields
 * nothing, while the file number is 0. That is the state after the parameterless constructor until
 * OpenSession is called. The listing methods are iterators, so no fetch runs until the caller
 * starts enumerating.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCExtraListRepository : RepositoryBase<JCExtraList, JCJobExtraKey>, IJCExtraListRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCExtraListRepository";
        /// <summary>
        /// Passed as the record number to every GenericRecord this class builds.
        /// </summary>
        private const int RecordNum = 2;

        private JCExtraDataListMapper _dataMapper;

        public JCExtraListRepository()
        {
        }

        public JCExtraListRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        public override string QualifiedName => QName;

        /// <summary>
        /// Created on first use, then reused by every record this instance builds.
        /// </summary>
        private JCExtraDataListMapper DataMapper => _dataMapper ?? (_dataMapper = new JCExtraDataListMapper());

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        public override JCExtraList Get(JCJobExtraKey key)
        {
            // A zero file number means no session was opened, so null is returned without touching
            // the data layer.
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCExtraList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCExtraList
                    {
                        PrimaryKey = key
                    }
                };

                if (record.FetchEQ())
                {
                    // Set only on a found row, so the returned entity names the repository that
                    // loaded it.
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        public override void Add(JCExtraList entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCExtraList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                // Reading the key back after Insert confirms the row was stored; a failed read
                // becomes a DataException rather than a silent loss.
                if (!record.FetchEQ())
                {
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", "JCExtra"));
                }
            }
        }

        public override void Remove(JCJobExtraKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCExtraList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCExtraList
                    {
                        PrimaryKey = key
                    }
                };

                // The row is locked as it is fetched, before Delete; an absent key leaves the
                // method with no error.
                if (record.FetchEQ(doLock: true))
                {
                    record.Delete();
                }
            }
        }

        public IEnumerable<JCExtraList> GetAllJCExtraList()
        {
            if (_fileNum == 0)
                yield break;

            var record = new GenericRecord<JCExtraList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCExtraList() };
            if (!record.FetchFirst())
                yield break;

            do
            {
                yield return record.Data;
                // A new instance replaces Data after each yield, so the next fetch does not
                // overwrite the object the caller already holds.
                record.Data = new JCExtraList();
            } while (record.FetchNext());
        }

        public IEnumerable<JCExtraList> GetJCExtraListByJob(string job)
        {
            if (_fileNum == 0 || String.IsNullOrEmpty(job))
                yield break;

            var record = new GenericRecord<JCExtraList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCExtraList() };
            // Only Job is set, so FetchGE lands on the first row at or after that job. The loop
            // stops at the first row whose Job differs, which relies on one job's rows sitting
            // together in key order.
            record.Data.Job = job;
            if (!record.FetchGE())
                yield break;

            do
            {
                if (record.Data.Job != job)
                    yield break;

                yield return record.Data;
                record.Data = new JCExtraList();
            } while (record.FetchNext());
        }

        public bool ExtraExistsForJob(string job)
        {
            if (_fileNum == 0 || String.IsNullOrEmpty(job))
                return false;

            var record = new GenericRecord<JCExtraList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCExtraList { Job = job } };

            // True only when the first row at or after the job key belongs to that job; a row of a
            // later job does not count.
            return record.FetchGE() && record.Data.Job == job;
        }

        public IEnumerable<JCExtraList> GetAllJobExtrasGTKey(JCJobExtraKey key, int take)
        {
            if (_fileNum == 0)
                yield break;

            var record = new GenericRecord<JCExtraList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCExtraList { PrimaryKey = key } };
            // A null key starts at the first row. Otherwise FetchGT starts strictly after the
            // given key, so the row for that key is left out.
            bool gotData = key == null ? record.FetchFirst() : record.FetchGT();

            // The pre-decrement caps the output at take rows: take 3 yields at most 3 rows, and
            // take 0 or less yields none.
            while (gotData && --take >= 0)
            {
                yield return record.Data;
                record.Data = new JCExtraList();
                gotData = record.FetchNext();
            }
        }

        public IEnumerable<JCExtraList> GetAllJobExtrasLTKey(JCJobExtraKey key, int take)
        {
            if (_fileNum == 0)
                yield break;

            var record = new GenericRecord<JCExtraList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCExtraList { PrimaryKey = key } };
            // The cursor is placed on the key, or on the next greater key when it is absent, before
            // stepping back; with no greater key the last record starts.
            bool gotData = record.FetchGE() ? record.FetchPrevious() : record.FetchLast();

            // Rows come back in descending key order, with the same take limit as the forward
            // walk.
            while (gotData && --take >= 0)
            {
                yield return record.Data;
                record.Data = new JCExtraList();
                gotData = record.FetchPrevious();
            }
        }
    }
}
