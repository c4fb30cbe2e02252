namespace VelreLor.AcctgInfrastructure.Repositories
{
    using System;
    using System.Data;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AcctgInfrastructure.DataMappers;
    using Sage.Data.CRE;
    using Sage.Data.CRE.Transactional;
    using System.Collections.Generic;

    /// <summary>
    /// The Repositories.JCMExtraListForPJFRepository provides methods for performing
    /// CRUD operations and for building AccountingCore.Entities.JCMExtraListForPJF instances
    /// from data operations performed on the JCM file.
    /// </summary>
    public class JCMExtraListForPJFRepository : RepositoryBase<JCMExtraListForPJF, JCMExtraListForPJFKey>, IJCMExtraListForPJFRepository
    {
        /// <summary>
        /// The Fully Qualified Repository Name used by the dynamic RepositoryFactory
        /// to create instances of this Repository type.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMExtraListForPJFRepository";

        /// <summary>
        /// The record number for the MASTER.JCM data file, used for all
        /// read, add, and update database requests in this Repository.
        /// </summary>
        private const int RecordNum = 2;

        /// <summary>
        /// The data mapper instance for this repository.
        /// </summary>
        private JCMExtraListForPJFDataMapper _dataMapper;

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <remarks>
        /// This constructor is required since the Dependency Injection Container used by the ApplicationAccessor needs a 
        /// default (no argument) constructor to create an instance of this Repository. The OpenSession() method will be 
        /// used immediately following construction to provide the file name and related parameters.
        /// </remarks>
        public JCMExtraListForPJFRepository()
        {
            // This is a default/empty constructor required for Dependency Injection
        }


        /// <summary>
        /// Constructor method.
        /// </summary>
        public JCMExtraListForPJFRepository(IPervasiveConnect connection)
        {
            // A file number of 0 from GetFileNum makes Get return null, Add, Remove and Update
            // no-ops, and GetListByJob throw.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }


        /// <summary>
        /// Stores the provided parameters for use on all data IO operations.
        /// </summary>
        public override void OpenSession(String dataFolder, int fileNum)
        {
            // Opening again replaces the folder and file number used by every later call.
            this._dataFolder = new DataFolder(dataFolder);
            this._fileNum = fileNum;
        }



        /// <summary>
        /// Reads an AccountingCore.Entities.JCMExtraListForPJF from the data file and builds an AccountingCore.Entities.JCMExtraListForPJF from the record. Current
        /// record position is set to the requested record.
        /// </summary>
        /// <param name="key">Primary key (KEY 0)</param>
        /// <returns>Fully populated entity, or null of not found.</returns>
        public override JCMExtraListForPJF Get(JCMExtraListForPJFKey key)
        {
            // With no file number, this returns null as if the record were missing.
            if (this._fileNum != 0)
            {
                var gRecord = new GenericRecord<JCMExtraListForPJF>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                // Only the key is set, so the key 0 lookup uses just the key fields.
                gRecord.Data = new JCMExtraListForPJF { PrimaryKey = key };
                if (gRecord.FetchEQ(0, false))
                {
                    // Records read here carry this repository's qualified name, matching what
                    // Initialize gives new entities.
                    gRecord.Data.RepositoryQualifiedName = JCMExtraListForPJFRepository.QName;
                    return gRecord.Data;
                }
            }

            return null;
        }


        /// <summary>
        /// Adds an entity to the data file. 
        /// </summary>
        public override void Add(JCMExtraListForPJF entity)
        {
            // With no file number, Add does nothing and raises no error.
            if (this._fileNum != 0)
            {
                var gRecord = new GenericRecord<JCMExtraListForPJF>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                gRecord.Data = entity;
                // Insert is followed by a fetch on the same key, so a record that cannot be read
                // back is reported as a DataException.
                gRecord.Insert();

                // Use the key to fetch and verify the record inserted
                if (gRecord.FetchEQ(0, false) == false)      // Key 0 is the primary key
                {
                    // Our record did not exist and we have reported a failure attempting to insert.
                    throw new DataException(string.Format("Data Conflict: JCMExtraListForPJF could not be added."));
                }
            }
        }


        /// <summary>
        /// Deletes an entity from the data file. 
        /// </summary>
        public override void Remove(JCMExtraListForPJFKey key)
        {
            // A missing key, or no file number, makes Remove a silent no-op.
            if (this._fileNum != 0)
            {
                // The record is fetched with a lock so that Delete acts on the locked current
                // position.
                var gRecord = new GenericRecord<JCMExtraListForPJF>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                gRecord.Data = new JCMExtraListForPJF { PrimaryKey = key };

                // To delete we need to fetch by key with locking.
                if (gRecord.FetchEQ(0, true))      // Key 0 is the primary key
                {
                    // The current record position is at our key and locked.
                    gRecord.Delete();
                }
            }

        }


        /// <summary>
        /// Updates an existing AccountingCore.Entities.JCMExtraListForPJF based on the record identified by
        /// the record primary key value. A determination of whether the record has been updated by someone
        /// else is based on the value of Data.JCMExtraListForPJF.DateTimeStamp hence record may not be
        /// physically equal.
        /// </summary>
        /// <param name="entity">The entity to update the record</param>
        public override void Update(JCMExtraListForPJF entity)
        {
            // With no file number, Update does nothing and raises no error.
            if (this._fileNum != 0)
            {
                var gRecord = new GenericRecord<JCMExtraListForPJF>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
                // A key-only entity is fetched so the stored timestamp can be compared against the
                // caller's, without overwriting the caller's object.
                gRecord.Data = new JCMExtraListForPJF { PrimaryKey = entity.PrimaryKey };

                // To update we need to fetch by key with locking.
                if (gRecord.FetchEQ(0, true))      // Key 0 is the primary key
                {
                    // The current record position is at our key and locked.
                    // See if we can update. 
                    if (gRecord.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        // Success - user is in sync, update record
                        gRecord.Data = entity;
                        // Data now refers to the caller's entity, so the following re-fetch reads
                        // the stored record, including the new timestamp, through it.
                        gRecord.Update();

                        // Re-fetch the updated record to get the new time stamp value
                        gRecord.FetchEQ(0, false);     // 0 is the primary key
                        return;                        // Update success, return.
                    }
                    else
                    {
                        // Failure - record has changed unexpectedly. Release our locks.
                        gRecord.UnlockAllRecords();
                        // The conflict carries the record as currently stored. A record that no
                        // longer exists is reported with null below.
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMExtraListForPJF has changed."), gRecord.Data);
                    }
                }

                // The record could not be fetched, it no longer exists. 
                throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMExtraListForPJF has changed."), null);
            }
        }

        /// <summary>
        /// Gets the length of the field with the given name.
        /// </summary>
        /// <param name="propertyName">The entity property whose field length is requested.</param>
        /// <returns>The field length, or 0 when it could not be determined.</returns>
        public ushort GetFieldLength<JCMExtraListForPJF>(string propertyName)
        {
            // Zero is used as the default length since it is unlikely to
            // match the length of a single character and is quickly identified as a common error.
            ushort fieldLength = 0;

            // A result of 0 means either no file number or a failed lookup, since every exception
            // below is swallowed.
            if (this._fileNum != 0)
            {
                try
                {
                    // Create a Sage.Data.CRE.Transactional.GenericRecord to fetch property information
                    var gRecord = new GenericRecord<JCMExtraListForPJF>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);

                    // Get the field mapping for the field name
                    string fieldMap = this.DataMapper.GetFieldMapping(propertyName);

                    // Get the field definition for the mapped field
                    int fieldNum = gRecord.Dictionary.GetFieldNum(fieldMap);
                    // An unknown property or field name surfaces as an exception and yields 0.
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
        public override void Initialize(JCMExtraListForPJF entity)
        {
            // New entities are marked FROM_DATASTORE with the same qualified name Get assigns.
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
                return JCMExtraListForPJFRepository.QName;
            }
        }

        /// <summary>
        /// Repositories.JCMExtraListForPJFRepository data mapper access property
        /// </summary>
        private JCMExtraListForPJFDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCMExtraListForPJFDataMapper());
        /// <summary>
        /// Gets all JCM rows for the given Job.
        /// </summary>
        /// <param name="job"></param>
        /// <returns>IEnumerable of JCMExtraListForPJF values.</returns>
        public IEnumerable<JCMExtraListForPJF> GetListByJob(String job)
        {
            // A null take means no limit, so every record for the job is returned.
            return GetListByJob(job, null);
        }

        /// <summary>
        /// Gets a number (<i>take</i>) of JCM rows for the given Job.
        /// </summary>
        /// <param name="job"></param>
        /// <param name="take"></param>
        /// <returns>IEnumerable of JCMExtraListForPJF values.</returns>
        public IEnumerable<JCMExtraListForPJF> GetListByJob(String job, int take)
        {
            // Passing 0 or a negative take returns an empty list.
            return GetListByJob(job, (int?)take);
        }

        private IEnumerable<JCMExtraListForPJF> GetListByJob(String job, int? take)
        {
            // Unlike Get, Add, Remove and Update, listing with no file number throws instead of
            // returning quietly.
            if (this._fileNum == 0)
            {
                throw new NotImplementedException();
            }

             var extraList = new List<JCMExtraListForPJF>();

            var gRecord = new GenericRecord<JCMExtraListForPJF>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper);
            // Only Job is set, so FetchGE positions on the first key 0 entry at or after this job.
            // That works because the scan relies on key 0 ordering records by job first.
            gRecord.Data = new JCMExtraListForPJF { Job = job };

            for (bool success = gRecord.FetchGE(0, false); success; success = gRecord.FetchNext(0, false))
            {
                // If a value has been provided for 'take', stop once 'take' rows have been collected.
                if (take.HasValue && take-- <= 0) 
                    break;

                // Keys are ordered by job, so the first record for a different job means this
                // job's records are finished.
                if (gRecord.Data.Job.Equals(job))
                {
                    extraList.Add(gRecord.Data);
                    // A new instance is swapped in so the next fetch does not overwrite the entity
                    // just added to the list.
                    gRecord.Data = new JCMExtraListForPJF();
                }
                else
                {
                    break;
                }
            }

            // A job with no records, or a scan that starts past the last record, returns an empty
            // list rather than null.
            return extraList;

        }
    }
}
