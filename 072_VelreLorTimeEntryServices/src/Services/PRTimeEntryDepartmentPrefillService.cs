/*
 * Fills in the department for a payroll time entry from the employee's master record, keeping it
 * only if that department exists in the department table. A department already on the entry is
 * returned unchanged, and no lookup is made. The employee's department is confirmed by reading the
 * department table with it and comparing the returned code case-insensitively. The result takes
 * the table's spelling, so an employee department "shop" matched by a table row "SHOP" gives
 * "SHOP".
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;


namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryDepartmentPrefillService.cs
    /// </summary>
    public class PRTimeEntryDepartmentPrefillService : IPRDepartmentPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRSDepartmentRepository _prsDepartmentRepository;

        public PRTimeEntryDepartmentPrefillService(IPRMEmployeeRepository prmEmployeeRepository, IPRSDepartmentRepository prsDepartmentRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _prsDepartmentRepository = prsDepartmentRepository ?? throw new ArgumentNullException(nameof(prsDepartmentRepository));
        }

        /// <summary>
        /// Prefills the department.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillDepartment(PRTransaction transactionItem)
        {
            if (!(string.IsNullOrEmpty(transactionItem?.Department)))
            {
                return transactionItem?.Department;
            }
            // Stays empty when the employee is not found, has no department, or the department row
            // does not match; the empty value then goes through SetNullIfEmpty.
            var department = string.Empty;
            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);

            if (prmEmployee?.Department != null)
            {
                var department2 = prmEmployee.Department;
                // The lookup key is the employee's department exactly as stored on the employee
                // record.
                var retreivedDepartment = _prsDepartmentRepository.Get(new PRSDepartmentKey
                {
                    Department = department2
                });

                if (retreivedDepartment?.Department != null &&
                    retreivedDepartment.Department.Equals(department2, StringComparison.OrdinalIgnoreCase))
                {
                    department = retreivedDepartment.Department;
                }
            }

            return department.SetNullIfEmpty();
        }
    }
}
