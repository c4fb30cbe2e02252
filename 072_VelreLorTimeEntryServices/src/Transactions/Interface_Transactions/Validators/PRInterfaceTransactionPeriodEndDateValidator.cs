/*
 * Makes the period end date mandatory: null and default(DateTime) are both rejected with the same
 * required message, and any other date passes.
 */
using System;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionPeriodEndDateValidator : IPRPeriodEndDateValidator
    {
        public void ValidatePeriodEndDate(DateTime? periodEndDate)
        {
            if (periodEndDate == null || periodEndDate == default(DateTime))
            {
                throw new ValidationException(ValidationMessages.TimeEntryPayrollPeriodEndRequired);
            }
        }
    }
}
