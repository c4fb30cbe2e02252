/*
 * Returns a transaction's shift, or the employee record's shift when the transaction has none,
 * without writing it back.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryShiftPrefillService : IPRShiftPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PRTimeEntryShiftPrefillService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
        }

        /// <summary>
        /// Shift defaults to the employee shift.
        /// </summary>
        public string PrefillShift(PRTransaction transactionItem) {

            // A non-empty shift on the transaction wins and skips the employee lookup.
            if (!string.IsNullOrEmpty(transactionItem?.Shift)) {
                return transactionItem?.Shift;
            }

            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
            // A missing employee record returns null through the null-conditional chain; otherwise
            // the employee's shift passes through SetNullIfEmpty.
            return prmEmployee?.Shift.SetNullIfEmpty();
        }
    }
}
