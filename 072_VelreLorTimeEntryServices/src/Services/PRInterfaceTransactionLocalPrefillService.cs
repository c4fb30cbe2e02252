/*
 * Fills the payroll transaction's local tax code when the caller left it empty. The candidate
 * comes from the job record when both the employee and the job's cost code allow a job-based
 * local. Otherwise it comes from the employee's own work local. It is accepted only if a matching
 * local tax group exists, and the group's own spelling is what gets returned.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRInterfaceTransactionLocalPrefillService : IPRLocalPrefillService
    {
        private readonly IJCJobCostCodeRepository _jcJobCostCodeRepository;
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRXLocalTaxGroupRepository _prxLocalTaxGroupRepository;

        public PRInterfaceTransactionLocalPrefillService(IPRMEmployeeRepository prmEmployeeRepository, IJobAllFieldsRepository jobAllFieldsRepository, IJCJobCostCodeRepository jcJobCostCodeRepository, IPRXLocalTaxGroupRepository prxLocalTaxGroupRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository;
            _jobAllFieldsRepository = jobAllFieldsRepository;
            _jcJobCostCodeRepository = jcJobCostCodeRepository;
            _prxLocalTaxGroupRepository = prxLocalTaxGroupRepository;
        }

        /// <summary>
        /// An already set Local wins and no repository is read. A null transaction gives null
        /// rather than an exception.
        /// </summary>
        public string PrefillLocal(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(transactionItem?.Local))
            {
                return transactionItem?.Local;
            }

            var localTaxGroup = string.Empty;
            var workLocal = string.Empty;
            var employee = _prmEmployeeRepository.Get(transactionItem.Employee);
            // Job path: the job's WorkLocal is used only when the employee and the cost code
            // record for Job, CostCode and Extra are both found, and both Use_Employee_Work_State
            // and UseEmplWorkStateLocal are false.
            if (!string.IsNullOrEmpty(transactionItem.Job))
            {
                var jcJobCostCode = _jcJobCostCodeRepository.Get(new JCJobCostCodeKey { CostCode = transactionItem.CostCode, Extra = transactionItem.Extra, Job = transactionItem.Job });
                if (employee != null && jcJobCostCode != null && !employee.Use_Employee_Work_State && !jcJobCostCode.UseEmplWorkStateLocal)
                {
                    var jobAllFieldsdObj = _jobAllFieldsRepository.Get(transactionItem.Job);
                    if (jobAllFieldsdObj != null)
                    {
                        workLocal = jobAllFieldsdObj.WorkLocal;
                    }
                }
            }

            // Falls back to the employee's Work_Local whenever the job path gave nothing,
            // including when the job record had an empty WorkLocal.
            if (string.IsNullOrEmpty(workLocal) && employee != null)
            {
                workLocal = employee.Work_Local;
            }

            if (!string.IsNullOrEmpty(workLocal))
            {
                var localWork = _prxLocalTaxGroupRepository.Get(new PRXLocalTaxGroupKey { Local = workLocal });
                // Because the comparison ignores case, "abc" from the employee matches a group
                // stored as "ABC", and "ABC" is returned. Without a match the result stays empty
                // before SetNullIfEmpty.
                if (localWork != null && localWork.Local.Equals(workLocal, StringComparison.OrdinalIgnoreCase))
                {
                    localTaxGroup = localWork.Local;
                }
            }

            return localTaxGroup.SetNullIfEmpty();
        }
    }
}
