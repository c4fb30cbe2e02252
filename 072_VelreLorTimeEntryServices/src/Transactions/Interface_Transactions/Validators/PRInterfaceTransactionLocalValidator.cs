/*
 * Rejects a non-empty local code that has no matching local tax group entry; a null or empty code
 * passes without a lookup.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    /// <summary>
    /// This class validates the local from transaction table.
    /// </summary>
    public class PRInterfaceTransactionLocalValidator : IPRLocalValidator
    {
        /// <summary>
        /// A factory rather than a lazy value: it is invoked on every non-blank check, and whether
        /// that yields a fresh repository each time depends on the registered factory.
        /// </summary>
        private readonly Func<IPRXLocalTaxGroupRepository> _prxLocalTaxGroupRepository;

        public PRInterfaceTransactionLocalValidator(Func<IPRXLocalTaxGroupRepository> prxLocalTaxGroupRepository)
        {
            _prxLocalTaxGroupRepository = prxLocalTaxGroupRepository;
        }

        public void ValidateLocal(string local)
        {
            if (!string.IsNullOrEmpty(local))
            {
                if (!_prxLocalTaxGroupRepository().Exists(new PRXLocalTaxGroupKey { Local = local }))
                {
                    throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.LocalDoesNotExist));
                }
            }
            
        }
    }
}
