/*
 * Sets a payroll transaction's CheckSequence to 1, whatever its earlier value, and returns it. A
 * null transaction throws ArgumentNullException.
 */
using System;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionCheckSequencePrefillService : IPRCheckSequencePrefillService
    {
        /// <summary>
        /// Prefills  CheckSequence field of a PRInterface Transaction
        /// </summary>
        /// <param name="transactionItem">Transaction Item</param>
        /// <returns>transactionItem.CheckSequence</returns>
        public short PrefillCheckSequence(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }
            // The value is fixed. Nothing on the transaction is read, so any existing sequence is
            // overwritten in place.
            transactionItem.CheckSequence = 1;

            return transactionItem.CheckSequence;
        }
    }
}
