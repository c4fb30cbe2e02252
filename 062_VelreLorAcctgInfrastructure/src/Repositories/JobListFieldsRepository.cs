using System.Collections.Generic;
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
    /// This repository retrieves JMA and JCF comments from the HEADER.JCM file records from the database.
    /// </remarks>
    /// <seealso cref="VelreLor.AccountingCore.Entities.JobListFields" />
    public class JobListFieldsRepository : RepositoryBase<JobListFields, string>, IJobListFieldsRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JobListFieldsRepository";
        private DataMappers.JobListFieldsDataMapper _dataMapper;      
        
        /// <summary>
        /// Initializes a new instance of the <see cref="JobListFieldsRepository"/> class.
        /// </summary>
        public JobListFieldsRepository()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobListFieldsRepository"/> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public JobListFieldsRepository(IPervasiveConnect connection)
        {
            // Opens MASTER.JCM, the same file used by JobAllFieldsRepository, read through a
            // narrower list mapper.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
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
        public override JobListFields Get(string key)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
                gr.Data = new JobListFields();
                gr.Data.Job = key;

                // A missing job or a zero file number both give null; callers cannot tell the two
                // apart.
                if (gr.FetchEQ((int)PervaiveKeyNum.Primary))
                {
                    gr.Data.RepositoryQualifiedName = _qualifiedName;

                    return gr.Data;
                }
            }

            return null;
        }              

        /// <summary>
        /// No implementation since Pervasive XIO data file already has the job initialized
        /// </summary>
        /// <param name="entity">The entity.</param>
        public override void Initialize(JobListFields entity)
        {
            
        }

        /// <summary>
        /// GetAllJobs 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<JobListFields> GetAllJobs()
        {
            // This is an iterator, so nothing is read until enumeration starts, and each further
            // item reads the next record on demand.
            if (_fileNum != 0)
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
                gr.Data = new JobListFields();

                if (gr.FetchFirst((int)PervaiveKeyNum.Primary))
                {
                    do
                    {
                        yield return gr.Data;
                        // A fresh entity is assigned before the next fetch so the item already
                        // yielded is not overwritten by the following read.
                        gr.Data = new JobListFields();
                    } while (gr.FetchNext((int)PervaiveKeyNum.Primary));
                }
            }
        }

        /// <summary>
        /// Gets the all jobs GT job. To be used for paging.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="take">The take.</param>
        /// <returns></returns>
        public IEnumerable<JobListFields> GetAllJobsGTJob(string job, int take)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
                gr.Data = new JobListFields() { Job = job };

                // A null job starts at the first record; otherwise reading starts strictly after
                // the given key, so the previous page's last job is not repeated. For example,
                // with jobs A, B, C, D and job B, take 2 gives C then D.
                bool moreGames = job == null ? gr.FetchFirst((int)PervaiveKeyNum.Primary) : gr.FetchGT((int)PervaiveKeyNum.Primary);
                
                // The take count is checked only while records remain; a take of 0 or less yields
                // nothing.
                while(moreGames && take-- > 0)
                {
                    yield return gr.Data;
                    gr.Data = new JobListFields();
                    moreGames = gr.FetchNext((int)PervaiveKeyNum.Primary);
                }
            }
        }
        
        /// <summary>
        /// Gets the all jobs LT job. For previous paging, in order to get default page of 100 jobs. 
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="take">The take.</param>
        /// <returns></returns>
        public IEnumerable<JobListFields> GetAllJobsLTJob(string job, int take)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JobListFields> gr = new GenericRecord<JobListFields>(_fileNum, _dataFolder, (int)IndexType.XIOindex01, DataMapper);
                gr.Data = new JobListFields() { Job = job };

                // A null job starts at the last record. Otherwise the cursor is placed on the job, or
                // on the next greater one when it is absent, and moves one step before it; with no
                // greater job the last record is used.
                bool moreGames = job != null && gr.FetchGE((int)PervaiveKeyNum.Primary) ? gr.FetchPrevious((int)PervaiveKeyNum.Primary) : gr.FetchLast((int)PervaiveKeyNum.Primary);
                
                // Records come back in descending key order, so a caller building a page must
                // reverse them. For example, with jobs A, B, C, D and job D, take 2 gives C then
                // B.
                while(moreGames && take-- > 0)
                {
                    yield return gr.Data;
                    gr.Data = new JobListFields();
                    moreGames = gr.FetchPrevious((int)PervaiveKeyNum.Primary);
                }
            }
        }

        #region Properties
        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        private DataMappers.JobListFieldsDataMapper DataMapper
        {
            get
            {
                if (_dataMapper == null)
                {
                    _dataMapper = new DataMappers.JobListFieldsDataMapper();
                }

                return _dataMapper;
            }
        }
       
        #endregion
    }
} //namespace
