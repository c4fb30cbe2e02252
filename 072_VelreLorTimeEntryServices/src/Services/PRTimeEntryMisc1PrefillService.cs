/*
 * Fills in the first miscellaneous field of a payroll time entry from the employee master record's
 * Misc_1 when the entry has none. A value already on the entry is returned untouched. Otherwise
 * the employee is looked up by the entry's Employee, and its Misc_1, or null when no employee is
 * found, goes through SetNullIfEmpty.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryMisc1PrefillService.cs
    /// </summary>
    public class PRTimeEntryMisc1PrefillService : IPRMisc1PrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PRTimeEntryMisc1PrefillService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
        }

        /// <summary>
        /// Prefills the Misc1.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillMisc1(PRTransaction transactionItem)
        {
            if (!(string.IsNullOrEmpty(transactionItem?.Misc1)))
            {
                return transactionItem?.Misc1;
            }
            var misc1 = string.Empty;
            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
            // Overwrites the empty starting value whether or not the employee was found.
            misc1 = prmEmployee?.Misc_1;

            return misc1.SetNullIfEmpty();
        }
    }
}
