using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the PJM_MASTER__JOB and PJM_MASTER__JOB_SETTINGS tables in the SUDA DB.
    /// </summary>
    public interface IPJMJobSQLRepository
    {
        /// <summary>
        /// Gets the Job using the passed in job number.
        /// </summary>
        /// <param name="jobId">The job identifier.</param>
        /// <returns>PJM_MASTER__JOB_SETTINGS</returns>
        PJM_MASTER__JOB_SETTINGS GetJob(string jobId);

        /// <summary>
        /// Determines whether [is present in job] [the specified job identifier].
        /// </summary>
        /// <param name="jobIndex">Index of the job.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobExist(double jobIndex);

        /// <summary>
        /// Determines whether [is present in job] [the specified job identifier].
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobExist(string job);

        /// <summary>
        /// Determines whether [is present in job settings] [the specified job identifier].
        /// </summary>
        /// <param name="jobIndex">Index of the job.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobSettingsExist(double jobIndex);

        /// <summary>
        /// Determines whether [is present in job settings] [the specified job identifier].
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobSettingsExist(string job);

        /// <summary>
        /// Gets the job settings.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>PJM_MASTER__JOB_SETTINGS</returns>
        PJM_MASTER__JOB_SETTINGS GetJobSettings(string job);

        /// <summary>
        /// Gets the job settings.
        /// </summary>
        /// <param name="jobIndex">Index of the job.</param>
        /// <returns>PJM_MASTER__JOB_SETTINGS</returns>
        PJM_MASTER__JOB_SETTINGS GetJobSettings(double jobIndex);

        /// <summary>
        /// Searches jobs by the specified criteria.
        /// </summary>
        /// <param name="criteria">The search criteria.</param>
        /// <returns>PJM_MASTER__JOB_SETTINGS.EnhancedList</returns>
        PJM_MASTER__JOB_SETTINGS.EnhancedList Search(JobSearchDTO criteria);

        /// <summary>
        /// Returns a list of Job from a partial job number, Job name or Job address.
        /// </summary>
        /// <param name="searchDTO">Advanced search settings.</param>
        /// <returns>Returns a list of Job from a partial job number, Job name or Job address.</returns>
        PJJobAdvancedSearch.EnhancedList JobAdvancedSearch(JobAdvancedSearchDTO searchDTO);
    }
}
