/*
 * Works out the pay type for a payroll transaction, defaulting to 1. When PayID is set, the pay
 * record it names must exist, otherwise a ValidationException with the RejectedPayIdRequired
 * message is thrown. A null transaction throws ArgumentNullException.
 */
using System;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionPayTypePrefillService : IPRPayTypePrefillService
    {
        private readonly IPRSPayRepository _prsPayRepository;

        public PRInterfaceTransactionPayTypePrefillService(IPRSPayRepository prsPayRepository)
        {
            _prsPayRepository = prsPayRepository;
        }

        public short PrefillPayType(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            short payType = 1;

            // An empty or null PayID skips the lookup and keeps the default of 1.
            if (!string.IsNullOrEmpty(transactionItem.PayID))
            {
                var prsPayObject = _prsPayRepository.Get(new PRSPayKey { Pay_ID = transactionItem.PayID });
                if (prsPayObject == null)
                {
                    throw new ValidationException(string.Format(
                        CultureInfo.CurrentCulture,
                        ValidationMessages.RejectedPayIdRequired));
                }

                // A stored Pay_Type of 0 is treated as unset and becomes 1, while 3 stays 3. Any
                // PayType already on the transaction is not read.
                payType = prsPayObject.Pay_Type == 0 ? (short)1 : prsPayObject.Pay_Type;
            }

            return payType;
        }
    }
}
