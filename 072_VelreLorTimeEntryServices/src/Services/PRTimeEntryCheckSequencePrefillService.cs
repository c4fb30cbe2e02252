/*
 * Sets the transaction's check sequence to 1 and returns it, overwriting whatever was there; a
 * null transaction throws.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryCheckSequencePrefillService : IPRCheckSequencePrefillService
    {
        public short PrefillCheckSequence(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Any earlier value is discarded, so a sequence of 3 becomes 1.
            transactionItem.CheckSequence = 1;
            return transactionItem.CheckSequence;
        }
    }
}
