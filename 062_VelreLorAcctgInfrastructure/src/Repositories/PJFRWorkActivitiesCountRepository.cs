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
    /// Repository implmentation for PJFRWorkActivitiesCount
    /// </summary>
    public class PJFRWorkActivitiesCountRepository : RepositoryBase<PJFRWorkActivitiesCount, PJFRWorkActivitiesCountKey>, IPJFRWorkActivitiesCountRepository, IObservationCountRepository
    {
        #region constants and private members
        /// <summary>
        /// Stamped on entities returned by Get and by Initialize, so they can be matched back to
        /// this repository.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRWorkActivitiesCountRepository";
        /// <summary>
        /// Passed to every GenericRecord built here. The visitor repository opens the same
        /// FIELDREPORTS.PJF file with a different number, so this value keeps work-activity rows
        /// apart from other rows in that file.
        /// </summary>
        private const int RecordNum = 12;

        /// <summary>
        /// Created on first use by the DataMapper property.
        /// </summary>
        private PJFRWorkActivitiesCountDataMapper _dataMapper;
        #endregion constants and private members

        #region IObservationCountRepository
        /// <summary>
        /// Returns the count of Observations for the FieldReportIndex.
        /// </summary>
        /// <param name="frid"></param>
        /// <returns></returns>
        public int GetObservationCount(double frid)
        {
            // Returns 0 when the field report has no work-activity rows. Throws
            // NotImplementedException if no session has been opened.
            return GetListByFieldReport(frid).Count();
        }

        private IEnumerable<PJFRWorkActivitiesCount> GetListByFieldReport(double fieldReportIndex)
        {
            // _fileNum stays 0 until OpenSession runs. Here that case throws, while the other
            // members do nothing.
            if (_fileNum == 0)
            {
                throw new NotImplementedException();
            }

            var retVal = new List<PJFRWorkActivitiesCount>();
            GenericRecord<PJFRWorkActivitiesCount> genericRecord =
                new GenericRecord<PJFRWorkActivitiesCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRWorkActivitiesCount() { Field_Report_Index = fieldReportIndex }
                };
            // Key number used to read rows in Field_Report_Index order. It differs from the
            // visitor repository's key number.
            const int indexByFRIndex = 16;
            // Positions on the first row whose index is greater than or equal to the requested
            // one. That row may belong to another report, so the loop condition checks the index.
            var succeeded = genericRecord.FetchGE(indexByFRIndex);
            // Continues only while the rows belong to the requested report, and stops at the end
            // of the file. The doubles must match exactly.
            for (; succeeded && genericRecord.Data.Field_Report_Index.Equals(fieldReportIndex); succeeded = genericRecord.FetchNext(indexByFRIndex))
            {
                retVal.Add(genericRecord.Data);
                // Gives the next fetch a new object, so the entry already in the list is not
                // reused.
                genericRecord.Data = new PJFRWorkActivitiesCount();
            }

            return retVal;
        }
        #endregion IObservationCountRepository

        /// <summary>
        /// default constructor
        /// </summary>
        public PJFRWorkActivitiesCountRepository() { }

        /// <summary>
        /// Overloaded constructor that supports opening the repository with an instance of IPervasiveConnect
        /// </summary>
        /// <param name="connection"></param>
        public PJFRWorkActivitiesCountRepository(IPervasiveConnect connection)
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
            // A forward cursor is enough here because reads only move forward through the rows.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Forward);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Retrieve an individual PJFRWorkActivitiesCount 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override PJFRWorkActivitiesCount Get(PJFRWorkActivitiesCountKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJFRWorkActivitiesCount> genericRecord =
                    new GenericRecord<PJFRWorkActivitiesCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJFRWorkActivitiesCount() { PrimaryKey = key }
                    };
                // Key 0 is the primary key. Returns null when nothing matches or when no session
                // is open.
                if (genericRecord.FetchEQ(0))
                {
                    genericRecord.Data.RepositoryQualifiedName = QName;
                    return genericRecord.Data;
                }
            }
            return null;
        }


        /// <summary>
        /// Add the instance of PJFRWorkActivitiesCount to the data store.
        /// </summary>
        /// <param name="entity">the PJFRWorkActivitiesCount to add</param>
        public override void Add(PJFRWorkActivitiesCount entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJFRWorkActivitiesCount> genericRecord =
                    new GenericRecord<PJFRWorkActivitiesCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = entity
                    };
                // The row is confirmed by reading it back by primary key. If it cannot be found, a
                // DataException is raised.
                genericRecord.Insert();
                if (!genericRecord.FetchEQ(0))
                    throw new DataException("Data Conflict: PJFRWorkActivitiesCount could not be added.");
            }
        }

        /// <summary>
        /// Remove the instance of PJFRWorkActivitiesCount from the data store.
        /// </summary>
        /// <param name="key">The primary key of the record to remove</param>
        public override void Remove(PJFRWorkActivitiesCountKey key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<PJFRWorkActivitiesCount> genericRecord =
                    new GenericRecord<PJFRWorkActivitiesCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJFRWorkActivitiesCount() { PrimaryKey = key }
                    };
                // Reads with the lock flag set. A key that is not found leads to no delete and no
                // error.
                if (genericRecord.FetchEQ(0, true))
                {
                    genericRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the PJFRWorkActivitiesCount.  
        /// </summary>
        /// <param name="entity">the PJFRWorkActivitiesCount to update</param>
        public override void Update(PJFRWorkActivitiesCount entity)
        {
            // The update is accepted only when the stored DateTimeStamp equals the caller's copy.
            // Otherwise a conflict is raised.
            if (_fileNum != 0)
            {
                GenericRecord<PJFRWorkActivitiesCount> genericRecord =
                    new GenericRecord<PJFRWorkActivitiesCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                    {
                        Data = new PJFRWorkActivitiesCount
                        {
                            PrimaryKey = entity.PrimaryKey
                        }
                    };
                // Reads and locks the stored row. A failed read is reported as a conflict.
                var locked = genericRecord.FetchEQ(0, true);
                if (locked)
                {
                    if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genericRecord.Data = entity;
                        genericRecord.Update();
                        // Re-reads the saved row so the record reflects the values as stored.
                        genericRecord.FetchEQ(0);
                    }
                    else
                    {
                        // Releases the lock before throwing, because no update will happen.
                        genericRecord.UnlockAllRecords();
                        // Passes along the current stored row, so the caller can see the newer
                        // data.
                        throw new DataConflictWithObjectException("Data Conflict:  PJFRWorkActivitiesCount has changed.", genericRecord.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException("Data Conflict:  PJFRWorkActivitiesCount has changed.");
            }
        }

        /// <summary>
        /// Returns the field length for the given PJFRWorkActivitiesCount.  
        /// </summary>
        /// <returns>maximum size (in characters) for field</returns>
        public ushort GetFieldLength<PJFRWorkActivitiesCount>(string propertyName)
        {
            // Stays 0 if no session is open or if the lookup throws.
            ushort fieldLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PJFRWorkActivitiesCount> genericRecord =
                        new GenericRecord<PJFRWorkActivitiesCount>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    // Maps the property name to the name the file dictionary uses for that field.
                    string fieldNumber = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = genericRecord.Dictionary.GetFieldNum(fieldNumber);
                    fieldLength = (ushort)genericRecord.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception) { /* ignore failure */ }
            }
            return fieldLength;
        }

        /// <summary>
        /// Responsible for initializing the nested objects of PJFRWorkActivitiesCount.
        /// </summary>
        /// <param name="entity">The PJFRWorkActivitiesCount which needs initialization.</param>
        public override void Initialize(PJFRWorkActivitiesCount entity)
        {
            // Marks a new entity as unmodified and belonging to this repository.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.NewUnmodified;
            // PJFRWorkActivitiesCount has no sub entities, so nothing to initialize.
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
        /// between PJFRWorkActivitiesCounts and GenericRecords
        /// </summary>
        private PJFRWorkActivitiesCountDataMapper DataMapper
        {
            // Creates the mapper on first use and reuses it afterwards.
            get { return _dataMapper ?? (_dataMapper = new PJFRWorkActivitiesCountDataMapper()); }
        }

    }
}
