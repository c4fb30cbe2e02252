/*
 * Fills in the pay ID for a payroll time entry from the employee's default pay ID, kept only if
 * that ID exists in the pay table. An entry that already carries a pay ID gets it back unchanged.
 * The employee's Pay_ID is checked by reading the pay table with it and comparing the returned
 * Pay_ID case-insensitively, and the table's spelling is what is returned.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryPayIdPrefillService.cs
    /// </summary>
    public class PRTimeEntryPayIdPrefillService : IPRPayIdPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRSPayRepository _prsPayRepository;

        public PRTimeEntryPayIdPrefillService(IPRMEmployeeRepository prmEmployeeRepository, IPRSPayRepository prsPayRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _prsPayRepository = prsPayRepository ?? throw new ArgumentNullException(nameof(prsPayRepository));
        }

        /// <summary>
        /// Prefills the pay ID.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string GetPrefillPayId(PRTransaction transactionItem)
        {
            if (!string.IsNullOrEmpty(transactionItem?.PayID))
            {
                return transactionItem.PayID;
            }
            var payId = string.Empty;
            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
            // An employee that is missing or has no pay ID skips the pay table read entirely.
            if (!string.IsNullOrEmpty(prmEmployee?.Pay_ID))
            {
                var prsPay = _prsPayRepository.Get(new PRSPayKey { Pay_ID = prmEmployee.Pay_ID});
                if (prsPay?.Pay_ID != null && prsPay.Pay_ID.Equals(prmEmployee.Pay_ID, StringComparison.OrdinalIgnoreCase))
                {
                    payId = prsPay.Pay_ID;
                }
            }

            // This result is returned as is, not through SetNullIfEmpty, so when nothing matches
            // the caller gets an empty string.
            return payId;
        }
    }
}
