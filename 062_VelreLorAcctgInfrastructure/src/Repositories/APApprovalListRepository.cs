/*
 * Reads, adds and removes APApprovalList records, keyed by a string, in MASTER.APM through
 * GenericRecord and a lazily built APApprovalListDataMapper. Get, Add, Remove and
 * GetAllAPApprovalList act only when the file number is nonzero. Update and Initialize throw
 * NotSupportedException, so entries can be added or deleted but not edited.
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
    public class APApprovalListRepository : RepositoryBase<APApprovalList, string>, IAPApprovalListRepository
    {
        /// <summary>
        /// Stamped onto each fetched entity as RepositoryQualifiedName and returned by
        /// QualifiedName.
        /// </summary>
        const string QName = "VelreLor.AcctgInfrastructure.Repositoriess.APApprovalListRepository";
        const int RecordNum = 12;

        private APApprovalListDataMapper _dataMapper;
        public override string QualifiedName => QName;


        public APApprovalListDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new APApprovalListDataMapper()); }
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Fetches the exact key match on index 0; returns null when nothing matches or no file is
        /// open.
        /// </summary>
        public override APApprovalList Get(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<APApprovalList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new APApprovalList { PrimaryKey = key }
                };
                if (record.FetchEQ(0))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when no file is open. Otherwise it inserts, then reads the entry back by
        /// key with the second argument set to false, and throws a DataException if the entry
        /// cannot be found.
        /// </summary>
        public override void Add(APApprovalList entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<APApprovalList>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                record.Insert();
                var retrieved = record.FetchEQ(0, false);
                if (!retrieved)
                {
                    throw new DataException("Data Conflict: APApprovalList could not be added.");
                }
            }
        }

        /// <summary>
        /// Fetches with the second argument set to true before deleting; an unknown key is ignored.
        /// </summary>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<APApprovalList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new APApprovalList { PrimaryKey = key }
                };
                if (record.FetchEQ(0, true))
                {
                    record.Delete();
                }
            }
        }

        public override void Update(APApprovalList entity)
        {
            throw new NotSupportedException();
        }

        public override void Initialize(APApprovalList entity)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This method is used to return all APAPprovalList records in the APApprovalList table.
        /// </summary>
        /// <returns>All APApprovalList records</returns>
        public IEnumerable<APApprovalList> GetAllAPApprovalList()
        {
            // Returns an empty list when no file is open or the file has no records.
            var list = new List<APApprovalList>();

            if (_fileNum != 0)
            {
                var record = new GenericRecord<APApprovalList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new APApprovalList()
                };
                // Walks index 0 from its first entry, adding each one until FetchNext reports no
                // more.
                bool retrieved = record.FetchFirst(0);
                while (retrieved)
                {
                    record.Data.RepositoryQualifiedName = QName;
                    list.Add(record.Data);

                    // Gives the next fetch its own object, so the entry already added to the list
                    // keeps its values.
                    record.Data = new APApprovalList();
                    retrieved = record.FetchNext(0);
                }
            }

            return list;
        }


        public APApprovalListRepository() : base() { }
        /// <summary>
        /// Opens the session on MASTER.APM within the connection's data folder.
        /// </summary>
        public APApprovalListRepository(IPervasiveConnect connection)
        {
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.APM"));

        }
    }
}
