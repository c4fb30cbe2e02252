using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// This interface contains methods for interacting with the PR Employee Dependents.
    /// </summary>
    public interface IPREmpDependentsService
    {
        /// <summary>
        /// Gets a list of all dependents for the provided employeeId.
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        Task<IEnumerable<PRMEmployeeACADependent>> GetEmployeeDependentsAsync(string employeeId);

        /// <summary>
        /// Creates a Dependent record.
        /// </summary>
        Task<bool> CreateAsync(PRMEmployeeACADependent entity);

        /// <summary>
        /// Creates Dependent records based on their values from the previous year.
        /// </summary>
        /// <param name="employeeId"></param>
        /// <param name="currentPayrollYear"></param>
        /// <returns></returns>
        Task<bool> CreateDependentsFromPriorYearAsync(string employeeId, int currentPayrollYear);

        /// <summary>
        /// Deletes a Dependent record.
        /// </summary>
        Task<bool> DeleteAsync(PRMEmployeeACADependentKey key);

        /// <summary>
        /// Updates a Dependent record.
        /// </summary>
        Task<bool> UpdateAsync(PRMEmployeeACADependent entity);

        /// <summary>
        ///  Gets the PR Employee Name Length 
        /// </summary>
        Task<ushort> GetNameLengthAsync();
    }
}
