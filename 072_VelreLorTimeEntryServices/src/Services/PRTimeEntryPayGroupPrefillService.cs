/*
 * Supplies a transaction's pay group. A non-empty value is returned as is. Otherwise the
 * employee's pay group is read and returned, and it is copied onto the transaction only when the
 * fetched record's employee matches the transaction's employee, ignoring case.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryPayGroupPrefillService : IPRPayGroupPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PRTimeEntryPayGroupPrefillService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository;
        }

        public string PrefillPayGroup(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // An existing pay group skips the employee lookup.
            if (!string.IsNullOrEmpty(transactionItem.PayGroup))
            {
                return transactionItem.PayGroup;
            }

            if (transactionItem?.Employee != null)
            {
                var employee = _prmEmployeeRepository.Get(transactionItem.Employee);

                // Only a matching record writes the pay group back onto the transaction.
                if (employee != null && employee.Employee.Equals(transactionItem.Employee, StringComparison.OrdinalIgnoreCase))
                {
                    transactionItem.PayGroup = employee.Pay_Group;
                }

                // A missing employee record yields null.
                return employee?.Pay_Group;
            }
            // This is reached only when the transaction has no employee, so its empty or null pay
            // group is returned.
            return transactionItem.PayGroup;
        }
    }
}
