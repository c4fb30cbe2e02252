using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// This interface contains methods for interacting with the PR Employee Allocated hours.
    /// </summary>
    public interface IPREmpAllocatedHoursService
    {
        /// <summary>
        /// Gets all the Allocated hours for employees.
        /// </summary>
        /// <returns></returns>
        Task<IEnumerable<PREmpAllocatedHours>> GetAllAllocatedHoursAsync();

        /// <summary>
        /// Gets the Allocated Hours for an employee for a given year.
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="year"></param>
        /// <returns>The PREmpAllocatedHours records</returns>
        Task<IEnumerable<PREmpAllocatedHours>> GetAllocatedHoursAsync(string employee, int year);

        /// <summary>
        /// Method to check if allocated hours already exist for an employee for a given year.
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        Task<bool> AllocatedHoursAlreadyExists(string employee, int year);

        /// <summary>
        /// Adds a new Allocated Hours record.
        /// </summary>
        Task<bool> CreateAsync(PREmpAllocatedHours entity);
        
        /// <summary>
        /// Deletes an Allocated Hours record.
        /// </summary>
        Task<bool> DeleteAsync(PREmpAllocatedHoursKey key);

        /// <summary>
        /// Updates an Allocated Hours record.
        /// </summary>
        Task<bool> UpdateAsync(PREmpAllocatedHours entity);
    }
}
