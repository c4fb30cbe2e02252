/*
 * Rejects a non-empty state code that has no matching state tax group entry, letting null or empty
 * codes pass; the transaction validator uses it for both the State and WCState fields.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionStateValidator : IPRStateValidator
    {
        /// <summary>
        /// The factory is invoked on each non-blank check instead of being resolved once, as the
        /// lazy-based validators do.
        /// </summary>
        private readonly Func<IPRXStateTaxGroupRepository> _prxStateTaxGroupRepository;

        public PRInterfaceTransactionStateValidator(Func<IPRXStateTaxGroupRepository> prxStateTaxGroupRepository)
        {
            _prxStateTaxGroupRepository = prxStateTaxGroupRepository;
        }


        public void ValidateState(string state)
        {
            if (!string.IsNullOrEmpty(state))
            {
                if (!_prxStateTaxGroupRepository().Exists(new PRXStateTaxGroupKey { State = state }))
                {
                    throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.StateDoesNotExist));
                }
            }
        }
    }
}
