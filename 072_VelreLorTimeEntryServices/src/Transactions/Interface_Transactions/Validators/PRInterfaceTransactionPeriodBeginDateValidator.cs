/*
 * Allows a null period begin date but rejects one equal to default(DateTime), which is
 * DateTime.MinValue; any other date passes.
 */
using System;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionPeriodBeginDateValidator : IPRPeriodBeginDateValidator
    {
        public void ValidatePeriodBeginDate(DateTime? periodBeginDate)
        {
            // Unlike the end date, null is acceptable here.
            if (periodBeginDate != null && periodBeginDate == default(DateTime))
            {
                throw new ValidationException(ValidationMessages.TimeEntryPayrollPeriodBeginDateDefaultValue);
            }
        }
    }
}
