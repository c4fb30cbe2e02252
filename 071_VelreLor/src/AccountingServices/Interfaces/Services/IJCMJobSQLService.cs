using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;
namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Job lists and per-job location settings. GetJobAddressList returns only the columns the
    /// filter asks for.
    /// </summary>
    public interface IJCMJobSQLService
    {
        /// <summary>
        /// Get a list of jobs
        /// </summary>
        /// <returns>A list of sequence of jobs</returns>
        IEnumerable<JCMJobForList> GetJobs();

        #region Get Methods

        /// <summary>
        /// Get a list of jobs based on criteria supplied by the caller
        /// </summary>
        /// <param name="jcmJobListDTO">
        /// The search filter, which contains properties which indicate which
        /// columns should be in the result set
        /// </param>
        /// <returns>the job list result set</returns>
        IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO jcmJobListDTO);

        /// <summary>
        /// Gets the job location settings.
        /// </summary>
        /// <param name="jcJob">Gets the job location settings.</param>
        /// <returns>Job Location Settings</returns>
        JCM_MASTER__JOB_SETTINGS GetJobSettings(string jcJob);

        #endregion
    }
}
