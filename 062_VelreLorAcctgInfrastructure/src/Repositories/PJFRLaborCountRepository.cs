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
    /// A repository that deals with looking up and saving data from PJFRLaborCount.
    /// </summary>
    public class PJFRLaborCountRepository : RepositoryBase<PJFRLaborCount, PJFRLaborCountKey>, IPJFRLaborCountRepository, IObservationCountRepository
    {
        #region Private fields

        private const String QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRLaborCountRepository";
        private const Int32 RecordNum = 6;

        private PJFRLaborCountDataMapper _dataMapper;
        private PJFRLaborCountDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new PJFRLaborCountDataMapper()); }
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Counts every entry logged against the given field report. This needs an open session,
        /// because the helper throws when none is open.
        /// </summary>
        public int GetObservationCount(double frid)
        {
            return GetListByFieldReport(frid).Count();
        }

        /// <summary>
        /// Walks key 10 from the first entry at or above the given field report index. It stops at
        /// the first entry whose index differs, so only exact matches are returned.
        /// </summary>
        private IEnumerable<PJFRLaborCount> GetListByFieldReport(double fieldReportIndex)
        {
            // A zero file number means no session was opened. The lookup throws here instead of
            // returning an empty list, so a caller can tell a missing session from a report with
            // no entries.
            if (_fileNum == 0) throw new NotImplementedException();

            var ft = new List<PJFRLaborCount>();
            var genericRecord = new GenericRecord<PJFRLaborCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
            {
                Data = new PJFRLaborCount { Field_Report_Index = fieldReportIndex }
            };
            // Only Field_Report_Index is set on the search record, so the fetch starts at the
            // lowest entry for that report, or at the next report up if it has none.
            Boolean keyFound = genericRecord.FetchGE(10, false); // Field_Report_Index
            // The index is a double and is compared for exact equality. An empty result comes back
            // as a list with zero entries.
            while (keyFound && genericRecord.Data.Field_Report_Index.Equals(fieldReportIndex))
            {
                ft.Add(genericRecord.Data);
                // A fresh object is assigned before the next fetch, so that fetch fills a new
                // instance and not the one just added to the list.
                genericRecord.Data = new PJFRLaborCount();
                keyFound = genericRecord.FetchNext(10);
            }
            return ft;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs an empty PJFRLaborCountRepository. The OpenSession method must be called.
        /// </summary>
        public PJFRLaborCountRepository()
        {
        }

        /// <summary>
        /// Constructs a PJFRLaborCountRepository that opens initially.
        /// </summary>
        /// <param name="connection">
        /// The connection to the Btrieve file.
        /// </param>
        public PJFRLaborCountRepository(IPervasiveConnect connection)
        {
            // The labor entries live in FIELDREPORTS.PJF as record type 6, next to the other field
            // report record types.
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
        /// Gets the specified labor count record from the database.
        /// </summary>
        /// <param name="key">The key of the labor count record to find.</param>
        /// <returns>The selected labor count record.</returns>
        public override PJFRLaborCount Get(PJFRLaborCountKey key)
        {
            // With no open session this returns null, the same as when the key is not found.
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRLaborCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRLaborCount
                    {
                        PrimaryKey = key
                    }
                };
                // Key 0 is the primary key. The fetch here takes no lock, unlike the fetches in
                // Remove and Update.
                if (genericRecord.FetchEQ(0))
                {
                    genericRecord.Data.RepositoryQualifiedName = QName;
                    return genericRecord.Data;
                }
            }

            return null;
        }


        /// <summary>
        /// Adds the specified labor count record in the database.
        /// </summary>
        /// <param name="entity">The labor count record to be added to the database.</param>
        public override void Add(PJFRLaborCount entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRLaborCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = entity
                };
                genericRecord.Insert();

                // The new entry is read back by primary key. If it cannot be found after the
                // insert, the add is reported as a DataException.
                if (!genericRecord.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: PJFRLaborCount could not be added."));
                }
            }
        }


        /// <summary>
        /// Removes the labor count record that matches the key from the database.
        /// </summary>
        /// <param name="key">The key of the labor count record to remove.</param>
        public override void Remove(PJFRLaborCountKey key)
        {
            // Removing a key that does not exist, or removing with no open session, does nothing
            // and raises no error.
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRLaborCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRLaborCount
                    {
                        PrimaryKey = key
                    }
                };
                // The record is fetched with a lock before it is deleted.
                if (genericRecord.FetchEQ(0, true))
                {
                    genericRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the specified labor count record in the database.
        /// </summary>
        /// <param name="entity">The labor count record to be updated.</param>
        public override void Update(PJFRLaborCount entity)
        {
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<PJFRLaborCount>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new PJFRLaborCount { PrimaryKey = entity.PrimaryKey }
                };
                // The stored record is fetched and locked first, so the stamp check and the write
                // cannot be split by another writer.
                if (genericRecord.FetchEQ(0, true))
                {
                    // The write only goes ahead when the caller's DateTimeStamp still matches the
                    // stored one. Any other change since the caller read the record fails this
                    // check.
                    if (genericRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genericRecord.Data = entity;
                        genericRecord.Update();
                        // Re-reads the record by primary key after the write.
                        genericRecord.FetchEQ(0);
                    }
                    else //We found the entity, but it has changed.
                    {
                        // The lock taken by the fetch is released before throwing. Without this,
                        // the record would stay locked after the failed update.
                        genericRecord.UnlockAllRecords();
                        // The exception carries the record as it is now stored, so the caller can
                        // show or merge the other change.
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFRLaborCount has changed."), genericRecord.Data);
                    }
                }
                else //We couldn't find the entity, so it has been deleted.
                {
                    // A null object in the conflict means the record was deleted, not just
                    // changed.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  PJFRLaborCount has changed."), null);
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
        public UInt16 GetFieldLength<PJFRLaborCount>(String propertyName)
        {
            // Returns zero when there is no session, and also on any failure in the lookup below.
            UInt16 fieldLength = 0; // Initialize just in case of fall-through below.
            if (_fileNum != 0)
            {
                try
                {
                    GenericRecord<PJFRLaborCount> genericRecord = new GenericRecord<PJFRLaborCount>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    String fieldName = DataMapper.GetFieldMapping(propertyName);
                    Int32 fieldNum = genericRecord.Dictionary.GetFieldNum(fieldName);
                    FieldDef defn1 = genericRecord.Dictionary.GetFieldDef(fieldNum);
                    // The dictionary length is narrowed to UInt16 for the caller.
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
        public override void Initialize(PJFRLaborCount entity)
        {
            // New entities get NotApplicable as their edited state, and are tagged with this
            // repository's name.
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
