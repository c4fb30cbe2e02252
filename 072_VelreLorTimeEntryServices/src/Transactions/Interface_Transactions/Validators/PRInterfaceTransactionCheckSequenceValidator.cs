/*
 * Accepts check sequence numbers from 1 to 50. Zero fails as missing, and negative values or
 * values above 50 fail as out of range, for example 51 or -1.
 */
using VelreLor.AccountingServices.PR.Interfaces;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionCheckSequenceValidator : IPRCheckSequenceValidator
    {
        public void ValidateCheckSequence(int checkSequence)
        {
            if(checkSequence == 0)
            {
                throw new ValidationException(ValidationMessages.RejectedCheckSequenceMissing);
            }
            if (checkSequence < 0 || checkSequence > 50)
            {
                throw new ValidationException(ValidationMessages.RejectedCheckSequenceOutOfRange);
            }
        }
    }
}
