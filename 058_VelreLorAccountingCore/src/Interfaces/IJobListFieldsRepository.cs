using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJobListFieldsRepository extends IRepository for use with JobListFields object
    /// </summary>
    public interface IJobListFieldsRepository : IRepository
    {
        /// <summary>
        /// Enables the RLS.  Wraps all filenames in the list with MFAE_GLOBAL.SETJCMASTERKEYFILERLSAUTHORIZED.
        /// </summary>
        void EnableRLS(ArrayList listOfFileAndAuthNumbers);

        /// <summary>
        /// Returns the list-view fields for a single job, looked up by its string key.
        /// </summary>
        JobListFields Get(string key);

        // List Get overloads
        IEnumerable<JobListFields> GetAllJobs();

        /// <summary>
        /// Pages forward from the given job, returning at most about take rows after it.
        /// </summary>
        IEnumerable<JobListFields> GetAllJobsGTJob(string job, int take);

        /// <summary>
        /// Pages backward from the given job, for lists that scroll up.
        /// </summary>
        IEnumerable<JobListFields> GetAllJobsLTJob(string job, int take);
    }
}
