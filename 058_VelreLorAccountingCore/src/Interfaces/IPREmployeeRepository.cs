using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The repository for the <see cref="PREmployee"/> entity
    /// </summary>
    public interface IPREmployeeRepository : IRepository<PREmployee, string>
    {
        /// <summary>
        /// Gets the employees from the repository
        /// </summary>
        /// <param name="defaultSettings"></param>
        /// <param name="selectedYear"></param>
        /// <param name="includeTerminated"></param>
        /// <returns></returns>
        IEnumerable<PREmployee> GetEmployees(PRMasterSettings defaultSettings, int selectedYear, bool includeTerminated);

        /// <summary>
        /// Despite the singular name, returns a sequence for the given employee ID, using
        /// defaultSettings.
        /// </summary>
        IEnumerable<PREmployee> GetEmployee(PRMasterSettings defaultSettings, string employeeID);

        /// <summary>
        /// Checks only that an employee with this ID exists, without loading it.
        /// </summary>
        bool Exists(string employeeId);
    }
}
