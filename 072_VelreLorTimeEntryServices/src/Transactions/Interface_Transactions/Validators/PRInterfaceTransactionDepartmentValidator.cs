/*
 * Rejects a department code that the department repository does not report as existing, and lets a
 * null or empty code pass with no lookup.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionDepartmentValidator : IPRDepartmentValidator
    {
        /// <summary>
        /// Lazy, so the repository is created only when a non-empty department actually needs a
        /// lookup; the first Value access creates it and later calls reuse it.
        /// </summary>
        private readonly Lazy<IPRSDepartmentRepository> _prsDepartmentRepository;

        public PRInterfaceTransactionDepartmentValidator(Lazy<IPRSDepartmentRepository> prsDepartmentRepository)
        {
            _prsDepartmentRepository = prsDepartmentRepository;
        }

        public void ValidateDepartment(string department)
        {
            if (!string.IsNullOrEmpty(department))
            {
                if (!_prsDepartmentRepository.Value.Exists(new PRSDepartmentKey { Department = department }))
                {
                    throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.DepartmentDoesNotExist));
                }
            }
        }
    }
}
