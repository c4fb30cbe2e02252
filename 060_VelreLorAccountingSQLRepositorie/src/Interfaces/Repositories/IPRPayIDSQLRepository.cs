using Sage.ALLAREL.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for the PRPayID SQL Repository
    /// </summary>
    public interface IPRPayIDSQLRepository
    {
        /// <summary>
        /// Gets all the list of payroll pay ids.
        /// </summary>
        /// <returns>PRS_SYSTEM__PAY_Thin</returns>
        IEnumerable<PRS_SYSTEM__PAY_Thin> GetList();

        /// <summary>
        /// Gets all the list of payroll pay ids for Field Reports.
        /// </summary>
        /// <returns>PRS_SYSTEM__PAY_Thin</returns>
        /// <remarks>This method is similar to GetList() except it excludes do not show ids.</remarks>
        IEnumerable<PRS_SYSTEM__PAY_Thin> GetListForFieldReports();
    }
}
