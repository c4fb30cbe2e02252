using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the JCM_MASTER__EXTRA table in the SUDA DB.
    /// </summary>
    public interface IJCMExtraSQLRepository
    {
        /// <summary>
        /// Gets the by job identifier.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>JCM_MASTER__EXTRA_Thin</returns>
        IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(JCMExtraListDTO request);

        /// <summary>
        /// Gets the by job identifier.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>JCM_MASTER__EXTRA_Thin</returns>
        IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(string job);

        /// <summary>
        /// Gets the by job identifier and filters with search term.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>JCM__EXTRA_VIEW.EnhancedList</returns>
        JCM__EXTRA_VIEW.EnhancedList GetListByJob(TimeEntryExtrasRequestDTO dto);

        /// <summary>
        /// Checks if the given combination of job and extra exists in the JCM_MASTER__EXTRA table using the JobDTO.
        /// </summary>
        /// <param name="jobDTO">The job dto.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobExtraExists(JCJobDTO jobDTO);
    }
}
