/*
 * Reads and writes JCMCategoryListForPJF records in MASTER.JCM, record number 4, and adds a range
 * query that returns the records for one job, extra and cost code. The query seeds a GenericRecord
 * with those three values, positions it with FetchGE on key 0, and moves forward with FetchNext
 * until a record stops matching or the optional take limit runs out. The single-record operations
 * each build a fresh GenericRecord over the session's data folder and file number. When the file
 * number is zero, they skip storage, but the list query throws instead. Update is guarded by a
 * DateTimeStamp comparison.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMCategoryListForPJFRepository : RepositoryBase<JCMCategoryListForPJF,JCMCategoryListForPJFKey>, IJCMCategoryListForPJFRepository
    {
        /// <summary>
        /// Get stamps this onto returned entities and Initialize onto new ones.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCategoryListForPJFRepository";
        /// <summary>
        /// Record number used for every GenericRecord built here; the file number comes from the
        /// session.
        /// </summary>
        private const int RecordNum = 4;

        private JCMCategoryListForPJFDataMapper _dataMapper;

        /// <summary>
        /// Returns every matching record with no cap.
        /// </summary>
        public IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode)
        {
            return GetListByJobAndExtraAndCostCode(job, extra, costCode, null);
        }

        /// <summary>
        /// Caps the result at take records; a take of 0 or less returns an empty list.
        /// </summary>
        public IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int take)
        {
            return GetListByJobAndExtraAndCostCode(job, extra, costCode, (int?)take);
        }

        private IEnumerable<JCMCategoryListForPJF> GetListByJobAndExtraAndCostCode(string job, string extra, string costCode, int? take)
        {
            // Unlike Get, which returns null when there is no session, this query throws when the
            // file number is zero.
            if (_fileNum == 0)
                throw new NotImplementedException();

            var resultList = new List<JCMCategoryListForPJF>();
            // Only the three match fields are filled in, so FetchGE starts at the first record at
            // or after these values in key 0 order.
            var genRec = new GenericRecord<JCMCategoryListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCategoryListForPJF() { Job = job, Extra = extra, Cost_Code = costCode } };

            for (var continued = genRec.FetchGE(0); continued; continued = genRec.FetchNext(0))
            {
                // The limit is checked before each record: with take 2 the first record passes (2
                // to 1), the second passes (1 to 0), and the third sees 0 and stops, so at most
                // two records are returned.
                if (take != null)
                {
                    if (take-- <= 0)
                        break;
                }
                // The first record whose job, extra or cost code differs ends the scan, so the
                // result depends on matching records sitting next to each other in key 0 order
                // from the starting position.
                if (genRec.Data.Job.Equals(job) && genRec.Data.Extra.Equals(extra) && genRec.Data.Cost_Code.Equals(costCode))
                {
                    resultList.Add(genRec.Data);
                    // A fresh object becomes the fetch target so the next FetchNext does not write
                    // into the entity already added to the list.
                    genRec.Data = new JCMCategoryListForPJF();
                }
                else
                {
                    break;
                }
            }
            return resultList;
        }

        #region Constructor

        public JCMCategoryListForPJFRepository()
        {
        }

        /// <summary>
        /// Instantiates a JCMCategoryListForPJFRepository object based on an IPervasiveConnect object.
        /// </summary>
        /// <param name="connection">An IPervasiveConnect instance.</param>
        /// 
        public JCMCategoryListForPJFRepository(IPervasiveConnect connection)
        {
            // The file number for MASTER.JCM comes from the connection; if it is 0, the
            // single-record operations skip storage.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

        #endregion  Constructor

        #region Required Overrides

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadWrite);
            _fileNum = fileNum;
        }

        public override JCMCategoryListForPJF Get(JCMCategoryListForPJFKey key)
        {
            // With no session the method returns null; otherwise it fetches by primary key on key
            // 0 and tags the result.
            if (_fileNum != 0)
            {
                GenericRecord<JCMCategoryListForPJF> genRec = new GenericRecord<JCMCategoryListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCategoryListForPJF() { PrimaryKey = key } };
                if (genRec.FetchEQ(0))
                {
                    genRec.Data.RepositoryQualifiedName = QName;
                    return genRec.Data;
                }
            }
            return null;
        }


        public override void Add(JCMCategoryListForPJF entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCMCategoryListForPJF> genRec = new GenericRecord<JCMCategoryListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                // Reading the record back by key after Insert confirms it exists; if it cannot be
                // found, a DataException is thrown.
                genRec.Insert();
                if (!genRec.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: JCMCategoryListForPJF could not be added."));
                }
            }
        }

        public override void Remove(JCMCategoryListForPJFKey key)
        {
             if (_fileNum != 0)
             {
                 GenericRecord<JCMCategoryListForPJF> genRec = new GenericRecord<JCMCategoryListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCategoryListForPJF() { PrimaryKey = key } };
                 // A key that is not found leaves the file unchanged and raises no error.
                 if (genRec.FetchEQ(0, true))
                 {
                     genRec.Delete();
                 }
             }
        }

        public override void Update(JCMCategoryListForPJF entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCMCategoryListForPJF> genRec = new GenericRecord<JCMCategoryListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCategoryListForPJF() { PrimaryKey = entity.PrimaryKey } };
                // If the stored record is missing, the update is reported as a conflict with no
                // current object.
                if (genRec.FetchEQ(0, true))
                {
                    // The write proceeds only if the stored DateTimeStamp still equals the
                    // caller's, so a record changed after the caller loaded it is rejected.
                    if (genRec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genRec.Data = entity;
                        genRec.Update();
                        // Fetches again by key after the write; Data at this point is the caller's
                        // entity object.
                        genRec.FetchEQ(0);
                    }
                    else
                    {
                        // Records are released before the conflict is thrown, and the exception
                        // carries the stored copy.
                        genRec.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCategoryListForPJF has changed."), genRec.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCategoryListForPJF has changed."), null);
                }
            }
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// The property is mapped to a file field and its length is read from the record
        /// dictionary; with no session or on any exception the result is 0.
        /// </summary>
        public ushort GetFieldLength<JCMCategoryListForPJF>(string propertyName)
        {
            ushort fieldLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var genRec = new GenericRecord<JCMCategoryListForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = genRec.Dictionary.GetFieldNum(fieldName);
                    fieldLength = (ushort)genRec.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception)
                {
                }
            }
            return fieldLength;
        }

        /// <summary>
        /// Prepares a new entity by tagging it with this repository's name and marking it New.
        /// </summary>
        public override void Initialize(JCMCategoryListForPJF entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// Created once on first access and reused afterwards.
        /// </summary>
        private JCMCategoryListForPJFDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new JCMCategoryListForPJFDataMapper()); }
        }
        #endregion Required Overrides
    }
}
