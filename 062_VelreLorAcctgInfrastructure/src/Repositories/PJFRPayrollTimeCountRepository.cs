using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// A repository that deals with looking up and saving data from PJFRPayrollTimeCount.
    /// </summary>
    public class PJFRPayrollTimeCountRepository : RepositoryBase<PJFRPayrollTimeCount, PJFRPayrollTimeCountKey>, IPJFRPayrollTimeCountRepository, IObservationCountRepository
    {
        #region Private fields

        private const String QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRPayrollTimeCountRepository";
        private const Int32 RecordNum = 13;

        private PJFRPayrollTimeCountDataMapper _dataMapper;
        private PJFRPayrollTimeCountDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PJFRPayrollTimeCountDataMapper()); }
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Counts the payroll time entries for one field report. It throws if no session is open.
        /// </summary>
        public int GetObservationCount(double frid)
        {
            return GetListByFieldReport(frid).Count();
        }

        /// <summary>
        /// Scans key 18 from the given field report index and collects entries until the index
        /// changes. A report with no entries yields an empty list.
        /// </summary>
        private IEnumerable<PJFRPayrollTimeCount> GetListByFieldReport(double fieldReportIndex)
        {
            // Throws when no file is open, so a missing session is not mistaken for zero entries.
            if (_fileNum == 0) throw new NotImplementedException();

            var ft = new List<PJFRPayrollTimeCount>();
            var genericRecord = new GenericRecord<PJFRPayrollTimeCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRPayrollTimeCount { Field_Report_Index = fieldReportIndex }
            };
            // The field report index for payroll time entries is key 18 in this record type.
            Boolean keyFound = genericRecord.FetchGE(18, false); // Field_Report_Index
            // Matching uses exact double equality on Field_Report_Index.
            while (keyFound && genericRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                ft.Add(genericRecord.Data);
                // A new object per fetch keeps each list element distinct from the next record
                // read.
                genericRecord.Data = new PJFRPayrollTimeCount();
                keyFound = genericRecord.FetchNext(18);
            }
            return ft;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs an empty PJFRPayrollTimeCountRepository. The OpenSession method must be called.
        /// </summary>
        public PJFRPayrollTimeCountRepository()
        {
        }

        /// <summary>
        /// Constructs a PJFRPayrollTimeCountRepository that opens initially.
        /// </summary>
        /// <param name="connection">
        /// The connection to the Btrieve file.
        /// </param>
        public PJFRPayrollTimeCountRepository(IPervasiveConnect connection)
        {
            // Payroll time entries are record type 13 within FIELDREPORTS.PJF.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", 0));
        }

        #endregion

        #region IRepositoryBase Members

        /// <summary>
        /// Opens a data session to communicate with Btrieve
        /// </summary>
        /// <param name="dataFolder">The folder path to the data files.</param>
        /// <param name="fileNum">The file handle number to use for this session.</param>
        public override void OpenSession(String dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Gets the specified payroll time count record from the database.
        /// </summary>
        /// <param name="key">The key of the payroll time count record to find.</param>
        /// <returns>The selected payroll time count record.</returns>
        public override PJFRPayrollTimeCount Get(PJFRPayrollTimeCountKey key)
        {
            // Returns null both with no session and when no record matches key 0.
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRPayrollTimeCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRPayrollTimeCount
                    {
                        PrimaryKey = key
                    }
                };
                if (genericRecord.FetchEQ(0))
                {
                    genericRecord.Data.RepositoryQualifiedName = QName;
                    return genericRecord.Data;
                }
            }

            return null;
        }


        /// <summary>
        /// Adds the specified payroll time count record in the database.
        /// </summary>
        /// <param name="entity">The payroll time count record to be added to the database.</param>
        public override void Add(PJFRPayrollTimeCount entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRPayrollTimeCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                genericRecord.Insert();

                // A read-back on the primary key after the insert confirms the add. If it fails, a
                // DataException is thrown.
                if (!genericRecord.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: PJFRPayrollTimeCount could not be added."));
                }
            }
        }


        /// <summary>
        /// Removes the payroll time count record that matches the key from the database.
        /// </summary>
        /// <param name="key">The key of the payroll time count record to remove.</param>
        public override void Remove(PJFRPayrollTimeCountKey key)
        {
            // No error is raised when the key is absent or no session is open.
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRPayrollTimeCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRPayrollTimeCount
                    {
                        PrimaryKey = key
                    }
                };
                // The matching record is locked by this fetch and then deleted.
                if (genericRecord.FetchEQ(0, true))
                {
                    genericRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the specified payroll time count record in the database.
        /// </summary>
        /// <param name="entity">The payroll time count record to be updated.</param>
        public override void Update(PJFRPayrollTimeCount entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRPayrollTimeCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRPayrollTimeCount { PrimaryKey = entity.PrimaryKey }
                };
                // Fetching with a lock keeps the timestamp comparison and the write together.
                if (genericRecord.FetchEQ(0, true))
                {
                    // Optimistic check: the update proceeds only if the stored DateTimeStamp
                    // equals the one the caller holds.
                    if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genericRecord.Data = entity;
                        genericRecord.Update();
                        // Reads the record back by primary key after the update.
                        genericRecord.FetchEQ(0);
                    }
                    else //We found the entity, but it has changed.
                    {
                        // Frees the lock from the fetch so a failed update leaves nothing locked.
                        genericRecord.UnlockAllRecords();
                        // The stored version of the record travels with the exception.
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFRPayrollTimeCount has changed."), genericRecord.Data);
                    }
                }
                else //We couldn't find the entity, so it has been deleted.
                {
                    // Here the conflict carries null, marking the record as deleted rather than
                    // changed.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFRPayrollTimeCount has changed."), null);
                }
            }
        }


        /// <summary>
        /// Gets the length of the database field that is represented by the supplied property name.
        /// </summary>
        /// <param name="propertyName">Name of the property for the attribute to get the length for.</param>
        /// <returns>The length of the field. Returns zero if the x$File entries do not exist for
        /// this table. If this also throws a general exception then the supplied property name
        /// is invalid and should be removed from the call.</returns>
        public UInt16 GetFieldLength<PJFRPayrollTimeCount>(String propertyName)
        {
            // Any failure in the lookup, or a missing session, gives a length of zero.
            UInt16 fieldLength = 0; // Initialize just in case of fall-through below.
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PJFRPayrollTimeCount> genericRecord = new GenericRecord<PJFRPayrollTimeCount>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    String fieldName = DataMapper.GetFieldMapping(propertyName);
                    Int32 fieldNum = genericRecord.Dictionary.GetFieldNum(fieldName);
                    FieldDef defn1 = genericRecord.Dictionary.GetFieldDef(fieldNum);
                    // The dictionary field length is narrowed to UInt16.
                    fieldLength = (UInt16)defn1.FieldLength;
                }
                catch (System.Exception) { } // Do nothing if fails.
            }
            return fieldLength;
        }


        /// <summary>
        /// Initializes the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public override void Initialize(PJFRPayrollTimeCount entity)
        {
            // Sets this repository's name on the entity and gives it the NotApplicable edited
            // state.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.NotApplicable;
        }


        /// <summary>
        /// Gets the repository qualified name.
        /// </summary>
        public override String QualifiedName
        {
            get { return QName; }
        }


        #endregion
    }
}
