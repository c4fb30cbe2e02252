using System.Collections.Generic;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the JCM_MASTER__STANDARD_COST_CODE table in the SUDA DB.
    /// </summary>
    public interface IJCMStandardCostCodeSQLRepository
    {
        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <returns>JCM_MASTER__STANDARD_COST_CODE_Thin.</returns>
        List<JCM_MASTER__STANDARD_COST_CODE_Thin> GetList();
    }
}
