using Sage.ALLAREL.dbo;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for the PREmployee SQL Repository
    /// </summary>
    public interface IPREmployeeSQLRepository
    {
        /// <summary>
        /// Gets all the list of employees except for terminated employees,
        /// or those that don't have the UseTimecard flag enabled.
        /// </summary>
        /// <param name="keyword">The keyword to use to search by the code string or employee name.</param>
        /// <returns>PRM_MASTER__EMPLOYEE_Thin</returns>
        IEnumerable<PRM_MASTER__EMPLOYEE_Thin> GetListExcludingTerminatedEmployeesWithSearch(string keyword);
    }
}
