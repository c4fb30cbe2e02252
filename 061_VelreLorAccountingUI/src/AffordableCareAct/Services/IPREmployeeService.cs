using VelreLor.AccountingCore.Entities;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// This interface contains methods for interacting with the Employee data. 
    /// </summary>
    public interface IPREmployeeService
    {
        /// <summary>
        /// Gets a list of all employees.
        /// </summary>
        /// <param name="defaultSettings"></param>
        /// <param name="selectedYear"></param>
        /// <param name="includeTerminated"></param>
        /// <returns></returns>
        Task<IEnumerable<PREmployee>> GetAllEmployeesAsync(PRMasterSettings defaultSettings, int selectedYear, bool includeTerminated);

        /// <summary>
        /// Gets a list of a specific employee based on the provided employeeId.
        /// </summary>
        Task<IEnumerable<PREmployee>> GetEmployeeAsync(PRMasterSettings defaultSettings, string employeeID);
    }
}
