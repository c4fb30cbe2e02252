using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the JCM_MASTER__COST_CODE table in the SUDA db.
    /// </summary>
    public interface IJCMCostCodeSQLRepository
    {
        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>JCM_MASTER__COST_CODE_Thin</returns>
        IEnumerable<JCM_MASTER__COST_CODE_Thin> GetListByJobIdAndExtra(JCMCostCodeListForPJFDTO request);

        /// <summary>
        /// Checks if the given combination of job, extra and cost-code exists in the JCM_MASTER__COST_CODE table using the JobDTO.
        /// </summary>
        /// <param name="jobDTO">The job dto.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobExtraCostCodeExists(JCJobDTO jobDTO);
    }
}
