/*
 * Reads and writes contract records, keyed by a string, using record number 1 of the same
 * ACTIVE.CNC file that CNContractItemRepository opens with record number 10. Each call builds a
 * GenericRecord from _fileNum and _dataFolder, which OpenSession sets. While _fileNum is 0, each
 * call returns null or does nothing. Update only writes when the stored DateTimeStamp matches the
 * entity's.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Data;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class CNContractRepository : RepositoryBase<CNContract, string>, ICNContractRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.CNContractRepository";

        private const int RecordNum = 1;

        private DataMappers.CNContractDataMapper _dataMapper;

        public CNContractRepository()
        {
        }

        public CNContractRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("ACTIVE.CNC", 0));
        }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ISAMCursor);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Fetches on index 0 with a probe entity that holds only the key; if no record matches,
        /// null is returned.
        /// </summary>
        public override CNContract Get(string key)
        {
            if (_fileNum == 0)
            {
                return null;
            }

            GenericRecord<CNContract> record = new GenericRecord<CNContract>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContract() {PrimaryKey = key}
            };

            bool result = record.FetchEQ(0);
            if (!result)
            {
                return null;
            }

            record.Data.RepositoryQualifiedName = QName;

            return record.Data;
        }

        /// <summary>
        /// Reads the row back by its key after Insert and throws a DataException if it cannot be
        /// found.
        /// </summary>
        public override void Add(CNContract entity)
        {
            if (_fileNum == 0) return;
            GenericRecord<CNContract> record = new GenericRecord<CNContract>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = entity,
            };
            record.Insert();
            var result = record.FetchEQ(0);
            if (result == false)
            {
                throw new DataException(string.Format("Data Conflict: CNContract could not be added."));
            }
        }

        /// <summary>
        /// A missing key is ignored silently.
        /// </summary>
        public override void Remove(string key)
        {
            if (_fileNum == 0) return;
            GenericRecord<CNContract> record = new GenericRecord<CNContract>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContract() {PrimaryKey = key}
            };
            var result = record.FetchEQ(0, true);
            if (result)
            {
                record.Delete();
            }
        }

        /// <summary>
        /// If the DateTimeStamp values differ, the records are released and the exception carries
        /// the stored contract; if no record is found, the exception carries null.
        /// </summary>
        public override void Update(CNContract entity)
        {
            if (_fileNum == 0) return;
            GenericRecord<CNContract> record = new GenericRecord<CNContract>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new CNContract() {PrimaryKey = entity.PrimaryKey}
            };
            var result = record.FetchEQ(0, true);
            if (result)
            {
                if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                {
                    record.Data = entity;
                    record.Update();
                    record.FetchEQ(0);
                }
                else
                {
                    record.UnlockAllRecords();
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  CNContract has changed."), record.Data);
                }
            }
            else
            {
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  CNContract has changed."), null);
            }
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// The mapper is built on first access and reused by every later call in this instance.
        /// </summary>
        private DataMappers.CNContractDataMapper DataMapper => _dataMapper ?? (_dataMapper = new DataMappers.CNContractDataMapper());
    }
}
