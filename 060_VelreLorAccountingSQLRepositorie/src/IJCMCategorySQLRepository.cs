using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the JCM_MASTER__CATEGORY table in the SUDA DB.
    /// </summary>
    public interface IJCMCategorySQLRepository
    {
        /// <summary>
        /// Gets the by job identifier extra and cost code.
        /// </summary>
        /// <param name="jobId">The job identifier.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="costCode">The cost code.</param>
        /// <returns>JCM_MASTER__CATEGORY_Thin</returns>
        IEnumerable<JCM_MASTER__CATEGORY_Thin> GetListByJobIdExtraAndCostCode(
            string jobId,
            string extra,
            string costCode);

        /// <summary>
        /// Checks if the given combination of job, extra and cost-code exists in the JCM_MASTER__CATEGORY table using the JobDTO.
        /// </summary>
        /// <param name="jobDTO">The job dto.</param>
        /// <returns>Boolean</returns>
        bool CheckIfJobExtraCostCodeCategoryExists(JCJobDTO jobDTO);
    }
}
