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
    /// Repository for field report parent records in FIELDREPORTS.PJF, read and written through
    /// record number 1 of that file. Every operation does nothing, or returns null, while no file
    /// number has been set.
    /// </summary>
    public class PJFRFieldReportParentContextRepository : RepositoryBase<PJFRFieldReportParentContext, PJFRFieldReportParentContextKey>, IPJFRFieldReportParentContextRepository
    {
        /// <summary>Note: this is a one-file-per-class, namespace-based aggregate class.</summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRFieldReportParentContextRepository";

        /// <summary>
        /// Selects which record layout of FIELDREPORTS.PJF this repository uses; the journal entry
        /// count repository reads layout 5 of the same file.
        /// </summary>
        private const int RecordNum = 1;

        /// <summary>
        /// The DataMapper that maps the Database structure to the Business Object structure or vice versa.
        /// </summary>
        private PJFRFieldReportParentContextDataMapper _dataMapper = null;

        /// <summary>
        /// Dictionary property to expose Human readable field name mapping to clients.
        /// key: Database column name
        /// value: Human readable friendly Description of the column as desired.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string> {
                {"Field_Report_Index",             "Field Report Index"},
    {"Job",             "Job"},
    {"Finalized",             "Finalized"},
    {"Row_ID",             "Row ID"},
        };

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PJFRFieldReportParentContextRepository()
        {
            // Default constructor.
        }

        /// <summary>
        /// Convenience constructor to avoid the need to separately call OpenSession after construction.
        /// </summary>
        /// <param name="connection">IPervasiveConnect implementation that gives access to dataFolder and fileNum.</param>
        public PJFRFieldReportParentContextRepository(IPervasiveConnect connection)
        {
            // The connection must not be null here, since its members are read with no check.
            OpenSession(connection.dataFolder, connection.GetFileNum("FIELDREPORTS.PJF", (int)FileNumIndex.NotSpecified));
        }


        /// <summary>
        /// Takes the data folder as given instead of building one from a path, unlike OpenSession.
        /// </summary>
        public PJFRFieldReportParentContextRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
	    {
            if (connect == null)
            {
                throw new System.ArgumentNullException("connect");
            }

            // The file number is set before the data folder is checked, so a null data folder
            // throws only after it has been set.
            this._fileNum = connect.GetFileNum(@"FIELDREPORTS.PJF", (int)FileNumIndex.NotSpecified);

            this._dataFolder = dataFolder ?? throw new System.ArgumentNullException("dataFolder");
		}
        #endregion

        #region Methods

        /// <summary>
        /// Initializes the dataFolder and fileNum for the repository from the provided connection.
        /// </summary>
        /// <param name="dataFolder">
        /// The data folder with which to store and retrieve PJFRFieldReportParentContext objects.
        /// This data folder is expected to contain a component named FIELDREPORTS.PJF containing PJFRFieldReportParentContext objects.
        /// </param>
        /// <param name="fileNum">
        /// The file number which represents FIELDREPORTS.PJF. For consistency this should be queried from the IPervasiveConnect interface.
        /// </param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Each call replaces the data folder and file number, so calling it again points the
            // repository at a different store.
            this._dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder);
            this._fileNum = fileNum;
        }

        /// <summary>
        /// Requests a Business Object based on the given key.
        /// </summary>
        /// <param name="key">The primary key of the requested BusinessObject</param>
        /// <returns>A Business Object whose primary key is the same as the given. In the case of a composite key match, all parts of the key
        /// must match. If a particular key is not found null is returned.</returns>
        public override PJFRFieldReportParentContext Get(PJFRFieldReportParentContextKey key)
        {
            // A file number of zero means no session is open, and the lookup returns null instead
            // of failing.
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRFieldReportParentContext>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRFieldReportParentContext()
                    {
                        PrimaryKey = key
                    }
                };

                // FetchEQ looks up by the primary key index, so only an exact match on every key
                // part is returned.
                if (record.FetchEQ((int)PJFRFieldReportParentContext.KeyNum.PJFRFieldReportParentContext))
                {
                    // Stamps the returned entity with this repository's name so callers can find
                    // the repository that owns it.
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
        /// The new local PJFRFieldReportParentContext object to insert. The given object must have a unique id. In the case of composite ids,
        /// all parts of the id must be unique.
        /// </param>
        public override void Add(PJFRFieldReportParentContext entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRFieldReportParentContext>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = entity
                };

                // The record is read back after the insert, so an insert that did not persist is
                // reported as a DataException.
                record.Insert();

                if (!record.FetchEQ((int)PJFRFieldReportParentContext.KeyNum.PJFRFieldReportParentContext))
                {
                    throw new DataException(String.Format("Data Conflict: PJFRFieldReportParentContext could not be added."));
                }
            }
        }

        /// <summary>
        /// Deletes a PJFRFieldReportParentContext object from the persistent data store.
        /// </summary>
        /// <param name="key">The id of the the item to be deleted.</param>
        public override void Remove(PJFRFieldReportParentContextKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRFieldReportParentContext>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRFieldReportParentContext()
                    {
                        PrimaryKey = key
                    }
                };

                // The record is locked while it is read so that the delete acts on the same row
                // that was found; a missing key is ignored and nothing is deleted.
                if (record.FetchEQ((int)PJFRFieldReportParentContext.KeyNum.PJFRFieldReportParentContext, doLock: true))
                {
                    record.Delete();
                }
            }
        }

        /// <summary>
        /// Updates an existing PJFRFieldReportParentContext with a new local PJFRFieldReportParentContext item. The given object must
        /// contain the same primary key as is to be updated.
        /// </summary>
        /// <param name="entity">The new PJFRFieldReportParentContext object containing the changes to be merged with the original data in persistent store.</param>
        /// <exception cref="DataConflictWithObjectException">
        /// Thrown when the data in the persistent object is not the same
        /// as was when the object given was initially read from the store.
        /// </exception>
        public override void Update(PJFRFieldReportParentContext entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRFieldReportParentContext>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRFieldReportParentContext()
                    {
                        PrimaryKey = entity.PrimaryKey
                    }
                };

                // The lock taken here is held until the update writes the record or the conflict
                // branch releases it.
                if (record.FetchEQ((int)PJFRFieldReportParentContext.KeyNum.PJFRFieldReportParentContext, doLock: true))
                {
                    // Optimistic concurrency: the stored time stamp must equal the one on the
                    // entity passed in, so the entity must come from a recent Get. If another
                    // writer has saved in between, the stamps differ and the write is refused.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        // Reading the record back loads the values the store now holds, including
                        // any time stamp it set.
                        record.FetchEQ((int)PJFRFieldReportParentContext.KeyNum.PJFRFieldReportParentContext);
                    }
                    else
                    {
                        // The lock is released before throwing so a refused update leaves no row
                        // locked. The exception carries the current stored data so the caller can
                        // merge with it.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJFRFieldReportParentContext has changed."), record.Data);
                    }
                }
                else
                {
                    // A record that is no longer there is reported as the same conflict, with no
                    // current data attached.
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJFRFieldReportParentContext has changed."), null);
                }
            }
        }

        /// <summary>
        /// Gets the length of the defined FieldLength attribute for the instance property of the dao class that corresponds to the 'FIELDREPORTS.PJF' column in PssCre.
        /// </summary>
        /// <typeparam name="PJFRFieldReportParentContext"></typeparam>
        /// <param name="propertyName">
        /// The name of the instance property to find the FieldLength for.
        /// </param>
        /// <returns>The defined FieldLength.</returns>
        public ushort GetFieldLength<PJFRFieldReportParentContext>(string propertyName)
        {
            // Zero is returned when no session is open or when the property or column cannot be
            // resolved, because any exception is swallowed.
            ushort length = 0;

            if (this._fileNum != 0)
            {
                try
                {
                    // The type parameter shadows the entity class of the same name, so this
                    // record's type is whatever the caller supplies.
                    var record = new GenericRecord<PJFRFieldReportParentContext>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                    var columnName = this.DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = record.Dictionary.GetFieldNum(columnName);
                    length = (ushort)record.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception) { }
            }

            return length;
        }


        /// <summary>
        /// Gets the Human readable Description of the given Property.
        /// </summary>
        /// <param name="propertyName">The entity property name which needs to be mapped to Description.</param>
        /// <returns>Human readable name as mapped in PropertyDescriptionMappingDictionary</returns>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null) throw new System.ArgumentNullException(nameof(propertyName));

            string humanReadableName;
            // An unknown property name leaves the result null; only a null name throws.
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out humanReadableName);

            return humanReadableName;
        }

        /// <summary>
        /// Initializes the specified instance of <see cref="PJFRFieldReportParentContext"/>.
        /// <seealso cref="RepositoryBase{PJFRFieldReportParentContext,PJFRFieldReportParentContextKey}.Initialize"/>
        /// </summary>
        /// <param name="entity"></param>
        public override void Initialize(PJFRFieldReportParentContext entity)
        {
            entity.RepositoryQualifiedName = this.QualifiedName;
            // Marks the entity as new so it is treated as an insert, not an update.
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
        /// The PJFRFieldReportParentContextDataMapper that maps the Database structure to the Business Object structure or vice versa.
        /// </summary>
        private PJFRFieldReportParentContextDataMapper DataMapper
        {
            // The mapper is created on first use and then reused for the life of the repository.
            get { return this._dataMapper ?? (this._dataMapper = new PJFRFieldReportParentContextDataMapper()); }
        }

        #endregion
    }
}
