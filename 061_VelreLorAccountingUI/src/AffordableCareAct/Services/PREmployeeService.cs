using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// The Employee service contains the implementation for interacting with PR Employee Repository.
    /// </summary>
    public class PREmployeeService : IPREmployeeService
    {
        /// <summary>
        /// Every employee lookup goes through this repository, which is never null after
        /// construction.
        /// </summary>
        private IPREmployeeRepository _prmEmployeeRepository;

        /// <summary>
        /// Instantiate a new PREmployee Service.
        /// </summary>
        /// <param name="prmEmployeeRepository">The Employee Repository to use to connect to the Employee database.</param>
        public PREmployeeService(IPREmployeeRepository prmEmployeeRepository)
        {
            if (prmEmployeeRepository == null)
                throw new ArgumentNullException("prmEmployeeRepository");

            _prmEmployeeRepository = prmEmployeeRepository;
        }

        /// <summary>
        /// Retrieves a list of Employee records.
        /// </summary>
        /// <param name="defaultSettings"></param>
        /// <param name="selectedYear"></param>
        /// <param name="includeTerminated"></param>
        /// <returns></returns>
        public async Task<IEnumerable<PREmployee>> GetAllEmployeesAsync(PRMasterSettings defaultSettings, int selectedYear, bool includeTerminated)
        {
          // The settings, year and terminated flag are passed unchanged, so any filtering happens
          // in the repository.
          return await Task.Run(() => _prmEmployeeRepository.GetEmployees(defaultSettings, selectedYear, includeTerminated));
        }

        /// <summary>
        /// Retrieves a list of Employee records.
        /// </summary>
        /// <param name="defaultSettings"></param>
        /// <param name="employeeID"></param>
        /// <returns></returns>
        public async Task<IEnumerable<PREmployee>> GetEmployeeAsync(PRMasterSettings defaultSettings, string employeeID)
        {
            // A list is returned even for one ID, so callers must handle an empty list or more
            // than one match.
            return await Task.Run(()=> _prmEmployeeRepository.GetEmployee(defaultSettings, employeeID));
        }
    }
}
