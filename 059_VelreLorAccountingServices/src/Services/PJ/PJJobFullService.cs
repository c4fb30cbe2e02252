namespace VelreLor.AccountingServices.Services.PJ
{
    using System;
    using System.Globalization;

    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
    using VelreLor.AccountingServices.Properties;

    /// <summary>
    /// Provides access to the <c>PJJob</c> service
    /// </summary>
    public class PJJobFullService : IPJJobFullService
    {
        /// <summary>
        /// The serivce's PJ job repository
        /// </summary>
        private readonly IPJJobRepository _pjJobRepository;

        /// <summary>
        /// The service's PJ key factory repository
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_pjJobRepository">Item's PJ job repostiory</param>
        /// <param name="_pjKeyFactoryRepository">Item's key factory repository</param>
        public PJJobFullService(IPJJobRepository _pjJobRepository, IPJKeyFactoryRepository _pjKeyFactoryRepository)
        {
            ValidateParameter.IsNotNull(_pjJobRepository, nameof(_pjJobRepository));
            ValidateParameter.IsNotNull(_pjKeyFactoryRepository, nameof(_pjKeyFactoryRepository));

            this._pjJobRepository = _pjJobRepository;
            this._pjKeyFactoryRepository = _pjKeyFactoryRepository;
        }

        /// <summary>
        /// Add job
        /// </summary>
        /// <param name="entity">The <c>entity</c> object to add.</param>
        public void Add(PJJob entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // The key name must match the one used by every other job-creating path, since all of
            // them draw from the same counter.
            var pjKey = new PJKeyFactoryKey() { Name = "PJ Job" };

            // The shared "PJ Job" counter is advanced before the insert, so a failed insert leaves
            // that index unused rather than handing it out again.
            var keyFactory = _pjKeyFactoryRepository.IncrementIndex(pjKey);

            // Any JobIndex already set on the entity is overwritten; callers cannot choose the
            // index.
            entity.JobIndex = keyFactory.LastIndex;
            // Unlike PJService.AddPJJobAsync, a duplicate index here is not retried and the
            // repository's exception reaches the caller.
            _pjJobRepository.Add(entity);
        }

        /// <summary>
        /// Adds the pjjob and ignore auth failure
        /// </summary>
        /// <param name="entity">The entity.</param>
        public void AddAndIgnoreAuthFailure(PJJob entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            var pjKey = new PJKeyFactoryKey() { Name = "PJ Job" };

            // Same counter as Add, so both paths hand out indexes from one sequence.
            var keyFactory = _pjKeyFactoryRepository.IncrementIndex(pjKey);

            entity.JobIndex = keyFactory.LastIndex;
            // Only the repository call differs from Add; the numbering step is shared and must
            // stay in step with it.
            _pjJobRepository.AddAndIgnoreAuthFailure(entity);
        }

        /// <summary>
        /// Returns the <c>PJJob</c> object that matches the specified <paramref name="key" /> or
        /// <c>null</c> if no such object exists.
        /// </summary>
        /// <param name="key">A unique identifier for the object being retrieved</param>
        /// <returns>The <c>PJJob</c> object that matches the specified <paramref name="key" /> or <c>null</c> if no such object exists.</returns>
        public PJJob Get(double key)
        {
            // Keys below 1 are rejected because the counter never assigns them, so zero, negatives
            // and fractions under 1 cannot name a job.
            if (key < 1)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, nameof(PJJob)));
            }

            PJJobKey pJobKey = new PJJobKey()
            {
                JobIndex = key
            };

            return _pjJobRepository.Get(pJobKey);
        }

        /// <summary>
        /// Gets a list of all the active PJJob objects
        /// </summary>
        /// <returns>
        /// A list of active job objects
        /// </returns>
        public System.Collections.Generic.IEnumerable<PJJob> GetAllPJJobs()
        {
            return _pjJobRepository.GetAllPJJobs();
        }

        /// <summary>
        /// Returns the job with the corresponding job cost job.
        /// </summary>
        /// <param name="jcJob">The job cost job.</param>
        /// <returns>The job with the corresponding job cost job.</returns>
        public PJJob GetByJcJob(string jcJob)
        {
            // No argument check here; a null or empty job cost job goes straight to the
            // repository.
            return _pjJobRepository.GetByJcJob(jcJob);
        }

        /// <summary>
        /// Gets a specific <see cref="PJJob"/> from the Project Management Jobs table.
        /// </summary>
        /// <param name="job">Job to search for.</param>
        /// <returns>A PJJob.</returns>
        public PJJob GetPJJob(string job)
        {
            // An empty string is rejected along with null, both as ArgumentNullException.
            if (string.IsNullOrEmpty(job))
            {
                throw new ArgumentNullException(nameof(job));
            }

            return this._pjJobRepository.GetPJJob(job);
        }

        /// <summary>
        /// Checks for RLS on the given key
        /// </summary>
        /// <param name="key">Key for the record to search for</param>
        /// <returns>True if the record has RLS</returns>
        public bool JobRLSAccessDenied(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException(nameof(key));
            }

            // True means access is denied, not that access is granted.
            return _pjJobRepository.JobRLSAccessDenied(key);
        }

        /// <summary>
        /// Update job
        /// </summary>
        /// <param name="entity">The <c>entity</c> object to update.</param>
        public void Update(PJJob entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // The JobIndex is not checked here, unlike UpdatePJJobAsync.
            _pjJobRepository.Update(entity);
        }
    }
}
