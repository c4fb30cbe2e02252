using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Interface for PJ Job SQL Service.
    /// </summary>
    public interface IPJMJobSQLService
    {
        /// <summary>
        /// Checks the if job exist by id.
        /// </summary>
        /// <param name="jobIndex">Unique job id</param>
        /// <returns>return if the job exist</returns>
        bool CheckIfJobExist(double jobIndex);

        /// <summary>
        /// Checks the if job exist by job.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>retunrs if the job exists</returns>
        bool CheckIfJobExist(string job);

        /// <summary>
        /// Gets the RFI default settings.
        /// </summary>
        /// <param name="jobId">The job identifier.</param>
        /// <returns>All the RFI default settings streamline to <see cref="PJJobRFISettings"/></returns>
        PJJobRFISettings GetRFIDefaultSettings(string jobId);

        /// <summary>
        /// Gets the job settings by job.
        /// </summary>
        /// <param name="job">Job.</param>
        /// <returns>The job settings</returns>
        PJM_MASTER__JOB_SETTINGS GetJobSettings(string job);

        /// <summary>
        /// Gets the job settings by job index.
        /// </summary>
        /// <param name="jobIndex">Index of the job.</param>
        /// <returns>The job settings</returns>
        PJM_MASTER__JOB_SETTINGS GetJobSettings(double jobIndex);

        /// <summary>
        /// Search for a particular job based on the provided criteria.
        /// </summary>
        /// <param name="criteria">Represents the criteria of search</param>
        /// <returns>The list of job</returns>
        PJM_MASTER__JOB_SETTINGS.EnhancedList Search(JobSearchDTO criteria);

        /// <summary>
        /// The Job Advanced Search for mobile returns the List grid data and count
        /// </summary>
        /// <param name="searchDTO">The JSON serialized query to drive the search</param>
        /// <returns>The list of jobs</returns>
        PJJobAdvancedSearch.EnhancedList JobAdvancedSearch(JobAdvancedSearchDTO searchDTO);
    }
}
