/*
 * Chooses the pay group for a payroll transaction. A non-empty PayGroup is kept; otherwise the
 * value is read from the employee record named by Employee. A null transaction throws
 * ArgumentNullException.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionPayGroupPrefillService : IPRPayGroupPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PRInterfaceTransactionPayGroupPrefillService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository;
        }

        public string PrefillPayGroup(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            if (!string.IsNullOrEmpty(transactionItem.PayGroup))
            {
                return transactionItem.PayGroup;
            }

            if (transactionItem?.Employee != null)
            {
                var employee = _prmEmployeeRepository.Get(transactionItem.Employee);

                // The transaction itself is updated only when the returned employee key equals
                // Employee ignoring case. The return value, however, is the found employee's
                // Pay_Group either way, or null when no employee exists.
                if (employee != null && employee.Employee.Equals(transactionItem.Employee, StringComparison.OrdinalIgnoreCase))
                {
                    transactionItem.PayGroup = employee.Pay_Group;
                }

                return employee?.Pay_Group;
            }

            // Reached only when Employee is null, so this returns PayGroup unchanged as null or
            // empty.
            return transactionItem.PayGroup;
        }
    }
}
