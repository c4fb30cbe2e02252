/*
 * Fills in a payroll transaction's Amount when it is missing. A null or zero Amount is replaced by
 * Rate times Units, and any other Amount is kept. The transaction is changed in place, and the
 * resulting Amount is also returned.
 */
using System;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionAmountPrefillService : IPRAmountPrefillService
    {
        /// <summary>
        /// Prefills  Amount field of a PRInterface Transaction
        /// </summary>
        /// <param name="transactionItem">Transaction Item</param>
        /// <returns>transactionItem.Amount</returns>
        public double? PrefillAmount(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                // A null transaction throws here, whereas the certified-class and department
                // prefills return null for it.
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            //  If Amount == 0 or null, set transaction.Amount = transactionItem.Rate * transaction.Units  
            if (transactionItem.Amount.IsNullOrZero())
            {
                // Example: with Rate 25.5 and Units 8, a zero Amount becomes 204.
                transactionItem.Amount = transactionItem.Rate * transactionItem.Units;
            }

            return transactionItem.Amount;
        }
    }
}
