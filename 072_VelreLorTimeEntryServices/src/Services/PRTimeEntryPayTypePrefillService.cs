/*
 * Works out the pay type for a transaction from the pay record of its Pay ID, and does not store
 * the result on the transaction. With no Pay ID the result is 1. A Pay ID with no matching pay
 * record throws a ValidationException.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using System;
using System.Globalization;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryPayTypePrefillService : IPRPayTypePrefillService
    {
        private readonly IPRSPayRepository _prsPayRepository;

        public PRTimeEntryPayTypePrefillService(
            IPRSPayRepository prsPayRepository)
        {
            _prsPayRepository = prsPayRepository ?? throw new ArgumentNullException(nameof(prsPayRepository));
        }

        /// <summary>
        /// Pay type defaults to the Pay ID's pay type, or to 1 when there is no Pay ID or its pay type is zero.
        /// </summary>
        public short PrefillPayType(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // This default applies when the transaction has no Pay ID.
            short payType = 1;

            if (!string.IsNullOrEmpty(transactionItem.PayID))
            {
                var prsPay = _prsPayRepository.Get(new PRSPayKey { Pay_ID = transactionItem.PayID });
                if (prsPay == null)
                {
                    throw new ValidationException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            ValidationMessages.RejectedPayIdRequired));
                }
                // A stored pay type of 0 counts as unset, so 0 becomes 1 while 2 stays 2.
                payType = prsPay.Pay_Type == 0 ? (short)1 : prsPay.Pay_Type;
            }

            return payType;
        }
    }
}
