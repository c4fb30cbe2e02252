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
    /// Reads journal entry rows from record number 5 of FIELDREPORTS.PJF. Through
    /// IObservationCountRepository it also counts the entries logged against one field report.
    /// </summary>
    public class PJFRJournalEntryCountRepository : RepositoryBase<PJFRJournalEntryCount, PJFRJournalEntryCountKey>, IPJFRJournalEntryCountRepository, IObservationCountRepository
    {
        /// <summary>Note: this is a one-file-per-class, namespace-based aggregate class.</summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRJournalEntryCountRepository";

        /// <summary>
        /// Selects layout 5 of the same file the field report parent repository reads as layout 1.
        /// </summary>
        private const int RecordNum = 5;

        /// <summary>
        /// The DataMapper that maps the Database structure to the Business Object structure or vice versa.
        /// </summary>
        private PJFRJournalEntryCountDataMapper _dataMapper = null;

        #region IObservationCountRepository Members
        /// <summary>
        /// Get all JEs associated with a given FR.
        /// </summary>
        /// <param name="frid">Index of the FR to send back observations for.</param>
        /// <returns>The JEs for that FR.</returns>
        public int GetObservationCount(double frid)
        {
            // Builds the full list only to count it, so the cost grows with the number of entries
            // for that field report. A field report with no entries gives zero.
            return GetListByFieldReport(frid).Count();
        }

        private IEnumerable<PJFRJournalEntryCount> GetListByFieldReport(double fieldReportIndex)
        {
            // Unlike the other members, this throws when no session is open instead of returning
            // an empty result.
            if (_fileNum == 0)
            {
                throw new NotImplementedException();
            }

            var entities = new List<PJFRJournalEntryCount>();

            var record = new GenericRecord<PJFRJournalEntryCount>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
            {
                Data = new PJFRJournalEntryCount()
                {
                    Field_Report_Index = fieldReportIndex
                }
            };

            // Starts at the first key greater than or equal to the index and steps forward while
            // the index still matches. Because the key is ordered, the first row with a different
            // index ends the scan. The index is compared as a double, so it must equal the stored
            // value exactly.
            for ( var foundRecord = record.FetchGE((int)PJFRJournalEntryCount.KeyNum.IndexKey_FieldReport) ; foundRecord && record.Data.Field_Report_Index.Equals(fieldReportIndex) ; foundRecord = record.FetchNext((int)PJFRJournalEntryCount.KeyNum.IndexKey_FieldReport))
            {
                entities.Add(record.Data);
                // A fresh object is given to the record on each step, so the next fetch does not
                // overwrite the entity just added to the list.
                record.Data = new PJFRJournalEntryCount();
            }

            return entities;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PJFRJournalEntryCountRepository()
        {
            // Default constructor.
        }

        /// <summary>
        /// Convenience constructor to avoid the need to separately call OpenSession after construction.
        /// </summary>
        /// <param name="connection">IPervasiveConnect implementation that gives access to dataFolder and fileNum.</param>
        public PJFRJournalEntryCountRepository(IPervasiveConnect connection)
        {
            // The connection must not be null; this repository opens the same file as the field
            // report parent repository.
            OpenSession(connection.dataFolder, connection.GetFileNum(@"FIELDREPORTS.PJF", (int)FileNumIndex.NotSpecified));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the dataFolder and fileNum for the repository from the provided connection.
        /// </summary>
        /// <param name="dataFolder">
        /// The data folder with which to store and retrieve PJFRJournalEntryCount objects.
        /// This data folder is expected to contain a component named FIELDREPORTS.PJF containing PJFRJournalEntryCount objects.
        /// </param>
        /// <param name="fileNum">
        /// The file number which represents FIELDREPORTS.PJF. For consistency this should be queried from the IPervasiveConnect interface.
        /// </param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            this._dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder);
            this._fileNum = fileNum;
        }

        /// <summary>
        /// Requests a Business Object based on the given key.
        /// </summary>
        /// <param name="key">The primary key of the requested BusinessObject</param>
        /// <returns>A Business Object whose primary key is the same as the given. In the case of a composite key match, all parts of the key
        /// must match. If a particular key is not found null is returned.</returns>
        public override PJFRJournalEntryCount Get(PJFRJournalEntryCountKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRJournalEntryCount>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRJournalEntryCount()
                    {
                        PrimaryKey = key
                    }
                };

                // Exact match on every part of the primary key; returns null if the key is not
                // found or no session is open.
                if (record.FetchEQ((int)PJFRJournalEntryCount.KeyNum.PJFRJournalEntryCount))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        /// <summary>
        /// Inserts a new local object into the persistent store.
        /// </summary>
        /// <param name="entity">
        /// The new local PJFRJournalEntryCount object to insert. The given object must have a unique id. In the case of composite ids,
        /// all parts of the id must be unique.
        /// </param>
        public override void Add(PJFRJournalEntryCount entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRJournalEntryCount>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = entity
                };

                // The record is read back after the insert, and a DataException is thrown if it
                // cannot be found.
                record.Insert();

                if (!record.FetchEQ((int)PJFRJournalEntryCount.KeyNum.PJFRJournalEntryCount))
                {
                    throw new DataException(String.Format("Data Conflict: PJFRJournalEntryCount could not be added."));
                }
            }
        }

        /// <summary>
        /// Deletes a PJFRJournalEntryCount object from the persistent data store.
        /// </summary>
        /// <param name="key">The id of the the item to be deleted.</param>
        public override void Remove(PJFRJournalEntryCountKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRJournalEntryCount>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRJournalEntryCount()
                    {
                        PrimaryKey = key
                    }
                };

                // The record is locked while it is read, and a key that does not exist is ignored.
                if (record.FetchEQ((int)PJFRJournalEntryCount.KeyNum.PJFRJournalEntryCount, doLock: true))
                {
                    record.Delete();
                }
            }
        }

        /// <summary>
        /// Updates an existing PJFRJournalEntryCount with a new local PJFRJournalEntryCount item. The given object must
        /// contain the same primary key as is to be updated.
        /// </summary>
        /// <param name="entity">The new PJFRJournalEntryCount object containing the changes to be merged with the original data in persistent store.</param>
        /// <exception cref="DataConflictWithObjectException">
        /// Thrown when the data in the persistent object is not the same
        /// as was when the object given was initially read from the store.
        /// </exception>
        public override void Update(PJFRJournalEntryCount entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRJournalEntryCount>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRJournalEntryCount()
                    {
                        PrimaryKey = entity.PrimaryKey
                    }
                };

                if (record.FetchEQ((int)PJFRJournalEntryCount.KeyNum.PJFRJournalEntryCount, doLock: true))
                {
                    // The stored time stamp must equal the entity's stamp, so a record changed by
                    // another writer since it was read is not overwritten.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        record.FetchEQ((int)PJFRJournalEntryCount.KeyNum.PJFRJournalEntryCount);
                    }
                    else
                    {
                        // The lock is released before throwing, and the current stored data goes
                        // back to the caller.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJFRJournalEntryCount has changed."), record.Data);
                    }
                }
                else
                {
                    // A record that no longer exists is reported as a conflict with no current
                    // data.
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJFRJournalEntryCount has changed."), null);
                }
            }
        }

        /// <summary>
        /// Gets the length of the defined FieldLength attribute for the instance property of the dao class that corresponds to the 'FIELDREPORTS.PJF' column in PssCre.
        /// </summary>
        /// <typeparam name="PJFRJournalEntryCount"></typeparam>
        /// <param name="propertyName">
        /// The name of the instance property to find the FieldLength for.
        /// </param>
        /// <returns>The defined FieldLength.</returns>
        public ushort GetFieldLength<PJFRJournalEntryCount>(string propertyName)
        {
            // Returns zero when no session is open or when the property or column lookup fails,
            // since any exception is swallowed.
            ushort length = 0;

            if (this._fileNum != 0)
            {
                try
                {
                    // The type parameter shadows the entity class of the same name, so the record
                    // type comes from the caller.
                    var record = new GenericRecord<PJFRJournalEntryCount>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                    var columnName = this.DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(columnName);
                    length = (ushort)record.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception) { }
            }

            return length;
        }

        /// <summary>
        /// Initializes the specified instance of <see cref="PJFRJournalEntryCount"/>.
        /// <seealso cref="RepositoryBase{PJFRJournalEntryCount,PJFRJournalEntryCountKey}.Initialize"/>
        /// </summary>
        /// <param name="entity"></param>
        public override void Initialize(PJFRJournalEntryCount entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the qualified name for this <see cref="IRepository"/>.
        /// </summary>
        public override string QualifiedName
        {
            get { return QName; }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The PJFRJournalEntryCountDataMapper that maps the Database structure to the Business Object structure or vice versa.
        /// </summary>
        private PJFRJournalEntryCountDataMapper DataMapper
        {
            // The mapper is created on first use and then reused.
            get { return this._dataMapper ?? (this._dataMapper = new PJFRJournalEntryCountDataMapper()); }
        }

        #endregion
    }
}
