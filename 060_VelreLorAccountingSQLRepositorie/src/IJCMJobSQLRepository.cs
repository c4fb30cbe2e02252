using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the JCM_MASTER__JOB and JCM_MASTER__JOB_SETTINGS tables in the SUDA DB.
    /// </summary>
    public interface IJCMJobSQLRepository
    {
        /// <summary>
        /// Gets a List of results from the JCM_MASTER__JOB and JCM_MASTER__JOB_SETTINGS tables.
        /// </summary>
        /// <returns>A list of JCM_MASTER__JOB_SETTINGS.</returns>
        IEnumerable<JCM_MASTER__JOB_SETTINGS> GetList();

        /// <summary>
        /// Gets the list of active jobs with an exact match of job number, address or zip.
        /// </summary>
        /// <param name="jcmJobListDTO">The JCM job list dto.</param>
        /// <returns>JCM_MASTER__JOB_SETTINGS</returns>
        IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO jcmJobListDTO);

        /// <summary>
        /// Gets the JCM job settings by job identifier.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>List of JCM_MASTER__JOB_SETTINGS</returns>
        JCM_MASTER__JOB_SETTINGS GetJobSettings(string job);

        /// <summary>
        /// Determines whether [is present in job settings] [the specified job identifier].
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobSettingsExist(string job);

        /// <summary>
        /// Determines whether [is present in job] [the specified job identifier].
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>Boolean</returns>
        bool Exists(string job);
    }
}
