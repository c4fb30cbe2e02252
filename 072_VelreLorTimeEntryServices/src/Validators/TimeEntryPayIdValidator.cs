namespace VelreLor.TimeEntryServices.Validators
{
    using System;
    using System.Globalization;

    using AccountingCore.Models;
    using static VelreLor.AccountingCore.DTO.PRSTimeSheetDTO;

    using VelreLor.AccountingCore.Interfaces;
    using ValidationMessages = VelreLor.AccountingCore.Properties.ValidationMessages;
    using Interfaces.Validators;

    /// <summary>
    /// Validates a pay ID for a time entry sheet.
    /// </summary>
    public class TimeEntryPayIdValidator : ITimeEntryPayIdValidator
    {
        private readonly Lazy<IPRMEmployeeRepository> _prEmployeeRepository;
        private readonly Lazy<IPRSPayRepository> _prsPayRepository;

        public TimeEntryPayIdValidator(Lazy<IPRMEmployeeRepository> prEmployeeRepository, Lazy<IPRSPayRepository> prsPayRepository)
        {
            _prEmployeeRepository = prEmployeeRepository;
            _prsPayRepository = prsPayRepository;
        }

        /// <summary>
        /// Validate a pay ID and its dependencies.
        /// </summary>
        /// <param name="sheet">The time entry sheet model.</param>
        /// <param name="entryIndex">The index of the entry on the models collection.</param>
        /// <param name="hourIndex">The index of the hour entry on the models collection.</param>
        /// <exception cref="ArgumentNullException">The model or the entry are not provided.</exception>
        /// <exception cref="ValidationException">The pay ID is missing from the transaction entry and the employee is not set.</exception>
        /// <exception cref="ValidationException">A rate cannot be provided for a salaried employee.</exception>
        public void Validate(PRSTimeSheet sheet, int entryIndex, int hourIndex)
        {
            // Index ranges are checked before any access, but only the upper bound; out-of-range
            // or missing collections surface as ArgumentNullException.
            if (sheet?.Entries == null || entryIndex > sheet.Entries.Count - 1 ||
                sheet.Entries[entryIndex].Hours == null || hourIndex > sheet.Entries[entryIndex].Hours.Count - 1)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            var hour = sheet.Entries[entryIndex]?.Hours[hourIndex];
            // With no pay type on the hour, the employee must exist and have a default Pay_ID to
            // fall back on.
            if (string.IsNullOrEmpty(hour?.Type))
            {
                // The employee ID is checked first, so a missing employee gives its own message
                // before the repository is queried.
                if (string.IsNullOrEmpty(sheet.Employee?.id))
                {
                    throw new ValidationException(
                        string.Format(CultureInfo.CurrentCulture, ValidationMessages.EmployeeRequired));
                }

                if (string.IsNullOrEmpty(_prEmployeeRepository.Value.Get(sheet.Employee?.id)?.Pay_ID))
                {
                    throw new ValidationException(
                        string.Format(CultureInfo.CurrentCulture, ValidationMessages.RejectedPayIdRequired));
                }
            }
            else
            {
                // An unknown pay ID passes here; only a known salaried pay type is checked
                // further.
                var payType = _prsPayRepository.Value.Get(new AccountingCore.Entities.PRSPayKey
                                                            {Pay_ID = hour.Type});
                if (payType != null && payType.Salary == true)
                {
                    // For salaried pay, any rate above zero is rejected; a null or zero rate
                    // passes.
                    if (hour?.HoursExt?.Rate > 0)
                    {
                        throw new ValidationException(
                            string.Format(CultureInfo.CurrentCulture,
                                ValidationMessages.RejectedRateForPayIdSalary),
                            "TimeEntryPayIdValidator.ValidatePayID",
                            string.Format(CultureInfo.CurrentCulture,
                                ValidationMessages.RejectedRateForPayIdSalary));
                    }
                }
            }
        }
    }
}
