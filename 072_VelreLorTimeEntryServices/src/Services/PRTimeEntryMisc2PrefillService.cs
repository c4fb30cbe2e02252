/*
 * Fills in the second miscellaneous field of a payroll time entry from the employee master
 * record's Misc_2 when the entry has none. A value already on the entry is returned untouched.
 * Otherwise the employee is looked up by the entry's Employee, and its Misc_2, or null when no
 * employee is found, goes through SetNullIfEmpty.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryMisc2PrefillService.cs
    /// </summary>
    public class PRTimeEntryMisc2PrefillService : IPRMisc2PrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        
        public PRTimeEntryMisc2PrefillService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
        }

        /// <summary>
        /// Prefills the Misc2.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillMisc2(PRTransaction transactionItem)
        {
            if (!(string.IsNullOrEmpty(transactionItem?.Misc2)))
            {
                return transactionItem?.Misc2;
            }
            var misc2 = string.Empty;
            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
            // Overwrites the empty starting value whether or not the employee was found.
            misc2 = prmEmployee?.Misc_2;

            return misc2.SetNullIfEmpty();
        }
    }
}
