using System;
using System.Data;

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;

using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository for PJFRHeaderJob records in master.PJM, read and written through record number
    /// 1. When no file number has been set, every operation does nothing or returns null.
    /// </summary>
    public class PJFRHeaderJobRepository : RepositoryBase<PJFRHeaderJob, PJFRHeaderJobKey>, IPJFRHeaderJobRepository
    {
        /// <summary>Note: this is a one-file-per-class, namespace-based aggregate class.</summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJFRHeaderJobRepository";

        private const int RecordNum = 1;

        /// <summary>
        /// The DataMapper that maps the Database structure to the Business Object structure or vice versa.
        /// </summary>
        private PJFRHeaderJobDataMapper _dataMapper = null;

        /// <summary>
        /// Retrieves a given job in PJFRHeaderJob format.
        /// </summary>
        /// <param name="jcJob">Job to retrieve.</param>
        /// <returns>A PJFRHeaderJob object with the job data.</returns>
        public PJFRHeaderJob GetByJcJob(string jcJob)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRHeaderJob>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRHeaderJob()
                    {
                        Job = jcJob
                    }
                };

                // Looks up by the job index instead of the primary key, so the job text must match
                // exactly; returns null when there is no match or no open session.
                if (record.FetchEQ((int)PJFRHeaderJob.KeyNum.IndexKey_Job))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PJFRHeaderJobRepository()
        {
            // Default constructor.
        }

        /// <summary>
        /// Convenience constructor to avoid the need to separately call OpenSession after construction.
        /// </summary>
        /// <param name="connection">IPervasiveConnect implementation that gives access to dataFolder and fileNum.</param>
        public PJFRHeaderJobRepository(IPervasiveConnect connection)
        {
            // The connection must not be null. The file is master.PJM, not the field reports file
            // used by the other repositories.
            OpenSession(connection.dataFolder, connection.GetFileNum(@"master.PJM", (int)FileNumIndex.NotSpecified));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the dataFolder and fileNum for the repository from the provided connection.
        /// </summary>
        /// <param name="dataFolder">
        /// The data folder with which to store and retrieve PJFRHeaderJob objects.
        /// This data folder is expected to contain a component named master with a PJM file extension containing PJFRHeaderJob objects.
        /// </param>
        /// <param name="fileNum">
        /// The file number which represents PJM. For consistency this should be queried from the IPervasiveConnect interface.
        /// </param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Each call replaces the data folder and file number, so the repository can be pointed
            // at another store.
            this._dataFolder = new Sage.Data.CRE.Transactional.DataFolder(dataFolder);
            this._fileNum = fileNum;
        }

        /// <summary>
        /// Requests a Business Object based on the given key.
        /// </summary>
        /// <param name="key">The primary key of the requested BusinessObject</param>
        /// <returns>A Business Object whose primary key is the same as the given. In the case of a composite key match, all parts of the key
        /// must match. If a particular key is not found null is returned.</returns>
        public override PJFRHeaderJob Get(PJFRHeaderJobKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRHeaderJob>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRHeaderJob()
                    {
                        PrimaryKey = key
                    }
                };

                // Exact match on every part of the primary key; returns null if the key is not
                // found.
                if (record.FetchEQ((int)PJFRHeaderJob.KeyNum.PJFRHeaderJob))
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
        /// The new local PJFRHeaderJob object to insert. The given object must have a unique id. In the case of composite ids,
        /// all parts of the id must be unique.
        /// </param>
        public override void Add(PJFRHeaderJob entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRHeaderJob>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = entity
                };

                // The record is read back after the insert, so an insert that cannot be found
                // again throws a DataException.
                record.Insert();

                if (!record.FetchEQ((int)PJFRHeaderJob.KeyNum.PJFRHeaderJob))
                {
                    throw new DataException(String.Format("Data Conflict: PJFRHeaderJob could not be added."));
                }
            }
        }

        /// <summary>
        /// Deletes a PJFRHeaderJob object from the persistent data store.
        /// </summary>
        /// <param name="key">The id of the the item to be deleted.</param>
        public override void Remove(PJFRHeaderJobKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRHeaderJob>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRHeaderJob()
                    {
                        PrimaryKey = key
                    }
                };

                // The record is locked while it is read, and the delete acts on that row. A key
                // that does not exist is ignored.
                if (record.FetchEQ((int)PJFRHeaderJob.KeyNum.PJFRHeaderJob, doLock: true))
                {
                    record.Delete();
                }
            }
        }

        /// <summary>
        /// Updates an existing PJFRHeaderJob with a new local PJFRHeaderJob item. The given object must
        /// contain the same primary key as is to be updated.
        /// </summary>
        /// <param name="entity">The new PJFRHeaderJob object containing the changes to be merged with the original data in persistent store.</param>
        /// <exception cref="DataConflictWithObjectException">
        /// Thrown when the data in the persistent object is not the same
        /// as was when the object given was initially read from the store.
        /// </exception>
        public override void Update(PJFRHeaderJob entity)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<PJFRHeaderJob>(this._fileNum, this._dataFolder, RecordNum, this.DataMapper)
                {
                    Data = new PJFRHeaderJob()
                    {
                        PrimaryKey = entity.PrimaryKey
                    }
                };

                if (record.FetchEQ((int)PJFRHeaderJob.KeyNum.PJFRHeaderJob, doLock: true))
                {
                    // Optimistic concurrency check: the stored time stamp must equal the entity's
                    // stamp, otherwise another writer has changed the record since it was read.
                    if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        record.Data = entity;
                        record.Update();
                        // Reloads the stored values after writing, including any time stamp the
                        // store changed.
                        record.FetchEQ((int)PJFRHeaderJob.KeyNum.PJFRHeaderJob);
                    }
                    else
                    {
                        // The lock is released before throwing, and the exception carries the
                        // stored data for the caller to compare.
                        record.UnlockAllRecords();
                        throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJFRHeaderJob has changed."), record.Data);
                    }
                }
                else
                {
                    // A record that has been deleted since it was read is reported as a conflict
                    // with no current data.
                    throw new DataConflictWithObjectException(String.Format("Data Conflict:  PJFRHeaderJob has changed."), null);
                }
            }
        }

        /// <summary>
        /// Initializes the specified instance of <see cref="PJFRHeaderJob"/>.
        /// <seealso cref="RepositoryBase{PJFRHeaderJob,PJFRHeaderJobKey}.Initialize"/>
        /// </summary>
        /// <param name="entity"></param>
        public override void Initialize(PJFRHeaderJob entity)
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
        /// The PJFRHeaderJobDataMapper that maps the Database structure to the Business Object structure or vice versa.
        /// </summary>
        private PJFRHeaderJobDataMapper DataMapper
        {
            get { return this._dataMapper ?? (this._dataMapper = new PJFRHeaderJobDataMapper()); }
        }

        #endregion
    }
}
