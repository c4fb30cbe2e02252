/*
 * Requires a nonzero SM time transaction ID only when the application of origin is exactly "SM".
 * The string comparison is ordinal and case-sensitive, so "sm" does not match, and other origins
 * are never checked.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionSMTimeTransactionIdValidator : IPRSMTimeTransactionIdValidator
    {
        public void ValidateSMTimeTransactionId(string applicationOfOrigin, double smTransactionId)
        {
            if ((applicationOfOrigin == "SM") && (smTransactionId == 0))
            {
                throw new ValidationException(ValidationMessages.MissingSMTimeTransactionId);
            }
        }
    }
}
