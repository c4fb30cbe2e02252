/*
 * Works out the workers' comp code for a payroll time entry, first from a cost code range for the
 * job's workers' comp group and then from the employee record. An entry that already has a code
 * keeps it. The job route is taken only when GetFileNum for "MASTER.JCM" returns a number above
 * zero. The job record is then read and must match the entry's job case-insensitively. Its
 * WorkersCompGroup plus the entry's cost code select a range row whose WC_Code is used. When that
 * route yields no code, the employee's WC_Code is taken if the employee exists.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// Defines PRTimeEntryWCCodePrefillService.cs
    /// </summary>
    public class PRTimeEntryWCCodePrefillService : IPRWCCodePrefillService
    {
        private readonly IPervasiveConnect _pervasiveConnect;
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IPRSCostCodeWCRepository _prsCostCodeWcRepository;

        public PRTimeEntryWCCodePrefillService(IPRMEmployeeRepository prmEmployeeRepository, IPRSCostCodeWCRepository prsCostCodeWCRepository, IJobAllFieldsRepository jobAllFieldsRepository, IPervasiveConnect pervasiveConnect)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _prsCostCodeWcRepository = prsCostCodeWCRepository ?? throw new ArgumentNullException(nameof(prsCostCodeWCRepository));
            _jobAllFieldsRepository = jobAllFieldsRepository ?? throw new ArgumentNullException(nameof(jobAllFieldsRepository));
            _pervasiveConnect = pervasiveConnect ?? throw new ArgumentNullException(nameof(pervasiveConnect));
        }

        /// <summary>
        /// Prefills the WC code.
        /// </summary>
        /// <param name="transactionItem">The transaction item.</param>
        /// <returns></returns>
        public string PrefillWCCode(PRTransaction transactionItem)
        {
            if (!string.IsNullOrEmpty(transactionItem?.WCCode))
            {
                return transactionItem?.WCCode;
            }
            var retValue = string.Empty;

            var wcCode = string.Empty;
            var costCode = string.Empty;
            var group = string.Empty;

            // The employee is read before the job route so it is ready for the fallback below.
            var prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);
            int fileNumber = 0;
            // Any exception from the file number lookup is swallowed and leaves fileNumber at 0,
            // which skips the job route and goes straight to the employee code.
            try
            {
                fileNumber = _pervasiveConnect.GetFileNum("MASTER.JCM", 0);
            }
            catch
            {
                // no log
            }

            if (fileNumber > 0)
            {
                costCode = transactionItem.CostCode;
                var jobAllFields = _jobAllFieldsRepository.Get(transactionItem.Job);
                if (jobAllFields != null && jobAllFields.Job.Equals(transactionItem.Job, StringComparison.OrdinalIgnoreCase))
                {
                    group = jobAllFields.WorkersCompGroup;
                    
                    // The key passes the job's group and the entry's cost code as Low_Cost_Code;
                    // which range row comes back is decided by GetCostCodeWCRange.
                    var costCodeWc = _prsCostCodeWcRepository.GetCostCodeWCRange(new PRSCostCodeWCKey
                    {
                        Group = group,
                        Low_Cost_Code = costCode
                    });
                    // With no range row, wcCode stays empty and the employee fallback applies.
                    if (costCodeWc != null)
                    {
                        var nLowAmt = 0;
                        var strFormula = costCodeWc.Formula;
                        if (nLowAmt == 0)
                        {
                            wcCode = costCodeWc.WC_Code;
                        }
                    }
                }
            }

            // if we didn't get the WC Code from NOC Codes, grab
            // it from the Employee's source (SY File name Emp.WCCode variable).
            // SY file Emp.WCCode has only two-types: Employee or Custom Field – and the ones that can update from the Time Entry Page
            if (prmEmployee != null && string.IsNullOrEmpty(wcCode))
            {
                wcCode = prmEmployee.WC_Code;
            }

            // An empty or null code from both routes leaves retValue empty for SetNullIfEmpty.
            if (!string.IsNullOrEmpty(wcCode))
            {
                retValue = wcCode;
            }
            return retValue.SetNullIfEmpty();
        }
    }
}
