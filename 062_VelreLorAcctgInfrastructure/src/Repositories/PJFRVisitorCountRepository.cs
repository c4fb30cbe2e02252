using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository implmentation for PJFRVisitorCount
    /// </summary>
    public class PJFRVisitorCountRepository : RepositoryBase<PJFRVisitorCount, PJFRVisitorCountKey>, IPJFRVisitorCountRepository, IObservationCountRepository
    {
        /// <summary>
        /// Stamped on entities returned by Get and by Initialize, so they can be matched back to
        /// this repository.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRVisitorCountRepository";
        /// <summary>
        /// Passed to every GenericRecord built here. The work-activities repository opens the same
        /// FIELDREPORTS.PJF file with a different number, so this value keeps visitor rows apart
        /// from other rows in that file.
        /// </summary>
        private const int RecordNum = 10;

        /// <summary>
        /// Created on first use by the DataMapper property, not in the constructor.
        /// </summary>
        private PJFRVisitorCountDataMapper _dataMapper;

        #region IObservationCountRepository
        /// <summary>
        /// Returns the count of Observations for the FieldReportIndex.
        /// </summary>
        /// <param name="frid"></param>
        /// <returns></returns>
        public int GetObservationCount(double frid)
        {
            // Returns 0 when the field report has no visitor rows. Throws NotImplementedException
            // if no session has been opened.
            return GetListByFieldReport(frid).Count();
        }

        private IEnumerable<PJFRVisitorCount> GetListByFieldReport(double fieldReportIndex)
        {
            // _fileNum stays 0 until OpenSession runs, as after the default constructor. Unlike
            // the other members, which then do nothing, this lookup throws.
            if (_fileNum == 0)
            {
                throw new NotImplementedException();
            }

            var retVal = new List<PJFRVisitorCount>();
            GenericRecord<PJFRVisitorCount> genericRecord =
                new GenericRecord<PJFRVisitorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRVisitorCount() { Field_Report_Index = fieldReportIndex }
                };
            // Key number used to read rows in Field_Report_Index order, so all rows of one report
            // are found one after another.
            const int indexByFRIndex = 14;
            // Starts at the first row whose index is greater than or equal to the requested one.
            // That row may belong to a later report, so the loop condition checks the index again.
            var succeeded = genericRecord.FetchGE(indexByFRIndex);
            // Stops at the end of the file or at the first row of another report. The double
            // values are compared for exact equality.
            for (; succeeded && genericRecord.Data.Field_Report_Index.Equals(fieldReportIndex); succeeded = genericRecord.FetchNext(indexByFRIndex))
            {
                retVal.Add(genericRecord.Data);
                // Gives the next fetch a fresh object, so the one just added to the list is not
                // reused for the next row.
                genericRecord.Data = new PJFRVisitorCount();
            }

            return retVal;
        }
        #endregion IObservationCountRepository

        /// <summary>
        /// default constructor
        /// </summary>
        public PJFRVisitorCountRepository() { }

        /// <summary>
        /// Overloaded constructor that supports opening the repository with an instance of IPervasiveConnect
        /// </summary>
        /// <param name="connection"></param>
        public PJFRVisitorCountRepository(IPervasiveConnect connection)
        {
            // The file number is looked up by file name from the connection.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF"));
        }

        /// <summary>
        /// Open a session for this repository
        /// </summary>
        /// <param name="dataFolder">pervasive datafolder</param>
        /// <param name="fileNum">file number for the table</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // A forward cursor is enough here because every read moves forward through the rows.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Forward);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Retrieve an individual PJFRVisitorCount 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override PJFRVisitorCount Get(PJFRVisitorCountKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJFRVisitorCount> genericRecord =
                    new GenericRecord<PJFRVisitorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJFRVisitorCount() { PrimaryKey = key }
                    };
                // Key 0 is the primary key. When no row matches, the method falls through and
                // returns null, as it also does when no session is open.
                if (genericRecord.FetchEQ(0))
                {
                    genericRecord.Data.RepositoryQualifiedName = QName;
                    return genericRecord.Data;
                }
            }
            return null;
        }


        /// <summary>
        /// Add the instance of PJFRVisitorCount to the data store.
        /// </summary>
        /// <param name="entity">the PJFRVisitorCount to add</param>
        public override void Add(PJFRVisitorCount entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJFRVisitorCount> genericRecord =
                    new GenericRecord<PJFRVisitorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = entity
                    };
                // The row is read back by primary key after the insert. If it cannot be found, a
                // DataException is raised rather than reporting success.
                genericRecord.Insert();
                if (!genericRecord.FetchEQ(0))
                    throw new DataException("Data Conflict: PJFRVisitorCount could not be added.");
            }
        }

        /// <summary>
        /// Remove the instance of PJFRVisitorCount from the data store.
        /// </summary>
        /// <param name="key">The primary key of the record to remove</param>
        public override void Remove(PJFRVisitorCountKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJFRVisitorCount> genericRecord =
                    new GenericRecord<PJFRVisitorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJFRVisitorCount() { PrimaryKey = key }
                    };
                // Reads with the lock flag set. When the key is not found, nothing is deleted and
                // no error is raised.
                if (genericRecord.FetchEQ(0, true))
                {
                    genericRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the PJFRVisitorCount.  
        /// </summary>
        /// <param name="entity">the PJFRVisitorCount to update</param>
        public override void Update(PJFRVisitorCount entity)
        {
            // This is an optimistic concurrency check. The save succeeds only if the stored
            // DateTimeStamp still equals the one the caller loaded.
            if (_fileNum != 0)
            {
                GenericRecord<PJFRVisitorCount> genericRecord =
                    new GenericRecord<PJFRVisitorCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJFRVisitorCount
                        {
                            PrimaryKey = entity.PrimaryKey
                        }
                    };
                // Reads and locks the stored row. If this read fails, the row is treated as
                // changed and a conflict is raised.
                var locked = genericRecord.FetchEQ(0, true);
                if (locked)
                {
                    if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genericRecord.Data = entity;
                        genericRecord.Update();
                        // Re-reads the row after saving, so the record holds the values as they
                        // are now stored.
                        genericRecord.FetchEQ(0);
                    }
                    else
                    {
                        // Releases the lock taken above before throwing, because the update will
                        // not go ahead.
                        genericRecord.UnlockAllRecords();
                        // Passes the stored row with the exception, so the caller can see the
                        // newer data.
                        throw new DataConflictWithObjectException("Data Conflict:  PJFRVisitorCount has changed.", genericRecord.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException("Data Conflict:  PJFRVisitorCount has changed.");
            }
        }

        /// <summary>
        /// Returns the field length for the given PJFRVisitorCount.  
        /// </summary>
        /// <returns>maximum size (in characters) for field</returns>
        public ushort GetFieldLength<PJFRVisitorCount>(string propertyName)
        {
            // Returns 0 when no session is open or when any step of the lookup fails, because
            // every exception is swallowed below.
            ushort fieldLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PJFRVisitorCount> genericRecord =
                        new GenericRecord<PJFRVisitorCount>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    // The mapper turns the property name into the name the file dictionary uses
                    // for that field.
                    string fieldNumber = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = genericRecord.Dictionary.GetFieldNum(fieldNumber);
                    fieldLength = (ushort)genericRecord.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception) { /* ignore failure */ }
            }
            return fieldLength;
        }

        /// <summary>
        /// Responsible for initializing the nested objects of PJFRVisitorCount.
        /// </summary>
        /// <param name="entity">The PJFRVisitorCount which needs initialization.</param>
        public override void Initialize(PJFRVisitorCount entity)
        {
            // Marks a newly created entity as unmodified and owned by this repository.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.NewUnmodified;
            // PJFRVisitorCount has no sub entities, so nothing to initialize.
        }

        /// <summary>
        /// Gets the QualifiedName of the Repository
        /// </summary>
        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Gets the Dictionary to use for mapping 
        /// between PJFRVisitorCounts and GenericRecords
        /// </summary>
        private PJFRVisitorCountDataMapper DataMapper
        {
            // Creates the mapper once and reuses it afterwards.
            get { return _dataMapper ?? (_dataMapper = new PJFRVisitorCountDataMapper()); }
        }

    }
}
