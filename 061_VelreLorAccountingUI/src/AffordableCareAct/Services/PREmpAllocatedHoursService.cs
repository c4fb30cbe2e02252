using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingUI.AffordableCareAct.Services
{
    /// <summary>
    /// The Employee Allocated Hours service contains the implementation for interacting with PR Employee Allocated Hours Repository.
    /// </summary>
    public class PREmpAllocatedHoursService : IPREmpAllocatedHoursService
    {
        /// <summary>
        /// Every call in this service is forwarded to this repository, which the constructor
        /// guarantees is never null.
        /// </summary>
        private IPREmpAllocatedHoursRepository _prmEmpAllocatedHoursRepository;

        /// <summary>
        /// Instantiate a new PREmpAllocatedHours Service.
        /// </summary>
        /// <param name="prmEmpAllocatedHoursRepository">The Employee Allocated Hours Repository to use to connect to the Employee Allocated Hours database.</param>
        public PREmpAllocatedHoursService(IPREmpAllocatedHoursRepository prmEmpAllocatedHoursRepository)
        {
            if (prmEmpAllocatedHoursRepository == null)
                throw new ArgumentNullException("prmEmpAllocatedHoursRepository");

            _prmEmpAllocatedHoursRepository = prmEmpAllocatedHoursRepository;
        }

        /// <summary>
        /// Gets all the Allocated Hours.
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<PREmpAllocatedHours>> GetAllAllocatedHoursAsync()
        {
            // Task.Run moves the blocking repository read off the calling thread so the screen
            // stays responsive while the read runs.
            return await Task.Run(() => _prmEmpAllocatedHoursRepository.GetAllAllocatedHours());
        }

        /// <summary>
        /// Gets the Allocated Hours for an employee for a given year.
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<PREmpAllocatedHours>> GetAllocatedHoursAsync(string employee, int year)
        {
            return await Task.Run(() => _prmEmpAllocatedHoursRepository.GetAllocatedHours(employee, year));
        }

        /// <summary>
        /// Method to check if allocated hours already exist for an employee for a given year.
        /// </summary>
        /// <param name="employee">Employee ID after stuffing</param>
        /// <param name="year">Payroll Year</param>
        /// <returns>true if allocated hours exist, false otherwise</returns>
        public async Task<bool> AllocatedHoursAlreadyExists(string employee, int year)
        {
            // A null or empty employee is rejected before any repository lookup is made.
            if (string.IsNullOrEmpty(employee))
                throw new ArgumentException($"{nameof(employee)} parameter is empty in {nameof(AllocatedHoursAlreadyExists)} method", nameof(employee));

            // Zero counts as an unset year and is rejected, but negative values pass this check.
            if (year == default(int))
                throw new ArgumentException($"{nameof(year)} can't be zero in {nameof(AllocatedHoursAlreadyExists)} method", nameof(year));

            // The key holds the year as a ushort, so the year is truncated to 16 bits; 2024 is
            // stored as 2024, while 70000 would wrap to 4464.
            var key = new PREmpAllocatedHoursKey
            {
                Employee = employee,
                PayrollYear = (ushort)year
            };

            var entity = await Task.Run(() => _prmEmpAllocatedHoursRepository.Get(key));
            // Only the presence of a record matters here; its hours are never read.
            return entity != null;
        }

        /// <summary>
        /// Creates a new allocated hours record.
        /// </summary>
        public async Task<bool> CreateAsync(PREmpAllocatedHours entity)
        {
            return await Task.Run(() => _prmEmpAllocatedHoursRepository.Create(entity));
        }

        /// <summary>
        /// Deletes an allocated hours record.
        /// </summary>
        public async Task<bool> DeleteAsync(PREmpAllocatedHoursKey key)
        {
            return await Task.Run(() => _prmEmpAllocatedHoursRepository.Delete(key));
        }

        /// <summary>
        /// Updates an allocated hours record.
        /// </summary>
        public async Task<bool> UpdateAsync(PREmpAllocatedHours entity)
        {
            return await Task.Run(() => _prmEmpAllocatedHoursRepository.Update(entity));
        }
    }
}
