/*
 * Requires a pay ID and confirms it exists in the pay repository. It throws the same
 * RejectedPayIdRequired message for a blank ID and for one that is not found.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionPayIdValidator : IPRPayIdValidator
    {
        private readonly Lazy<IPRSPayRepository> _prsPayRepository;

        public PRInterfaceTransactionPayIdValidator(Lazy<IPRSPayRepository> prsPayRepository)
        {
            _prsPayRepository = prsPayRepository;
        }


        public void ValidatePayId(string payId)
        {
            // Blank input is rejected here, before the lazy repository is created, so no lookup is
            // made for it.
            if (string.IsNullOrEmpty(payId))
            {
                throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.RejectedPayIdRequired));
            }

            var prsPay = _prsPayRepository.Value.Get(new PRSPayKey
            {
                Pay_ID = payId
            });
            // A null result from Get is how a missing pay ID is detected; the record itself is not
            // used.
            if (prsPay == null)
            {
                throw new ValidationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidationMessages.RejectedPayIdRequired));
            }
        }
    }
}
