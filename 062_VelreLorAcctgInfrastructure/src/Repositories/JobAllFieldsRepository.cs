using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Provides data access for JCM master file.
    /// </summary>
    /// <remarks>
    /// Repositories read and write domain entities to and from repositories, which are 
    /// usually tables in a database, XIO files, etc.
    /// This repository retrieves JCM (JOB FILE) records from the database.
    /// </remarks>
    /// <seealso cref="VelreLor.AccountingCore.Entities.JobAllFields" />
    public class JobAllFieldsRepository : RepositoryBase<JobAllFields, string>, IJobAllFieldsRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JobAllFieldsRepository";
        private DataMappers.JobAllFieldsDataMapper _dataMapper;      
        
        /// <summary>
        /// Initializes a new instance of the <see cref="JobAllFieldsRepository"/> class.
        /// </summary>
        public JobAllFieldsRepository()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobAllFieldsRepository"/> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public JobAllFieldsRepository(IPervasiveConnect connection)
        {
            // The file number comes from the connection's lookup of MASTER.JCM; if that lookup
            // yields 0, every data method below quietly does nothing or returns null.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

        /// <summary>
        /// Initializes a new repository instance with IPervasiveConnect and IVirtualDataFolder
        /// </summary>
        /// <param name="connect">The connection object which has the fileNum that will be used for the instance.</param>
        /// <param name="dataFolder">IVirtualDataFolder object with active connection.</param>
        public JobAllFieldsRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
            {
                throw new ArgumentNullException("connect");
            }
            // The file number is taken before the data folder is checked, so a null data folder
            // still throws, but only after the connection has been queried.
            _fileNum = connect.GetFileNum("MASTER.JCM", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }

        /// <summary>
        /// Connect to the dataFolder and open the file. The dataFolder is the path to the company directory 
        /// </summary>
        /// <param name="dataFolder">Path to the company directory.</param>
        /// <param name="fileNum">File ID</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }
        
        /// <summary>
        /// Row-level security (RLS) is a database security measure that prevents users from viewing or accessing 
        /// records they don't have permissions or are unauthorized to access. RLS provides database users access 
        /// to accounting data only in the areas they need to do their job.
        /// 
        /// This method enables RLS for this MASTER file and the listOfFiles you pass in.
        /// </summary>
        /// <param name="listOfFileAndAuthNumbers">name value pair of file numbers and their Authorization numbers 
        /// that need to be enabled with RLS</param>
        public void EnableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
        {
            // A dictionary and record are built fresh on each call, so RLS changes always act on
            // the file number held at the time of the call, not on one cached earlier.
            var dictionary = new XioDictionary(_dataFolder, _fileNum);
            var xioRecord = new XioRecord(_dataFolder, _fileNum, (int)IndexType.XIOindex01, dictionary);

            xioRecord.EnableRLS(listOfFileAndAuthNumbers);
        }

        /// <summary>
        /// Row-level security (RLS) is a database security measure that prevents users from viewing or accessing 
        /// records they don't have permissions or are unauthorized to access. RLS provides database users access 
        /// to accounting data only in the areas they need to do their job.
        /// 
        /// This method disables RLS for this MASTER file and the listOfFiles you pass in.
        /// </summary>
        /// <param name="listOfFileAndAuthNumbers">name value pair of file numbers and their Authorization numbers 
        /// that need to be enabled with RLS</param>
        public void DisableRLS(System.Collections.ArrayList listOfFileAndAuthNumbers)
        {
            var dictionary = new XioDictionary(_dataFolder, _fileNum);
            var xioRecord = new XioRecord(_dataFolder, _fileNum, (int)IndexType.XIOindex01, dictionary);

            xioRecord.DisableRLS(listOfFileAndAuthNumbers);
        }

        /// <summary>
        /// Access only to Open JCM's that I'm assigned to. (EditCode = 5)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool JobRLSAccessDenied(string key)
        {
            // A repository with no file number reports access as allowed; only an explicit RLS
            // refusal from the fetched record returns true.
            if (_fileNum != 0)
            {
                var genericRecord = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
               
                genericRecord.Data = new JobAllFields();
                genericRecord.Data.Job = key;
                // The fetch result is ignored on purpose: the RLS status is read even when the
                // fetch fails, since a refused row may not be returned at all.
                genericRecord.FetchEQ((int)PervaiveKeyNum.Primary);

                EntityError rlsStatus = (EntityError)genericRecord.GetRLSStatus();
                // Only the EditCode21 refusal counts as denied; any other status, including a
                // plain missing job, returns false.
                if (rlsStatus == EntityError.UserDoesNotHaveRLSPermission_EditCode21)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Adds the specified entity to the repository.
        /// </summary>
        /// <param name="entity">The entity to add.</param>
        /// <exception cref="System.Data.DataException">
        /// Job could not be added.
        /// Job could not be added.
        /// </exception>
        public override void Add(JobAllFields entity)
        {
            // An empty or null job code is skipped without error, so a caller gets no exception
            // and no record for a blank key.
            if (_fileNum != 0 && !string.IsNullOrEmpty(entity.Job))
            {
                GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
                gr.Data = entity;
                gr.Insert();

                // Reading the row back after insert is the only success check; a failed insert
                // surfaces here as a DataException rather than from Insert itself.
                if (!gr.FetchEQ((int)PervaiveKeyNum.Primary))
                {
                    throw new System.Data.DataException(string.Format(@"Data Conflict: Job could not be added."));
                }
            }
        }

        /// <summary>
        /// Adds the and ignore auth failure.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="System.Data.DataException">Data Conflict: Job could not be added. - if not added</exception>
        public void AddAndIgnoreAuthFailure(JobAllFields entity)
        {
            if (_fileNum != 0 && !string.IsNullOrEmpty(entity.Job))
            {
                GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
                gr.Data = entity;
                gr.Insert();

                // Unlike Add, a failed read-back caused by an RLS refusal is tolerated, so a user
                // can create a job they are then not allowed to see.
                if (!gr.FetchEQ((int)PervaiveKeyNum.Primary))
                {
                    if ((EntityError)gr.GetRLSStatus() != EntityError.UserDoesNotHaveRLSPermission_EditCode21)
                    {
                        throw new System.Data.DataException(string.Format(@"Data Conflict: Job could not be added."));
                    }
                }
            }
        }

        /// <summary>
        /// Gets an entity by it's primary key from the repository.
        /// </summary>
        /// <param name="key">The primary key.</param>
        /// <returns>
        /// The entity if found, null if not.
        /// </returns>
        /// <example>
        /// object entity = repository.Get(<paramref name="key" />);
        /// if(entity != null)
        /// {
        /// 		DoSomething();
        /// }
        /// else
        /// {
        /// 		DoSomethingElse();
        /// }
        /// </example>
        public override JobAllFields Get(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
                gr.Data = new JobAllFields();
                gr.Data.Job = key;

                if (gr.FetchEQ((int)PervaiveKeyNum.Primary))
                {
                    // The qualified name is stamped only on found records, so callers can tell
                    // which repository loaded the entity.
                    gr.Data.RepositoryQualifiedName = _qualifiedName;

                    return gr.Data;
                }
            }

            return null;
        }              

        /// <summary>
        /// Removes the entity associated with the specified primary key.
        /// </summary>
        /// <param name="key">The primary key.</param>
        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
                gr.Data = new JobAllFields();
                gr.Data.Job = key;

                // The second argument requests a locked fetch so the row cannot change between
                // this read and the delete; a missing key is a silent no-op.
                if (gr.FetchEQ((int)PervaiveKeyNum.Primary, true))
                {
                    gr.Delete();
                }
            }
        }

		/// <summary>
		/// Updates the specified entity in the repository.
		/// </summary>
		/// <exception cref="Sage.Data.CRE.DataConflictWithObjectException">
		/// Data Conflict:  Job has changed.
		/// </exception>
		public override void Update(JobAllFields entity)
		{
			if (_fileNum != 0)
			{
				GenericRecord<JobAllFields> gr = new GenericRecord<JobAllFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
				gr.Data = new JobAllFields();
				gr.Data.Job = entity.Job;

				// Locked fetch: the stored row stays locked until the update completes or
				// UnlockAllRecords runs.
				if (gr.FetchEQ((int)PervaiveKeyNum.Primary, true))
				{
					// Optimistic concurrency: the caller's timestamp must match the stored one, so
					// an entity read before someone else saved it is rejected instead of
					// overwriting their change.
					if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
					{
                        gr.Data = entity;
                        gr.Update();
                        // Re-reading after the update refreshes the record data held by gr after
                        // the write.
                        gr.FetchEQ((int)PervaiveKeyNum.Primary);
                    }
                    else
					{
						// The lock taken by the fetch must be released before throwing, or the row
						// stays locked for other users.
						gr.UnlockAllRecords();
						throw new Sage.Data.CRE.DataConflictWithObjectException("Data Conflict:  Job has changed.", gr.Data);
					}
				}
				else
				{
					// A missing row is reported as the same conflict, with no current data
					// attached, since it was deleted or never existed.
					throw new Sage.Data.CRE.DataConflictWithObjectException("Data Conflict:  Job has changed.", null);
				}
			}
		}

		/// <summary>
		/// Initializes the specified entity.
		/// </summary>
		/// No implementation since Pervasive XIO data file already has the job initialized
		public override void Initialize(JobAllFields entity)
		{
            
        }

        #region Properties
        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private DataMappers.JobAllFieldsDataMapper DataMapper
        {
            get
            {
                // Lazily created once per repository and reused by every record built afterwards.
                if (_dataMapper == null)
                {
                    _dataMapper = new DataMappers.JobAllFieldsDataMapper();
                }

                return _dataMapper;
            }
        }

        #endregion
    }
}
