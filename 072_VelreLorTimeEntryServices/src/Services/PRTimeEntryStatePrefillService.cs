/*
 * Works out the tax state for a payroll time entry from a job or employee work state, and accepts
 * it only if the state tax group table holds it. An entry that has a state keeps it. With a job
 * set, the job's work state is used when both the employee's Use_Employee_Work_State and the job
 * cost code's UseEmplWorkStateLocal are false. Otherwise, or when that gives nothing, the
 * employee's Work_State is taken. The chosen state is then looked up and compared
 * case-insensitively, and the table's spelling is returned.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;


namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryStatePrefillService.cs
    /// </summary>
    public class PRTimeEntryStatePrefillService : IPRStatePrefillService
    {
        private readonly IJCJobCostCodeRepository _jcJobCostCodeRepository;
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRXStateTaxGroupRepository _prxStateTaxGroupRepository;

        public PRTimeEntryStatePrefillService(IPRMEmployeeRepository prmEmployeeRepository, IJobAllFieldsRepository jobAllFieldsRepository, IJCJobCostCodeRepository jcJobCostCodeRepository, IPRXStateTaxGroupRepository prxStateTaxGroupRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _jobAllFieldsRepository = jobAllFieldsRepository ?? throw new ArgumentNullException(nameof(jobAllFieldsRepository));
            _jcJobCostCodeRepository = jcJobCostCodeRepository ?? throw new ArgumentNullException(nameof(jcJobCostCodeRepository));
            _prxStateTaxGroupRepository = prxStateTaxGroupRepository ?? throw new ArgumentNullException(nameof(prxStateTaxGroupRepository));
        }

        /// <summary>
        /// Prefills the state.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillState(PRTransaction transactionItem)
        {
            if (!string.IsNullOrEmpty(transactionItem?.State))
            {
                return transactionItem?.State;
            }
            var state = string.Empty;
            var workState = string.Empty;

            // The employee is read once up front because both the job branch and the fallback
            // below use it; a null employee also rules out the job work state.
            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
            if (!string.IsNullOrEmpty(transactionItem.Job))
            {
                // The job cost code row is keyed by job, cost code and extra together, so an
                // entry's missing extra or cost code changes which row is found.
                var jcJobCostCode = _jcJobCostCodeRepository.Get(new JCJobCostCodeKey { CostCode = transactionItem.CostCode, Extra = transactionItem.Extra, Job = transactionItem.Job });
                if (prmEmployee != null && jcJobCostCode != null &&
                    !prmEmployee.Use_Employee_Work_State && !jcJobCostCode.UseEmplWorkStateLocal)
                {
                    var jobAllFields = _jobAllFieldsRepository.Get(transactionItem.Job);
                    if (jobAllFields != null)
                    {
                        workState = jobAllFields.WorkState;
                    }
                }
            }
            // Example: if Use_Employee_Work_State is true, the job branch leaves workState empty,
            // so the employee's Work_State is used here; an empty job work state also falls
            // through to this step.
            if (string.IsNullOrEmpty(workState) && prmEmployee != null)
            {
                 workState = prmEmployee.Work_State;
            }
            // With no work state from either source, no lookup is made and the empty result goes
            // through SetNullIfEmpty.
            if (!string.IsNullOrEmpty(workState))
            {
                var prxStateTaxGroup = _prxStateTaxGroupRepository.Get(new PRXStateTaxGroupKey { State = workState });
                if (prxStateTaxGroup != null && prxStateTaxGroup.State.Equals(workState, StringComparison.OrdinalIgnoreCase))
                {
                    state = prxStateTaxGroup.State;
                }
            }

            return state.SetNullIfEmpty();
        }
    }
}
