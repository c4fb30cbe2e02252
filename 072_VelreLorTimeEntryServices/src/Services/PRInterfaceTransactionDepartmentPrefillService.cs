/*
 * Fills in a payroll transaction's department. A department the transaction already has is kept;
 * otherwise it is taken from the employee record. The employee's department is accepted only if
 * the department repository returns a record whose name matches it, ignoring case, and the stored
 * record's spelling is returned. The result is not written back to the transaction, and a null
 * transaction gives null.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionDepartmentPrefillService : IPRDepartmentPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRSDepartmentRepository _prsDepartmentRepository;

        public PRInterfaceTransactionDepartmentPrefillService(IPRMEmployeeRepository prmEmployeeRepository,
            IPRSDepartmentRepository prsDepartmentRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository;
            _prsDepartmentRepository = prsDepartmentRepository;
        }

        /// <summary>
        /// Prefills Department field of a PRInterface Transaction
        /// </summary>
        /// <param name="transactionItem">Transaction Item</param>
        /// <returns>transactionItem.Department</returns>
        public string PrefillDepartment(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                return null;
            }
            // If Department is populated or transactionItem is null return it 
            if (!string.IsNullOrEmpty(transactionItem?.Department))
            {
                return transactionItem?.Department;
            }
            // Get Department record associated with the employee
            var employeeDepartmentComplete = _prmEmployeeRepository.Get(transactionItem.Employee);
            var aDepartment = String.Empty;

            // Get Department record associated to PRSite
            if (employeeDepartmentComplete?.Department != null)
            {
                // This line is reached only when an employee was found with a non-null department.
                // A missing employee is absorbed by the null-conditional check above.
                string employeeDepartment = employeeDepartmentComplete.Department;
                PRSDepartment department = _prsDepartmentRepository
                    .Get(new PRSDepartmentKey { Department = employeeDepartment });
                // Example: an employee department of "shop" that is stored as "SHOP" gives "SHOP".
                // A record with a null Department, or one with a different name, leaves the result
                // empty.
                if (department?.Department != null &&
                    department.Department.Equals(employeeDepartment, StringComparison.OrdinalIgnoreCase))
                {
                    aDepartment = department.Department;
                }
            }
            // Every path without a match reaches here with the empty default before
            // SetNullIfEmpty.
            return aDepartment.SetNullIfEmpty();
        }
    }
}
