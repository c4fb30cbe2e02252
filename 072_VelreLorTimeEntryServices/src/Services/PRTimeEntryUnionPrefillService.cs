/*
 * Fills in the union ID for a payroll time entry from the employee's union ID, kept only if the
 * union table has that union. An entry that already has a union ID keeps it unchanged. The
 * employee's Union_ID is the lookup key, and the returned Union_ID must equal it
 * case-insensitively. The table's spelling is what comes back, and any failed step leaves an empty
 * value for SetNullIfEmpty.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryUnionPrefillService.cs
    /// </summary>
    public class PRTimeEntryUnionPrefillService : IPRUnionPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRSUnionRepository _prsUnionRepository;

        public PRTimeEntryUnionPrefillService(IPRMEmployeeRepository prmEmployeeRepository, IPRSUnionRepository prsUnionRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _prsUnionRepository = prsUnionRepository ?? throw new ArgumentNullException(nameof(prsUnionRepository));
        }

        /// <summary>
        /// Prefills the union.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillUnion(PRTransaction transactionItem)
        {
            if (!string.IsNullOrEmpty(transactionItem?.UnionID))
            {
                return transactionItem?.UnionID;
            }
            var union = string.Empty;
            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
            // An employee that is missing or has no union ID skips the union table read.
            if (!string.IsNullOrEmpty(prmEmployee?.Union_ID))
            {
                var prsUnion = _prsUnionRepository.Get(new PRSUnionKey {Union_ID = prmEmployee.Union_ID});
                if (prsUnion?.Union_ID != null && prsUnion.Union_ID.Equals(prmEmployee.Union_ID, StringComparison.OrdinalIgnoreCase))
                {
                    union = prsUnion.Union_ID;
                }
            }

            return union.SetNullIfEmpty();
        }
    }
}
