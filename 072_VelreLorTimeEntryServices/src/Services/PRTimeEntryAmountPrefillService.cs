/*
 * Fills in a payroll transaction's amount as rate times units when no amount is set. The result is
 * written back onto the transaction and returned, and a non-zero amount is returned unchanged.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryAmountPrefillService : IPRAmountPrefillService
    {
        /// <summary>
        /// Amount defaults to the product of the rate and the units.
        /// </summary>
        public double? PrefillAmount(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            if (transactionItem.Amount.IsNullOrZero())
            {
                // If Rate or Units is null, the multiplication gives null and Amount stays null;
                // for example, rate 25 and units 8 give 200.
                transactionItem.Amount = transactionItem.Rate * transactionItem.Units;
            }
            return transactionItem.Amount;
        }
    }
}
