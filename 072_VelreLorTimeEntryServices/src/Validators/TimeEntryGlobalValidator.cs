using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using System;
using System.Globalization;
using System.Linq;

namespace VelreLor.TimeEntryServices.Validators
{
    /// <summary>
    /// Checks one timesheet DTO and throws a ValidationException at the first rule that fails, so
    /// only one message is reported per call.
    /// </summary>
    public class TimeEntryGlobalValidator : ITimeEntryGlobalValidator
    {
        /// <summary>
        /// Repositories are Lazy, so no repository is created until a check actually needs to look
        /// up a job or employee.
        /// </summary>
        private readonly Lazy<IJobAllFieldsRepository> _jcJobRepository;
        private readonly Lazy<IPRMEmployeeRepository> _prEmployeeRepository;

        /// <summary>
        /// Instantiates time entry validator repositories
        /// </summary>
        /// <param name="jcJobRepository"></param>
        /// <param name="prEmployeeRepository"></param>
        public TimeEntryGlobalValidator(Lazy<IJobAllFieldsRepository> jcJobRepository, Lazy<IPRMEmployeeRepository> prEmployeeRepository)
        {
            _jcJobRepository = jcJobRepository;
            _prEmployeeRepository = prEmployeeRepository;
        }

        /// <summary>
        /// entry point to validat a time-sheet
        /// </summary>
        /// <param name="dto"></param>
        public void ValidateTimeSheet(PRSTimeSheetDTO dto)
        {
            // The format check runs first because the per-sheet checks below assume that Sheet is
            // non-null and that every sheet has entries with hours.
            ValidateFormat(dto);

            // Sheets are checked in order, and the first failing sheet stops the whole timesheet.
            foreach (var item in dto.Sheet)
            {
                ValidateEmployee(item);
                ValidatePayPeriodEnd(item);
                ValidateDate(item);
                ValidateExtra(item);

                if (item.Entries != null)
                {
                    // Cost codes are checked by index so that ValidateCostCode can read the entry
                    // at that position.
                    for (var i = 0; i < item.Entries.Count; i++)
                    {
                        ValidateCostCode(item, i);
                    }
                }
            }
        }

        /// <summary>
        /// Validates that the Time Entry is not null, and contains a sheet with entries with hours
        /// </summary>
        /// <param name="dto"></param>
        public void ValidateFormat(PRSTimeSheetDTO dto)
        {
            // Rejects a null DTO, an empty sheet list, any sheet without entries, and any entry
            // without hours. One empty entry rejects the whole timesheet.
            if (dto == null || dto.Sheet == null || !dto.Sheet.Any() || dto.Sheet.Any(x => x.Entries == null || !x.Entries.Any()) ||
                dto.Sheet.Any(x => x.Entries.Any(y => y.Hours == null || !y.Hours.Any())))
            {
                throw new ValidationException(ValidationMessages.InvalidFormat);
            }
        }

        /// <summary>
        /// Validates the employee on a given sheet
        /// </summary>
        /// <param name="sheet"></param>
        public void ValidateEmployee(PRSTimeSheetDTO.PRSTimeSheet sheet)
        {
            PRMEmployee employee = null;

            if (sheet != null)
            {
                // An employee id is required before the repository lookup is made.
                if (string.IsNullOrEmpty(sheet?.Employee?.id))
                {
                    throw new ValidationException(ValidationMessages.EmployeeRequired);
                }

                employee = _prEmployeeRepository.Value.Get(sheet.Employee.id);

                // A record with an empty Employee field counts as not found, just like a null
                // record.
                if (employee == null || string.IsNullOrEmpty(employee.Employee))
                {
                    throw new ValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.EmployeeNotFound, sheet.Employee.id));
                }
            }

