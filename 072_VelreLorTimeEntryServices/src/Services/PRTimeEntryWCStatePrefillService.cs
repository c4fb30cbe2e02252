/*
 * Fills in the workers' comp state for a payroll time entry from the employee's
 * Workers_Comp_State, kept only if the state tax group table holds that state. An entry that
 * already has a workers' comp state keeps it. The lookup uses the employee's state as the key and
 * requires the returned State to match case-insensitively. An employee state "tx" matched by a
 * table row "TX" therefore yields "TX". No employee, no state or no match leaves the result empty
 * for SetNullIfEmpty.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryWCStatePrefillService.cs
    /// </summary>
    public class PRTimeEntryWCStatePrefillService : IPRWCStatePrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRXStateTaxGroupRepository _prxStateTaxGroupRepository;

        
        public PRTimeEntryWCStatePrefillService(IPRMEmployeeRepository prmEmployeeRepository, IPRXStateTaxGroupRepository prxStateTaxGroupRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _prxStateTaxGroupRepository = prxStateTaxGroupRepository ?? throw new ArgumentNullException(nameof(prxStateTaxGroupRepository));
        }

        /// <summary>
        /// Prefills the workers' comp state.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillWCState(PRTransaction transactionItem)
        {
            if (!string.IsNullOrEmpty(transactionItem?.WCState))
            {
                return transactionItem?.WCState;
            }
            var retValue = string.Empty;

            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
            // Only a null state is skipped here; an empty one still goes to the lookup.
            if (prmEmployee?.Workers_Comp_State != null)
            {
                var workersCompState = prmEmployee.Workers_Comp_State;
                var prxStateTaxGroup = _prxStateTaxGroupRepository.Get(new PRXStateTaxGroupKey
                {
                    State = workersCompState
                });

                if (prxStateTaxGroup?.State != null && prxStateTaxGroup.State.Equals(workersCompState, StringComparison.OrdinalIgnoreCase))
                {
                    retValue = prxStateTaxGroup.State;
                }
            }
            return retValue.SetNullIfEmpty();
        }
    }
}
