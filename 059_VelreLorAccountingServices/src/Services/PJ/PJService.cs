namespace VelreLor.AccountingServices.Services.PJ
{
    using System;
    using System.Data;
    using System.Threading.Tasks;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingServices.Interfaces.Service.PJ;

    /// <summary>
    /// PJService object
    /// </summary>
    public class PJService : IPJService
    {
        /// <summary>
        /// The PJ job repository
        /// </summary>
        private readonly IPJJobRepository _pjJobRepository;

        /// <summary>
        /// The PJ job list repository
        /// </summary>
        private readonly IPJJobListRepository _pjJobListRepository;

        /// <summary>
        /// The key factory repository
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJService" /> class.
        /// </summary>
        /// <param name="pjJobRepository">The <c>PJJob</c> repository.</param>
        /// <param name="pjJobListRepository">The <c>PJJobList</c> repository.</param>
        /// <param name="pjKeyFactoryRepository">The <c>PJKeyFactory</c> repository.</param>
        public PJService(IPJJobRepository pjJobRepository, IPJJobListRepository pjJobListRepository, IPJKeyFactoryRepository pjKeyFactoryRepository)
        {
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            _pjJobListRepository = pjJobListRepository ?? throw new ArgumentNullException(nameof(pjJobListRepository));
            _pjKeyFactoryRepository = pjKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pjKeyFactoryRepository));
        }

        /// <summary>
        /// Add a PJJob object
        /// </summary>
        /// <param name="job">The <c>entity</c> object to add.</param>
        /// <returns>The <c>Task</c> created to add the PJJob object</returns>
        public async Task AddPJJobAsync(PJJob job)
        {
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            // A new job must arrive without an index; one above zero is taken to be an existing
            // job and refused.
            if (job.JobIndex > 0)
            {
                throw new DataException("Invalid job index");
            }

            var pjKey = new PJKeyFactoryKey() { Name = "PJ Job" };

            var dupeKeyError = false;
            do
            {
                // Each pass draws a fresh index, so a retry never reuses the number that just
                // collided.
                var keyFactory = _pjKeyFactoryRepository.IncrementIndex(pjKey);

                job.JobIndex = keyFactory.LastIndex;
                // Reset before every attempt so that one success ends the loop even after earlier
                // collisions.
                dupeKeyError = false;
                try
                {
                    // The repository is synchronous; it is run on the thread pool so the caller is
                    // not blocked.
                    await Task.Run(() => _pjJobRepository.AddAndIgnoreAuthFailure(job));
                }
                catch (ConstraintException e)
                {
                    // Only a constraint failure whose message mentions "Duplicate" is retried.
                    // Other constraint failures are passed on to the caller.
                    if (e.Message.Contains("Duplicate"))
                    {
                        // the job index is already in use, so take the next one and try again
                        dupeKeyError = true;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            while (dupeKeyError);
        }

        /// <summary>
        /// Returns the <see cref="PJJob" /> object that matches the specified key or <see langword="null" /> if no such value exists.
        /// </summary>
        /// <param name="key">The PJJob item's primary key</param>
        /// <returns>The <see cref="Task" /> created to retrieve the PJJob object</returns>
        public async Task<PJJob> GetPJJobAsync(string key)
        {
            return await Task.Run(() => _pjJobRepository.GetPJJob(key));
        }

        /// <summary>
        /// Returns a value indicating whether a <see cref="PJJob" /> exists.
        /// </summary>
        /// <param name="jobId">Identifying value for the given <c>PJJob</c>.</param>
        /// <returns>Whether the <c>PJJob</c> exists in the database</returns>
        public async Task<bool> PJJobExistsAsync(string jobId)
        {
            return await Task.Run(() => _pjJobListRepository.PJJobExists(jobId));
        }

        /// <summary>
        /// Method to determine if the passed PJJob key has RLS
        /// </summary>
        /// <param name="job">The PJJob key to check against</param>
        /// <returns>Whether access to the job is denied</returns>
        public async Task<bool> PJJobRLSAccessDeniedAsync(string job)
        {
            // True means access to the job is denied.
            return await Task.Run(() => _pjJobRepository.JobRLSAccessDenied(job));
        }

        /// <summary>
        /// Update a PJJob object
        /// </summary>
        /// <param name="job">The <c>entity</c> object to update.</param>
        /// <returns>The <c>Task</c> created to update the PJJob object</returns>
        public async Task UpdatePJJobAsync(PJJob job)
        {
            if (job == null)
            {
                throw new ArgumentNullException(nameof(job));
            }

            // Updates need an index the counter has already handed out, so zero and negatives are
            // refused.
            if (job.JobIndex <= 0)
            {
                throw new DataException("Invalid job index");
            }

            await Task.Run(() => _pjJobRepository.Update(job));
        }
    }
}
