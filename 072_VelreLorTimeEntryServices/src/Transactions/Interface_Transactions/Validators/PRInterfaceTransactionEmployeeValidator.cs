/*
 * Checks that a payroll employee ID is present and exists in the employee repository. Either
 * failure is signalled with a ValidationException, and nothing is returned on success.
 */
using System;
using System.Globalization;
using VelreLor.TimeEntryServices.Interfaces;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionEmployeeValidator : IPREmployeeValidator
    {
        private readonly Lazy<IPRMEmployeeRepository> _employeeRepository;

        public PRInterfaceTransactionEmployeeValidator(Lazy<IPRMEmployeeRepository> employeeRepository)
        {
            _employeeRepository = employeeRepository;
        }

        public void ValidateEmployee(string employeeId)
        {
            if (string.IsNullOrEmpty(employeeId))
            {
                throw new ValidationException(ValidationMessages.EmployeeRequired);
            }

            // The repository is resolved lazily on the first lookup. The not-found message is
            // formatted with invariant culture and includes the employee ID that was passed.
            if (_employeeRepository.Value.Get(employeeId) == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.EmployeeNotFound, employeeId));
            }
        }
    }
}
