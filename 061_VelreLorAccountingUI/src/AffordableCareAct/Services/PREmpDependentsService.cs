/*
 * Wraps the ACA dependent repository so that each blocking call runs inside Task.Run and comes
 * back as an awaitable result. Argument checks throw before any repository work starts.
 * CreateDependentsFromPriorYearAsync reads an employee's dependents through
 * GetEmployeeDependentsAsync, keeps those from the year before, and copies each one through
 * CreateAsync. Because CreateAsync turns exceptions into false, one failed copy lowers the overall
 * result without stopping the others.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// The Employee Dependents service contains the implementation for interacting with PR ACA Dependents Repository.
    /// </summary>
    public class PREmpDependentsService : IPREmpDependentsService
    {
        /// <summary>
        /// Set once by the constructor and shared by every method.
        /// </summary>
        private IPRMEmployeeACADependentRepository _prmEmpDependentsRepository;

        /// <summary>
        /// Instantiate a new PREmpDependents Service.
        /// </summary>
        /// <param name="prmEmpDependentsRepository">The Employee Dependents Repository to use to connect to the Employee Dependents database.</param>
        public PREmpDependentsService(IPRMEmployeeACADependentRepository prmEmpDependentsRepository)
        {
            // Rejecting null here means no later method has to check the repository.
            if (prmEmpDependentsRepository == null)
                throw new ArgumentNullException("prmEmpDependentsRepository");

            _prmEmpDependentsRepository = prmEmpDependentsRepository;
        }

        /// <summary>
        /// Retrieves a list of Dependents for a given EmployeeId.
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public async Task<IEnumerable<PRMEmployeeACADependent>> GetEmployeeDependentsAsync(string employeeId)
        {
            // Both null and empty IDs throw before any repository call.
            if (string.IsNullOrEmpty(employeeId))
                throw new ArgumentException($"{nameof(employeeId)} parameter is empty in {nameof(GetEmployeeDependentsAsync)} method", nameof(employeeId));

            return await Task.Run(() => _prmEmpDependentsRepository.GetEmployeeDependents(employeeId));
        }

        /// <summary>
        /// Creates a Dependent record.
        /// </summary>
        public async Task<bool> CreateAsync(PRMEmployeeACADependent entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));

            var response = true;
            try
            {
                // Success means AddWithReturn gave back a non-null object. The value it returns is
                // otherwise ignored.
                response = await Task.Run(() => null != _prmEmpDependentsRepository.AddWithReturn(entity));

            }
            catch (Exception)
            {
                // Any exception from the repository is reported as false instead of being thrown,
                // so a batch caller can keep going.
                response = false;
            }

            return response;
        }

        /// <summary>
        /// This method is used to add dependent records using the values from the previous year (at the time of calling).
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="selectedYear"></param>
        /// <returns></returns>
        public async Task<bool> CreateDependentsFromPriorYearAsync(string employeeId, int selectedYear)
        {
            // Stays true unless at least one copied dependent fails to be created, so an employee
            // with no prior-year dependents also returns true.
            bool operationResult = true;
            if (string.IsNullOrEmpty(employeeId))
                throw new ArgumentException($"{nameof(employeeId)} parameter is empty in {nameof(CreateDependentsFromPriorYearAsync)} method", nameof(employeeId));
            // Zero is rejected because a prior year would otherwise be computed as -1.
            if (selectedYear == default(int))
                throw new ArgumentException($"{nameof(selectedYear)} parameter can't be 0 in {nameof(CreateDependentsFromPriorYearAsync)} method", nameof(selectedYear));

            // Example: selectedYear 2024 gives priorYear 2023, so only dependents with
            // Payroll_Year 2023 are copied.
            var priorYear = selectedYear - 1;
            // ToList fixes the filtered set before any new records are added. Errors from the read
            // are not caught here and reach the caller.
            var result = (await GetEmployeeDependentsAsync(employeeId))
                            .Where(d => d.Payroll_Year == priorYear)
                            .Select(d => d)
                            .ToList();
            foreach (var d in result)
            {
                // Copies are awaited one at a time, and a failure does not end the loop.
                if (!await CreateDependentFromPriorYearAsync(d, selectedYear))
                    operationResult = false;
            }

            return operationResult;
        }

        /// <summary>
        /// Deletes a Dependent record.
        /// </summary>
        public async Task<bool> DeleteAsync(PRMEmployeeACADependentKey key)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            return await Task.Run(() =>
                                {
                                    _prmEmpDependentsRepository.Remove(key);
                                    // Returns true when the key is gone after Remove, whether or
                                    // not it existed before.
                                    return !_prmEmpDependentsRepository.Exists(key);
                                });

        }

        /// <summary>
        /// Updates a Dependent record.
        /// </summary>
        public async Task<bool> UpdateAsync(PRMEmployeeACADependent entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));

            return await Task.Run(() =>
                                {
                                    _prmEmpDependentsRepository.Update(entity);
                                    // Returns true when a record with the entity's primary key
                                    // exists after the update. This confirms the record is there,
                                    // not that its fields changed.
                                    return _prmEmpDependentsRepository.Exists(entity.PrimaryKey);
                                });
        }

        public async Task<ushort> GetNameLengthAsync()
        {
            // Runs the repository's name-length lookup on a worker task.
            return await Task.Run(() => _prmEmpDependentsRepository.GetNameLength());
        }

        private async Task<bool> CreateDependentFromPriorYearAsync(PRMEmployeeACADependent oldDep, int year)
        {
            // The new record keeps the identity fields (employee, name, SSN, birth date, sequence)
            // and takes the target year through a ushort cast. December's coverage value from the
            // old record fills all twelve months, so a prior Dec_Coverage of X gives Jan through
            // Dec all equal to X.
            var newDependent = new PRMEmployeeACADependent()
            {
                Employee = oldDep.Employee,
                Payroll_Year = (ushort)year,
                Dependent_Date_Of_Birth = oldDep.Dependent_Date_Of_Birth,
                Dependent_Name = oldDep.Dependent_Name,
                Dependent_SSN = oldDep.Dependent_SSN,
                Dependent_Sequence = oldDep.Dependent_Sequence,
                Jan_Coverage = oldDep.Dec_Coverage, //Uses Dec of previous year to populate 
                Feb_Coverage = oldDep.Dec_Coverage,
                Mar_Coverage = oldDep.Dec_Coverage,
                Apr_Coverage = oldDep.Dec_Coverage,
                May_Coverage = oldDep.Dec_Coverage,
                Jun_Coverage = oldDep.Dec_Coverage,
                Jul_Coverage = oldDep.Dec_Coverage,
                Aug_Coverage = oldDep.Dec_Coverage,
                Sep_Coverage = oldDep.Dec_Coverage,
                Oct_Coverage = oldDep.Dec_Coverage,
                Nov_Coverage = oldDep.Dec_Coverage,
                Dec_Coverage = oldDep.Dec_Coverage
            };

            // Going through CreateAsync means a failed insert becomes false rather than an
            // exception.
            return await CreateAsync(newDependent);
        }
    }
}
