/*
 * Picks which employee field supplies the sort value used to order payroll checks. A numeric order
 * code is range-checked, then the employee is loaded by ID from the payroll employee repository.
 * The code is matched against the nested enumeration to return one field, such as job, department,
 * union data, custom sort or name. The result is the raw field value, so checks sort by whatever
 * text that field holds.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.TimeEntryServices.Interfaces.Helper;

namespace VelreLor.TimeEntryServices.Helper
{
    /// <summary>
    /// Class for Pay Run transaction check order helper
    /// </summary>
    public class PRTransactionCheckOrderHelper : IPRTransactionCheckOrderHelper
    {
        /// <summary>
        /// Required dependency; the constructor rejects null, so every SetCheckOrder call can read
        /// employees.
        /// </summary>
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        /// <summary>
        /// Set Check Order for Time Entry
        /// </summary>
        public enum PRCustomOrder
        {
            /// <summary>
            /// Employee
            /// </summary>
            PRS_EMPL_ORDER = 1,

            /// <summary>
            /// Job
            /// </summary>
            PRS_JOB_ORDER = 2,

            /// <summary>
            /// Union ID
            /// </summary>
            PRS_UNION_ORDER = 3,

            /// <summary>
            /// Union Local
            /// </summary>
            PRS_LOCAL_ORDER = 4,

            /// <summary>
            /// Union Class
            /// </summary>
            PRS_CLASS_ORDER = 5,

            /// <summary>
            /// Department
            /// </summary>
            PRS_DEPT_ORDER = 6,

            /// <summary>
            /// Custom Sort
            /// </summary>
            PRS_CHK_ORDER = 7,

            /// <summary>
            /// Employee Name
            /// </summary>
            PRS_NAME_ORDER = 8
        }

        /// <summary>
        /// Constructor for PRTransactionCheckOrderHelper
        /// </summary>
        /// <param name="prmEmployeeRepository">Payroll Master repo</param>
        public PRTransactionCheckOrderHelper(IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
        }

        /// <summary>
        /// Return check order value
        /// </summary>
        /// <param name="employeeID">Employee ID</param>
        /// <param name="customOrder">Custom Order</param>
        /// <returns>Check Order Value</returns>
        public string SetCheckOrder(string employeeID, short customOrder)
        {
            // The guard admits 0 through 8. A code of 0 passes this check, matches no case below
            // and returns an empty string, while negatives and values above 8 throw before any
            // repository read.
            if (customOrder < 0 || customOrder > 8)
            {
                throw new InvalidOperationException(ValidationMessages.InvalidFormat);
            }

            string checkOrderValue = string.Empty;

            // The employee is loaded only after the code is validated, so a bad code never costs a
            // repository call.
            PRMEmployee employee = _prmEmployeeRepository.Get(employeeID);

            // An unknown employee ID throws instead of returning an empty order value.
            if (employee == null)
            {
                throw new InvalidOperationException(ValidationMessages.EmployeeNotFound);
            }

            // Enumeration members are cast to short to match the parameter type. For example,
            // customOrder 6 equals PRS_DEPT_ORDER and returns the employee's Department.
            switch (customOrder)
            {
                case (short)PRCustomOrder.PRS_EMPL_ORDER:
                    checkOrderValue = employee.Employee;
                    break;
                case (short)PRCustomOrder.PRS_JOB_ORDER:
                    checkOrderValue = employee.Job;
                    break;
                case (short)PRCustomOrder.PRS_UNION_ORDER:
                    checkOrderValue = employee.Union_ID;
                    break;
                case (short)PRCustomOrder.PRS_LOCAL_ORDER:
                    checkOrderValue = employee.Union_Local;
                    break;
                case (short)PRCustomOrder.PRS_CLASS_ORDER:
                    checkOrderValue = employee.Union_Class;
                    break;
                case (short)PRCustomOrder.PRS_DEPT_ORDER:
                    checkOrderValue = employee.Department;
                    break;
                // Code 7 reads the employee's Custom_Sort field rather than a fixed identifier.
                case (short)PRCustomOrder.PRS_CHK_ORDER:
                    checkOrderValue = employee.Custom_Sort;
                    break;
                case (short)PRCustomOrder.PRS_NAME_ORDER:
                    checkOrderValue = employee.Employee_Name;
                    break;
            }

            // The value is returned as stored, so it is null if the chosen employee field is null.
            return checkOrderValue;
        }
    }
}
