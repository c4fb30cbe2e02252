/*
 * Chooses a default local tax group for a payroll transaction, and the transaction itself is not
 * changed. A non-empty value already on the transaction is kept. Otherwise the job's work local is
 * tried first. That happens only when a job cost code record exists and neither the employee nor
 * that record is set to use the employee work state. The employee's work local is the fallback.
 * Whichever candidate wins is confirmed against the local tax group table before it is returned.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryLocalPrefillService : IPRLocalPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;
        private readonly IJCJobCostCodeRepository _jcJobCostCodeRepository;
        private readonly IPRXLocalTaxGroupRepository _prxLocalTaxGroupRepository;

        public PRTimeEntryLocalPrefillService(IPRMEmployeeRepository prmEmployeeRepository,
            IJobAllFieldsRepository jobAllFieldsRepository,
            IJCJobCostCodeRepository jcJobCostCodeRepository,
            IPRXLocalTaxGroupRepository prxLocalTaxGroupRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _jobAllFieldsRepository = jobAllFieldsRepository ?? throw new ArgumentNullException(nameof(jobAllFieldsRepository));
            _jcJobCostCodeRepository = jcJobCostCodeRepository ?? throw new ArgumentNullException(nameof(jcJobCostCodeRepository));
            _prxLocalTaxGroupRepository = prxLocalTaxGroupRepository ?? throw new ArgumentNullException(nameof(prxLocalTaxGroupRepository));
        }

        /// <summary>
        /// Local Tax Group defaults to the Local tax group defined in payroll employee master. 
        /// Else it will default to local tax group defined in job status.
        /// </summary>
        public string PrefillLocal(PRTransaction transactionItem)
        {

            // An existing local skips every lookup.
            if (!string.IsNullOrEmpty(transactionItem?.Local)) {
                return transactionItem?.Local;
            }

            var local = string.Empty;
            string localTaxGroup = string.Empty;

            // The employee is fetched up front because both the job branch and the fallback below
            // depend on it.
            var employee = _prmEmployeeRepository.Get(transactionItem.Employee);
            if (!string.IsNullOrEmpty(transactionItem.Job))
            {
                // The cost code record is keyed by job, cost code and extra together. If no record
                // matches, the job's work local is never consulted.
                var jobCostCode = _jcJobCostCodeRepository.Get(new JCJobCostCodeKey
                {
                    CostCode = transactionItem.CostCode,
                    Extra = transactionItem.Extra,
                    Job = transactionItem.Job
                });

                // If using employee work state, then we do not need to locate the correct value from the job, since we already have it
                if (employee != null && jobCostCode != null && !employee.Use_Employee_Work_State && !jobCostCode.UseEmplWorkStateLocal)
                {
                    var jobDetail = _jobAllFieldsRepository.Get(transactionItem.Job);
                    if (jobDetail != null)
                    {
                        localTaxGroup = jobDetail.WorkLocal;
                    }
                }
            }

            // This also covers a job whose work local is empty; for example, an empty job work
            // local with employee work local "L1" gives "L1".
            if (string.IsNullOrEmpty(localTaxGroup) && employee != null)
            {
                localTaxGroup = employee.Work_Local;
            }

            if (!string.IsNullOrEmpty(localTaxGroup))
            {
                var prxLocalTaxGroup = _prxLocalTaxGroupRepository.Get(new PRXLocalTaxGroupKey { Local = localTaxGroup });

                // The match ignores case, but the table's casing is returned. A group that is not
                // in the table leaves the result empty.
                if (prxLocalTaxGroup != null && prxLocalTaxGroup.Local.Equals(localTaxGroup, StringComparison.OrdinalIgnoreCase))
                {
                    local = prxLocalTaxGroup.Local;
                }
            }
            return local.SetNullIfEmpty();
        }
    }
}
