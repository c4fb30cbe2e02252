using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Properties;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.TimeEntryServices.Helper;
using System;

namespace VelreLor.TimeEntryServices.Services
{
    /// <summary>
    /// A transaction is certified only when the job is a certified or DDI project and the employee
    /// exists and is not excluded from the certified report.
    /// </summary>
    public class PRInterfaceTransactionCertifiedPrefillService : IPRCertifiedPrefillService
    {
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        public PRInterfaceTransactionCertifiedPrefillService(IPRMEmployeeRepository prmEmployeeRepository,
            IJobAllFieldsRepository jobAllFieldsRepository)
        {
            _prmEmployeeRepository = prmEmployeeRepository;
            _jobAllFieldsRepository = jobAllFieldsRepository;
        }

        /// <summary>
        /// Prefills Certified field of a PRInterface Transaction
        /// </summary>
        /// <param name="transactionItem">Transaction Item</param>
        /// <returns>transactionItem.Certified</returns>
        public bool PrefillCertified(PRTransaction transactionItem)
        {
            if (transactionItem == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // Assume the Certified field for Job + Employee relationship is false until proven otherwise
            // We may get one or either of the fields.
            short dailyEntryControl = 2;
            bool certified = false;
            // If the Job field is not null... 
            if (!string.IsNullOrEmpty(transactionItem.Job))
            {
                JobAllFields job = _jobAllFieldsRepository.Get(transactionItem.Job);
                if (job != null)
                {
                    dailyEntryControl = job.DailyEntryControl;
                }
            }
            // Get the employee...
            PRMEmployee prmEmployee = _prmEmployeeRepository.Get(transactionItem.Employee);

            // ... & ... if the control flag tells us that we should include this employee... 
            if (dailyEntryControl.Equals((short)AccountingCore.Enums.JC.JCM_Daily_Entry_Control.RequireDailyEntry) && prmEmployee != null && !prmEmployee.Exclude_From_Cert_Report)
            {
                // ... consider that to be "certified" 
                certified = true;
            }

            return certified;
        }
    }
}
