/*
 * Validates a payroll entry date against a pay period and the job. Begin, end and entry dates are
 * compared pairwise only when both sides are non-null and not default. A job is always required.
 * For jobs whose DailyEntryControl is 1, the entry date is required, and the employee's pay group
 * frequency sets the allowed distance to period end: 13 days for frequency 2, otherwise 6. A
 * default entry date is rejected last, when the daily entry rules have not already rejected it.
 */
using System;
using System.Globalization;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.PR.Interfaces;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators
{
    public class PRInterfaceTransactionDateValidator : IPRDateValidator
    {
        private readonly Lazy<IJobAllFieldsRepository> _jobAllFieldsRepository;
        private readonly Lazy<IPRMEmployeeRepository> _prmEmployeeRepository;
        private readonly Lazy<IPRSPayGroupRepository> _prsPayGroupRepository;

        public PRInterfaceTransactionDateValidator(Lazy<IJobAllFieldsRepository> jobAllFieldsRepository, Lazy<IPRMEmployeeRepository> prmEmployeeRepository, Lazy<IPRSPayGroupRepository> prsPayGroupRepository)
        {
            _jobAllFieldsRepository = jobAllFieldsRepository;
            _prmEmployeeRepository = prmEmployeeRepository;
            _prsPayGroupRepository = prsPayGroupRepository;
        }

        public void ValidateDate(DateTime? entryDate, DateTime? periodEndDate, DateTime? periodBeginDate, string job, string employee)
        {
            // A period whose end comes before its begin is rejected before the entry date is
            // looked at.
            if (periodBeginDate != null && periodBeginDate != default(DateTime) && periodEndDate != null && periodEndDate != default(DateTime) && periodEndDate < periodBeginDate)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, AccountingServices.Properties.ValidationMessages.SendToPayrollBeginAfterEndDate));
            }
            // Entry date may equal the begin date; only a strictly earlier date is rejected.
            if (periodBeginDate != null && periodBeginDate != default(DateTime) && entryDate != null && entryDate !=  default(DateTime) && entryDate < periodBeginDate)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, AccountingServices.Properties.ValidationMessages.SendToPayrollBeginAfterPayrollDate));
            }
            // Entry date may equal the end date; only a strictly later date is rejected.
            if (entryDate != null && entryDate != default(DateTime) && periodEndDate != null && periodEndDate != default(DateTime) && entryDate > periodEndDate)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, AccountingServices.Properties.ValidationMessages.SendToPayrollEndBeforePayrollDate));
            }
            // An empty job throws ArgumentNullException, not ValidationException, with a message
            // string as its parameter name.
            if (string.IsNullOrEmpty(job))
            {
                throw new ArgumentNullException(AccountingCore.Properties.ValidationMessages.JobIncorrectFormat);
            }

            // Only a DailyEntryControl value of 1 turns on the required-date and pay-frequency
            // checks.
            if (_jobAllFieldsRepository.Value.Get(job).DailyEntryControl.Equals(1))
            {
                if(entryDate == null || entryDate == default(DateTime))
                {
                    throw new ValidationException(AccountingServices.Properties.ValidationMessages.PayrollDateRequiredForCertifiedJob);
                }
                var prmEmployee = _prmEmployeeRepository.Value.Get(employee);

                // -1 marks that no frequency was found, covering a missing employee, a lookup
                // returning a different employee, or a missing pay group.
                var payFrequencyForEmployee = -1;
                // The employee must match the requested code exactly, since Equals is
                // case-sensitive.
                if (prmEmployee != null && prmEmployee.Employee.Equals(employee))
                {
                    var payGroup = prmEmployee.Pay_Group;

                    var prsPayGroup = _prsPayGroupRepository.Value.Get(payGroup);

                    if (prsPayGroup != null)
                    {
                        payFrequencyForEmployee = prsPayGroup.Pay_Frequency;
                    }
                }

                if (payFrequencyForEmployee.Equals(-1))
                {
                    throw new System.InvalidOperationException(AccountingCore.Properties.ValidationMessages.FailedToRetrievePayGroup);
                }

                var biWeekly = payFrequencyForEmployee.Equals(2);

                // Days counts whole days only. For example, entry on the 1st and period end on the
                // 14th gives 13, which is allowed only when the frequency is 2. A missing period
                // end date skips this comparison.
                var daysBetween = periodEndDate != null ? (periodEndDate.Value - entryDate.Value).Days : 0;
                // Negative day counts never fail here, since an entry after the period end was
                // already rejected above. For a frequency other than 2, entry on the 1st with end
                // on the 8th gives 7 and fails.
                if ((biWeekly && daysBetween > 13) || (!biWeekly && daysBetween > 6))
                {
                    throw new ValidationException(AccountingCore.Properties.ValidationMessages.DateDoesNotFallInPayPeriod);
                }
            }

            // A null entry date passes; a default date reaches here only for jobs without daily
            // entry control, because the daily entry branch already rejected it.
            if (entryDate != null && entryDate == default(DateTime))
            {
                throw new ValidationException(AccountingServices.Properties.ValidationMessages.PayrollDateCannotBeDefaultValue);
            }
        }
    }
}
