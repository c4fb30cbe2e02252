namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;
    using System.Data;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    /// <summary>
    /// The Repositories.JCMExtraForExistenceCheckRepository provides methods for performing
    /// CRUD operations and for building AccountingCore.Entities.JCMExtraForExistenceCheck instances
    /// from data operations performed on the JCM file.
    /// </summary>
    public class JCMExtraForExistenceCheckRepository : RepositoryBase<JCMExtraForExistenceCheck, JCMExtraForExistenceCheckKey>, IJCMExtraForExistenceCheckRepository
    {
        /// <summary>
        /// The Fully Qualified Repository Name used by the dynamic RepositoryFactory
        /// to create instances of this Repository type.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMExtraForExistenceCheckRepository";

        /// <summary>
        /// The record number for the MASTER.JCM data file, used for all
        /// read, add, and update database requests in this Repository.
        /// </summary>
        private const int RecordNum = 2;

        /// <summary>
        /// The data mapper instance for this repository.
        /// </summary>
        private JCMExtraForExistenceCheckDataMapper _dataMapper;

        /// <summary>
        /// Determines whether the JCM record exists for the Job.Extra  building an
        /// AccountingCore.Entities.JCMExtraForExistenceCheck from the MASTER.JCM file record. Current
        /// record position is set to the requested record.
        /// </summary>
        /// <param name="job">Job Number</param>
        /// <param name="extra">Extra Number</param>
        /// <returns>True if Job.Extra record exists in JCM, false otherwise.</returns>
        public bool Exists(string job, string extra)
        {
            // Get returns null both when the key is not found and when no file number is set, so
            // this is also false before a session is opened.
            return Get(new JCMExtraForExistenceCheckKey { Job = job, Extra = extra }) != null;
        }

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <remarks>
        /// This constructor is required since the Dependency Injection Container used by the ApplicationAccessor needs a 
        /// default (no argument) constructor to create an instance of this Repository. The OpenSession() method will be 
        /// used immediately following construction to provide the file name and related parameters.
        /// </remarks>
        public JCMExtraForExistenceCheckRepository()
        {
            // This is a default/empty constructor required for Dependency Injection
        }

        /// <summary>
        /// Constructor method.
        /// </summary>
        public JCMExtraForExistenceCheckRepository(IPervasiveConnect connection)
        {
            // A file number of 0 from GetFileNum leaves the repository inert: Get returns null,
            // Add, Remove and Update do nothing, and GetFieldLength returns 0.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        /// <summary>
        /// Constructor method requires an IPervasiveConnect and an IVirtualDataFolder be provided.
        /// </summary>
        /// <param name="connect">AccountingCore.Interfaces.IPervasiveConnect used to look up the file number.</param>
        /// <param name="dataFolder">Sage.Data.CRE.Transactional.IVirtualDataFolder is a Sage.Data.CRE.Transactional abstraction.</param>
        /// <exception cref="ArgumentNullException">Thrown when IPervasiveConnect or IVirtualDataFolder are not valid instances.</exception>
        public JCMExtraForExistenceCheckRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            // The connection is checked first because it is used right away to look up the file
            // number.
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }

            this._fileNum = connect.GetFileNum("MASTER.JCM");
            // The file number is already stored when a null data folder throws, but the instance
            // is never returned in that case.
            this._dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        /// <summary>
        /// Stores the provided parameters for use on all data IO operations.
        /// </summary>
        public override void OpenSession(String dataFolder, int fileNum)
        {
            // A session replaces any earlier folder and file number, so calling it again points
            // every later operation at the new location.
            this._dataFolder = new DataFolder(dataFolder);
            this._fileNum = fileNum;
        }

        /// <summary>
        /// Reads an AccountingCore.Entities.JCMExtraForExistenceCheck from the JCM file database, building an
        /// AccountingCore.Entities.JCMExtraForExistenceCheck from the MASTER.JCM file record. Current
        /// record position is set to the requested record.
        /// </summary>
        /// <param name="key">Primary key</param>
        /// <returns>Fully populated entity, or null of not found.</returns>
        public override JCMExtraForExistenceCheck Get(JCMExtraForExistenceCheckKey key)
        {
            // With no file number, this returns null as if the record were missing.
            if (this._fileNum != 0)
            {
                var gRecord = new GenericRecord<JCMExtraForExistenceCheck>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                // Only the key is set, so the key 0 lookup is driven by the key fields alone. Any
                // other values are replaced by the fetched record.
                gRecord.Data = new JCMExtraForExistenceCheck { PrimaryKey = key };
                if (gRecord.FetchEQ(0, false))
                {
                    // Records read here carry this repository's qualified name, the same value
                    // Initialize gives new entities.
                    gRecord.Data.RepositoryQualifiedName = JCMExtraForExistenceCheckRepository.QName;
                    return gRecord.Data;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds an entity to the data file. 
        /// </summary>
        public override void Add(JCMExtraForExistenceCheck entity)
        {
            // With no file number, Add does nothing and raises no error.
            if (this._fileNum != 0)
            {
                var gRecord = new GenericRecord<JCMExtraForExistenceCheck>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                gRecord.Data = entity;
                // Insert is followed by a fetch on the same key, so a record that cannot be read
                // back is reported as a DataException.
                gRecord.Insert();

                // Use the key to fetch and verify the record inserted
                if (gRecord.FetchEQ(0, false) == false)      // Key 0 is the primary key
                {
                    // Our record did not exist and we have reported a failure attempting to insert.
                    throw new DataException(string.Format("Data Conflict: JCMExtraForExistenceCheck could not be added."));
                }
            }
        }

        /// <summary>
        /// Deletes an entity from the data file. 
        /// </summary>
        public override void Remove(JCMExtraForExistenceCheckKey key)
        {
            // Removing a key that is not present, or removing with no file number, is silently a
            // no-op.
            if (this._fileNum != 0)
            {
                // The record is fetched with a lock before Delete so the delete acts on the locked
                // current position.
                var gRecord = new GenericRecord<JCMExtraForExistenceCheck>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                gRecord.Data = new JCMExtraForExistenceCheck { PrimaryKey = key };

                // To delete we need to fetch by key with locking.
                if (gRecord.FetchEQ(0, true))      // Key 0 is the primary key
                {
                    // The current record position is at our key and locked.
                    gRecord.Delete();
                }
            }
        }

        /// <summary>
        /// Updates an existing AccountingCore.Entities.JCMExtraForExistenceCheck based on the record identified by
        /// the record primary key value. A determination of whether the record has been updated by someone
        /// else is based on the value of Data.JCMExtraForExistenceCheck.DateTimeStamp hence record may not be
        /// physically equal.
        /// </summary>
        /// <param name="entity">The entity to update the record</param>
        public override void Update(JCMExtraForExistenceCheck entity)
        {
            // With no file number, Update does nothing and raises no error.
            if (this._fileNum != 0)
            {
                var gRecord = new GenericRecord<JCMExtraForExistenceCheck>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                // A fresh key-only entity is used so the fetch loads the stored timestamp for
                // comparison, instead of overwriting the caller's copy.
                gRecord.Data = new JCMExtraForExistenceCheck { PrimaryKey = entity.PrimaryKey };

                // To update we need to fetch by key with locking.
                if (gRecord.FetchEQ(0, true))      // Key 0 is the primary key
                {
                    // The current record position is at our key and locked.
                    // See if we can update. 
                    if (gRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        // Success - user is in sync, update record
                        gRecord.Data = entity;
                        // Data now refers to the caller's entity, so the re-fetch that follows
                        // reads the stored record, with its new timestamp, through that same
                        // object.
                        gRecord.Update();

                        // Re-fetch the updated record to get the new time stamp value
                        gRecord.FetchEQ(0, false);     // 0 is the primary key
                        // The lock taken by the fetch is not released explicitly on this path.
                        return;                        // Update success, return.
                    }
                    else
                    {
                        // Failure - record has changed unexpectedly. Release our locks.
                        gRecord.UnlockAllRecords();
                        // The conflict carries the record as currently stored, so the caller can
                        // see the newer values. A vanished record is reported with null instead.
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMExtraForExistenceCheck has changed."), gRecord.Data);
                    }
                }

                // The record could not be fetched, it no longer exists. 
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMExtraForExistenceCheck has changed."), null);
            }
        }

        /// <summary>
        /// Gets the length of the field with the given name.
        /// </summary>
        /// <param name="propertyName">The entity property whose field length is requested.</param>
        /// <returns>The field length, or 0 when it could not be determined.</returns>
        public ushort GetFieldLength<JCMExtraForExistenceCheck>(string propertyName)
        {
            // Zero is used as the default length since it is unlikely to
            // match the length of a single character and is quickly identified as a common error.
            ushort fieldLength = 0;

            // The length is 0 both when there is no file number and when any step of the lookup
            // throws, so callers must treat 0 as unknown.
            if (this._fileNum != 0)
            {
                try
                {
                    // Create a Sage.Data.CRE.Transactional.GenericRecord to fetch property information
                    var gRecord = new GenericRecord<JCMExtraForExistenceCheck>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);

                    // Get the field mapping for the field name
                    string fieldMap = this.DataMapper.GetFieldMapping(propertyName);

                    // Get the field definition for the mapped field
                    int fieldNum = gRecord.Dictionary.GetFieldNum(fieldMap);
                    // An unknown property or field surfaces as an exception here or in the calls
                    // above and is swallowed below.
                    var fieldDef = gRecord.Dictionary.GetFieldDef(fieldNum);

                    // If we got the definition, get the field length
                    fieldLength = (ushort)fieldDef.FieldLength;
                }
                catch (Exception)
                {
                    // In the event that the file information could not be fetched,
                    // the function will return the default field length of 0.
                }
            }

            return fieldLength;
        }

        /// <summary>
        /// Initialize a new Entity instance. New entity instances in the Business.Framework are created
        /// by the RepositoryFactory by calling the IRepositoryEntityProducer.Initialize() implemented by
        /// this Repository. This is the point of control to perform any specialized initialization steps
        /// that need to occur.
        /// </summary>
        /// <param name="entity">A newly instantiated Entity object that needs initialized.</param>
        public override void Initialize(JCMExtraForExistenceCheck entity)
        {
            // New entities are marked FROM_DATASTORE and stamped with the same qualified name that
            // Get assigns to records it reads.
            entity.RepositoryQualifiedName = this.QualifiedName;
            entity.EditedState = EditedState.FROM_DATASTORE;
        }

        /// <summary>
        /// Returns the fully qualified name for this Repository.
        /// </summary>
        public override string QualifiedName
        {
            get
            {
                // This must match the name the repository factory uses to locate this type.
                return JCMExtraForExistenceCheckRepository.QName;
            }
        }

        /// <summary>
        /// Repositories.JCMExtraForExistenceCheckRepository data mapper access property
        /// </summary>
        private JCMExtraForExistenceCheckDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCMExtraForExistenceCheckDataMapper());
    }
}
