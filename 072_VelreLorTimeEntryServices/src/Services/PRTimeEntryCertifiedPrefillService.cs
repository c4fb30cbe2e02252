/*
 * Decides whether a payroll transaction is certified. The result is true only when the
 * transaction's job has a daily entry control of 1 and its employee exists and is not excluded
 * from the certified report. The job is read only when the transaction names one, while the
 * employee is looked up in every case. The result is returned but not stored on the transaction.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRTimeEntryCertifiedPrefillService : IPRCertifiedPrefillService
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;

        public PRTimeEntryCertifiedPrefillService(IPRMEmployeeRepository prmEmployeeRepository,
            IJobAllFieldsRepository jobAllFieldsRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository ?? throw new ArgumentNullException(nameof(prmEmployeeRepository));
            _jobAllFieldsRepository = jobAllFieldsRepository ?? throw new ArgumentNullException(nameof(jobAllFieldsRepository));
        }

        /// <summary>
        /// Certified defaults to true only if the job's Daily Entry Control is on
        /// and the employee is not excluded from the certified report.
        /// </summary>
        public bool PrefillCertified(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Starting at 2 means that a missing job, or a job with no record, leaves the control
            // at something other than 1, so the result is false.
            short jobDailyEntryControl = 2;
            var certified = false;
            if (!string.IsNullOrEmpty(transactionItem.Job))
            {
                var jobDetail = _jobAllFieldsRepository.Get(transactionItem.Job);
                if (jobDetail != null)
                {
                    jobDailyEntryControl = jobDetail.DailyEntryControl;
                }
            }

            var employee = _prmEmployeeRepository.Get(transactionItem.Employee);

            // All three conditions must hold; for example, control 1 with an excluded employee
            // still yields false.
            if (jobDailyEntryControl.Equals(1) && employee != null
                && !employee.Exclude_From_Cert_Report)
            {
                certified = true;
            }
            return certified;
        }
    }
}
