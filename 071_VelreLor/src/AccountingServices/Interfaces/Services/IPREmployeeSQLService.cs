using System.Collections.Generic;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for PR SQL views.
    /// </summary>
    public interface IPREmployeeSQLService
    {
        /// <summary>
        /// Gets the list of employees.
        /// </summary>
        /// <param name="keyword">Search word.</param>
        /// <returns>Returns list of employees.</returns>
        IEnumerable<PRM_MASTER__EMPLOYEE_Thin> GetListExcludingTerminatedEmployeesWithSearch(string keyword);
    }
}