            // if there is a termination date but there is not a rehire date, or
            // there is a termination date that is later than a rehire date,
            // then this relationship is in a terminated state and we should show
            // a message to this effect.
            if ((employee.Termination_Date.HasValue && !employee.Rehire_Date.HasValue) ||
                (employee.Termination_Date.HasValue && employee.Rehire_Date.HasValue && employee.Termination_Date > employee.Rehire_Date))
            {
                throw new ValidationException(ValidationMessages.EmployeeTerminated);
            }
        }

        /// <summary>
        /// Validates that the Pay Period End date on a sheet is valid
        /// </summary>
        /// <param name="sheet"></param>
        public void ValidatePayPeriodEnd(PRSTimeSheetDTO.PRSTimeSheet sheet)
        {
            DateTime payPeriodEndDate;
            // A missing, null or unparseable pay period end date gives the same message as a date
            // that is too early.
            if (DateTime.TryParse(sheet?.Payroll?.PayPeriodEndDate, out payPeriodEndDate))
            {
                if (payPeriodEndDate < new DateTime(1753L))
                {
                    throw new ValidationException(ValidationMessages.TimeEntryPayrollPeriodEndRequired);
                }
            }
            else
            {
                throw new ValidationException(ValidationMessages.TimeEntryPayrollPeriodEndRequired);
            }
        }

        /// <summary>
        /// Validates the Date on a given sheet
        /// </summary>
        /// <param name="sheet"></param>
        public void ValidateDate(PRSTimeSheetDTO.PRSTimeSheet sheet)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException(ValidationMessages.NoValuePassed);
            }

            // A project that is missing or not found skips the certified-job date rule, but the
            // pay period check below still applies.
            var job = _jcJobRepository.Value.Get(sheet?.Project?.id);
            if (job != null)
            {
                // On a job with DailyEntryControl 1, the sheet date must not be earlier than this
                // floor.
                if (job.DailyEntryControl.Equals(1) && sheet.Date < new DateTime(1753L))
                {
                    throw new ValidationException(ValidationMessages.DateRequiredOnCertifiedJob);
                }
            }

            DateTime payPeriodEndDate;

            if (!DateTime.TryParse(sheet?.Payroll?.PayPeriodEndDate, out payPeriodEndDate))
            {
                throw new ValidationException(ValidationMessages.TimeEntryPayrollPeriodEndRequired);
            }

            // Only dates after the pay period end are rejected. No lower bound is applied to the
            // period here.
            if (sheet.Date > payPeriodEndDate)
            {
                throw new ValidationException(ValidationMessages.DateDoesNotFallInPayPeriod);
            }
        }

        /// <summary>
        /// Validates the extra on a given sheet
        /// </summary>
        /// <param name="sheet"></param>
        public void ValidateExtra(PRSTimeSheetDTO.PRSTimeSheet sheet)
        {
            // The extra is the first hierarchy level at depth 1 whose type matches "JC.Extra",
            // ignoring case.
            var level = sheet
                ?.Hierarchy
                ?.Levels
                ?.FirstOrDefault(x => x.At == 1 && x.Type.Equals("JC.Extra", StringComparison.OrdinalIgnoreCase));

            // An extra is only allowed when a job is given.
            if (string.IsNullOrEmpty(sheet?.Project?.id))
            {
                if (!string.IsNullOrEmpty(level?.Text))
                {
                    throw new ValidationException(ValidationMessages.ExtraSpecifiedJobRequired);
                }
            }

            var job = _jcJobRepository.Value.Get(sheet?.Project?.id);

            if (job != null)
            {
                // Any Extras setting other than JCM_Track_Extras.Tracking rejects an extra that is
                // supplied.
                if (!job.Extras.Equals((short)JCM_Track_Extras.Tracking))
                {
                    if (!string.IsNullOrEmpty(level?.Text))
                    {
                        throw new ValidationException(ValidationMessages.ExtraSpecifiedExtrasNotTracked);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the Cost Code on a given sheet
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="entryIndex"></param>
        public void ValidateCostCode(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex)
        {
            // The two checks together mean that a cost code (LaborActivityId) is required exactly
            // when a project is given, and forbidden otherwise.
            if (string.IsNullOrEmpty(sheet?.Project?.id))
            {
                if (!string.IsNullOrEmpty(sheet?.Entries[entryIndex]?.LaborActivityId))
                {
                    throw new ValidationException(ValidationMessages.CostCodeSpecifiedJobRequired);
                }
            }

            if (!string.IsNullOrEmpty(sheet?.Project?.id))
            {
                if (string.IsNullOrEmpty(sheet?.Entries[entryIndex]?.LaborActivityId))
                {
                    throw new ValidationException(ValidationMessages.RejectedCostCodeRequired);
                }
            }
        }
    }
}
