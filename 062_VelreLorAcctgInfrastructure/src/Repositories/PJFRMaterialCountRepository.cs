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
    /// A repository that deals with looking up and saving data from PJFRMaterialCount.
    /// </summary>
    public class PJFRMaterialCountRepository : RepositoryBase<PJFRMaterialCount, PJFRMaterialCountKey>, IPJFRMaterialCountRepository, IObservationCountRepository
    {
        #region Private fields

        private const String QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRMaterialCountRepository";
        private const Int32 RecordNum = 7;

        private PJFRMaterialCountDataMapper _dataMapper;
        private PJFRMaterialCountDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PJFRMaterialCountDataMapper()); }
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Returns the number of material entries on a field report. It throws when no session is
        /// open.
        /// </summary>
        public int GetObservationCount(double frid)
        {
            return GetListByFieldReport(frid).Count();
        }

        /// <summary>
        /// Returns only entries whose Field_Report_Index equals the argument exactly. It reads them
        /// in key 11 order and stops at the first entry that differs.
        /// </summary>
        private IEnumerable<PJFRMaterialCount> GetListByFieldReport(double fieldReportIndex)
        {
            // A zero file number means OpenSession was never given a file. This throws instead of
            // reporting zero entries.
            if (_fileNum == 0) throw new NotImplementedException();

            var ft = new List<PJFRMaterialCount>();
            var genericRecord = new GenericRecord<PJFRMaterialCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRMaterialCount { Field_Report_Index = fieldReportIndex }
            };
            // Material entries use key 11 for the field report index, not key 10 as labor entries
            // do.
            Boolean keyFound = genericRecord.FetchGE(11, false); // Field_Report_Index
            while (keyFound && genericRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                ft.Add(genericRecord.Data);
                // A fresh instance is set up so the next fetch does not refill an object already
                // in the list.
                genericRecord.Data = new PJFRMaterialCount();
                keyFound = genericRecord.FetchNext(11);
            }
            return ft;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs an empty PJFRMaterialCountRepository. The OpenSession method must be called.
        /// </summary>
        public PJFRMaterialCountRepository()
        {
        }

        /// <summary>
        /// Constructs a PJFRMaterialCountRepository that opens initially.
        /// </summary>
        /// <param name="connection">
        /// The connection to the Btrieve file.
        /// </param>
        public PJFRMaterialCountRepository(IPervasiveConnect connection)
        {
            // Material entries are record type 7 in the shared FIELDREPORTS.PJF file.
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
        /// Gets the specified material count record from the database.
        /// </summary>
        /// <param name="key">The key of the material count record to find.</param>
        /// <returns>The selected material count record.</returns>
        public override PJFRMaterialCount Get(PJFRMaterialCountKey key)
        {
            // Without a session, or when key 0 has no match, the result is null.
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRMaterialCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRMaterialCount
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
        /// Adds the specified material count record in the database.
        /// </summary>
        /// <param name="entity">The material count record to be added to the database.</param>
        public override void Add(PJFRMaterialCount entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRMaterialCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                genericRecord.Insert();

                // The entry is confirmed by reading it back on key 0. If it is missing, the add is
                // reported as failed with a DataException.
                if (!genericRecord.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: PJFRMaterialCount could not be added."));
                }
            }
        }


        /// <summary>
        /// Removes the material count record that matches the key from the database.
        /// </summary>
        /// <param name="key">The key of the material count record to remove.</param>
        public override void Remove(PJFRMaterialCountKey key)
        {
            // Silently does nothing when there is no session or no matching record.
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRMaterialCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRMaterialCount
                    {
                        PrimaryKey = key
                    }
                };
                // The record is locked by the fetch before it is deleted.
                if (genericRecord.FetchEQ(0, true))
                {
                    genericRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the specified material count record in the database.
        /// </summary>
        /// <param name="entity">The material count record to be updated.</param>
        public override void Update(PJFRMaterialCount entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRMaterialCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRMaterialCount { PrimaryKey = entity.PrimaryKey }
                };
                // The fetch takes a lock, which is held across the timestamp check and the write.
                if (genericRecord.FetchEQ(0, true))
                {
                    // An equal DateTimeStamp shows that no other write reached the record since
                    // the caller loaded it.
                    if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genericRecord.Data = entity;
                        genericRecord.Update();
                        // The record is read back on key 0 after the write.
                        genericRecord.FetchEQ(0);
                    }
                    else //We found the entity, but it has changed.
                    {
                        // The lock is released before the conflict is raised. Otherwise the record
                        // would stay locked.
                        genericRecord.UnlockAllRecords();
                        // The current stored record is attached so the caller can see what
                        // changed.
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFRMaterialCount has changed."), genericRecord.Data);
                    }
                }
                else //We couldn't find the entity, so it has been deleted.
                {
                    // A null attachment signals that the record no longer exists.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFRMaterialCount has changed."), null);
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
        public UInt16 GetFieldLength<PJFRMaterialCount>(String propertyName)
        {
            // Zero is also the result when there is no session or the lookup throws.
            UInt16 fieldLength = 0; // Initialize just in case of fall-through below.
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PJFRMaterialCount> genericRecord = new GenericRecord<PJFRMaterialCount>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    String fieldName = DataMapper.GetFieldMapping(propertyName);
                    Int32 fieldNum = genericRecord.Dictionary.GetFieldNum(fieldName);
                    FieldDef defn1 = genericRecord.Dictionary.GetFieldDef(fieldNum);
                    // The field length from the file's dictionary is cast to UInt16.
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
        public override void Initialize(PJFRMaterialCount entity)
        {
            // Tags the entity with this repository's name and marks its edited state as
            // NotApplicable.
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
