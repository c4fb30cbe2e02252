using System.Collections.Generic;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the JCM_MASTER__STANDARD_CATEGORY table in the SUDA DB.
    /// </summary>
    public interface IJCMStandardCategorySQLRepository
    {
        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <returns>JCM_MASTER__STANDARD_CATEGORY_Thin</returns>
        List<JCM_MASTER__STANDARD_CATEGORY_Thin> GetList();
    }
}
