namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using AccountingCore.Entities;
    using AccountingCore.Extensions;
    using AccountingCore.Interfaces.ServiceInterfaces;
    using AccountingCore.Models;
    using AccountingServices.Interfaces.Service.PJ.Validator;
    using AccountingServices.Properties;

    /// <summary>
    /// Provides the methods needed to validate the data passed into the methods of PJFRSendToPayrollService.
    /// </summary>
    public class PJFRSendToPayrollServiceValidator : IPJFRSendToPayrollServiceValidator
    {
        /// <summary>
        /// The custom description service to be used to apply custom descriptions.
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Create an instance of the PJFRSendToPayrollServiceValidator class.
        /// </summary>
        /// <param name="customDescriptionService">
        /// The custom description service to be used to apply custom descriptions.
        /// </param>
        public PJFRSendToPayrollServiceValidator(ICustomDescriptionService customDescriptionService)
        {
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException("customDescriptionService");
        }

        /// <summary>
        /// Validates the data passed into the SendToPayroll method.
        /// </summary>
        /// <param name="entitiesToSend">Collection of PJFRPayrollTime full entities to be sent to payroll.</param>
        /// <param name="periodBeginDate">The begin date of the pay period to use when sending to payroll.</param>
        /// <param name="periodEndDate">The end date of the pay period to use when sending to payroll.</param>
        public void ValidateSendToPayroll(IEnumerable<PJFRPayrollTimeFull> entitiesToSend, DateTime? periodBeginDate,
                                          DateTime periodEndDate)
        {
            // Verify entitiesToSend was not null or empty.
            if (entitiesToSend == null || !entitiesToSend.Any())
            {
                // Passing null or an empty collection is reported as a recoverable client error,
                // so a caller who sends nothing is told so instead of having nothing happen.
                throw new ServiceValidationException(null,
                                                     null,
                                                     ValidationMessages.NoPayrollEntriesForSendToPayroll,
                                                     (int)ErrorHandlingLevel.RecoverableClientErrors);
            }

            // Validation stops at the first invalid entry. The messages describe only that entry,
            // and any entries after it are not checked.
            foreach (PJFRPayrollTimeFull e in entitiesToSend)
            {
                // Fail if the payroll time passed in is null.
                if (e.PayrollTime == null)
                {
                    throw new ServiceValidationException(string.Empty,
                                                         string.Empty,
                                                         string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "Payroll Time"),
                                                         (int)ErrorHandlingLevel.RecoverableClientErrors);
                }

                // Keep a list of all error messages occurring.
                List<string> errorMessages = new List<string>();

                // Validate Pay ID is not invalid/null.
                if (string.IsNullOrWhiteSpace(e.PayrollTime.Payroll_Pay_ID))
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                    ValidationMessages.NullInvalidPleaseInput,
                                                    "Pay ID"));
                }

                // Validate UOW exists and is greater than 0.
                if (e.PayrollTime.Units_of_Work <= 0)
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                    ValidationMessages.NullInvalidPleaseInput,
                                                    "Units"));
                }

                // Validate Cost Code is not invalid/null.
                if (string.IsNullOrEmpty(e.PayrollTime.Cost_Code))
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                    ValidationMessages.NullInvalidPleaseInput,
                                                    "[18I]"));
                }

                // Verify that the FieldReport was included as part of the PayrollTimeFull object.
                if (e.FieldReportParentContext == null)
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                    ValidationMessages.NullInvalid,
                                                    "Field Report"));
                }

                if (errorMessages.Any())
                {
                    throw new ServiceValidationException(string.Empty,
                                                         string.Empty,
                                                         errorMessages.Select(m => m.ApplyCustomDescriptions(_customDescriptionService)),
                                                         (int)ErrorHandlingLevel.RecoverableClientErrors)
                    {
                        // The primary key of the failing entry is attached so that the client can
                        // tell which record in the batch caused the error.
                        ErrorInfo = { { "RecordKey", e.PayrollTime.PrimaryKey } }
                    };
                }
            }
        }
    }
}
