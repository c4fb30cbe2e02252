namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Accounting.Domain;
    using AccountingCore.DTO;
    using AccountingCore.Entities;
    using AccountingCore.Extensions;
    using AccountingCore.Interfaces;
    using AccountingCore.Interfaces.ServiceInterfaces;
    using AccountingCore.Models;
    using AccountingServices.Interfaces.Service.JC;
    using AccountingServices.Interfaces.Service.PJ.Validator;
    using AccountingServices.Interfaces.Service.PR;
    using AccountingServices.MetaData.Interfaces;
    using AccountingServices.Properties;
    using Mobile.RolesProviderService;

    /// <summary>
    /// Provides the methods needed to validate the data passed into the methods of PJFRPayrollTimeFullService.
    /// </summary>
    public class PJFRPayrollTimeFullServiceValidator
        : PJFRObservationServiceValidatorBase<PJFRPayrollTime, PJFRPayrollTimeKey, PJFRPayrollTimeFull>,
          IPJFRPayrollTimeFullServiceValidator
    {
        private readonly Lazy<IPRMEmployeeRepository> _employeeRepository;
        private readonly Lazy<IPRPayService> _prPayService;
        private readonly Lazy<IJCMasterService> _jcMasterService;
        private readonly Lazy<IJCCategoryService> _jcCategoryService;
        private readonly Lazy<IJCJobThinRepository> _jcJobThinRepository;
        private readonly Lazy<IJCCostCodeService> _jcCostCodeService;
        private readonly Lazy<IJCExtraService> _jcExtraService;
        private readonly IPJFRPayrollTimeRepository _payrollTimeRepository;

        /// <summary>
        /// Constructor for the validator.
        /// </summary>
        /// <param name="pjFRFieldReportRepository">The PJFRFieldReportRepository object created
        /// by the Service Factory.</param>
        /// <param name="pjFRFieldReportParentContextRepository">The PJFRFieldReportParentContextRepository 
        /// returned by the Service locator.</param>
        /// <param name="rolesProviderService">The RolesProviderService object returned by the Service locator.</param>
        /// <param name="pjFRPayrollTimeRepository">The PJFRPayrollTimeRepository object returned by the Service locator.</param>
        /// <param name="employeeRepository">The employee repository used to validate the employee df alias field.</param>
        /// <param name="prPayService"> The PR Pay Service used to retrieve pay ids.</param>
        /// <param name="jcMasterService">The JCMasterService object returned by the Service locator.</param>
        /// <param name="jcCategoryService">The JCCategoryService object returned by the Service locator.</param>
        /// <param name="jcJobThinRepository">The JCJobRepository returned by the Service locator.</param>
        /// <param name="jcCostCodeService">The JCCostCodeService returned by the Service locator.</param>
        /// <param name="jcExtraService">The JCExtraService returned by the Service locator.</param>
        /// <param name="customDescriptionService">The interface that provides the methods needed to get the custom labels.</param>
        /// <param name="metadataValidator">The MetadataValidator object returned by the Service locator.</param>
        public PJFRPayrollTimeFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
                                                   IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
                                                   IRolesProviderService rolesProviderService,
                                                   IPJFRPayrollTimeRepository pjFRPayrollTimeRepository,
                                                   Lazy<IPRMEmployeeRepository> employeeRepository,
                                                   Lazy<IPRPayService> prPayService,
                                                   Lazy<IJCMasterService> jcMasterService,
                                                   Lazy<IJCCategoryService> jcCategoryService,
                                                   Lazy<IJCJobThinRepository> jcJobThinRepository,
                                                   Lazy<IJCCostCodeService> jcCostCodeService,
                                                   Lazy<IJCExtraService> jcExtraService,
                                                   ICustomDescriptionService customDescriptionService,
                                                   IMetadataValidator metadataValidator)
            : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository,
                   rolesProviderService, pjFRPayrollTimeRepository, customDescriptionService, metadataValidator)
        {
            _employeeRepository = employeeRepository ?? throw new ArgumentNullException("employeeRepository");
            _prPayService = prPayService ?? throw new ArgumentNullException("prPayService");
            _jcMasterService = jcMasterService ?? throw new ArgumentNullException("jcMasterService");
            _jcCategoryService = jcCategoryService ?? throw new ArgumentNullException("jcCategoryService");
            _jcJobThinRepository = jcJobThinRepository ?? throw new ArgumentNullException("jcJobThinRepository");
            _jcCostCodeService = jcCostCodeService ?? throw new ArgumentNullException("jcCostCodeService");
            _jcExtraService = jcExtraService ?? throw new ArgumentNullException("jcExtraService");
            _payrollTimeRepository = pjFRPayrollTimeRepository ?? throw new ArgumentNullException("pjFRPayrollTimeRepository");
        }

        /// <summary>
        /// Validates that a PJFRPayrollTime exists.
        /// </summary>
        /// <param name="key">The Key object for the entity.</param>
        /// <param name="minimumCheck">If true only minimally checks for existence.</param>
        /// <returns>The entity if it is found.</returns>
        public PJFRPayrollTime Exists(PJFRPayrollTimeKey key, bool minimumCheck = false)
        {
            return Exists(key, typeof(PJFRPayrollTime).GetProperty("Payroll_Index"), () => key.Payroll_Index,
                          ValidationMessages.InvalidPayrollTime, minimumCheck);
        }

        /// <summary>
        /// Validates the key to make sure it is valid to run the Get method and throw the appropriate exception if not.
        /// </summary>
        /// <param name="key">Key object representing the record to get.</param>
        public void ValidateGet(PJFRPayrollTimeKey key)
        {
            // Make sure the entity exists in the system.
            Exists(key);
        }

        /// <summary>
        /// Validates the given parameters for running the GetList method on the service and throws
        /// the appropriate exception if they are not valid.
        /// </summary>
        /// <param name="observationListDTO">A PJFObservationListDTO object that contains the search and filter criteria.</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            // Fail if the dto is null.
            if (observationListDTO == null)
            {
                throw new ServiceValidationException(string.Empty,
                                                     string.Empty,
                                                     string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJFObservationListDTO"),
                                                     (int)ErrorHandlingLevel.ClientErrors);
            }

            // Make sure the property exists to sort on.
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // Make sure the Field Report exists.
            FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // Fail if the dto is null.
            if (observationDeleteDTO == null)
            {
                throw new ServiceValidationException(string.Empty,
                                                     string.Empty,
                                                     string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJFObservationDeleteDTO"),
                                                     (int)ErrorHandlingLevel.ClientErrors);
            }

            // The record is loaded once, and the same instance is handed to the shared removal
            // check and to the sent-to-payroll test below.
            PJFRPayrollTime dbEntity = Exists(new PJFRPayrollTimeKey { Payroll_Index = observationDeleteDTO.ObservationIndex });

            ValidateRemoveObservation(_ => dbEntity, prt => prt.Field_Report_Index, observationDeleteDTO);

            // Fail if the entity has already been sent to payroll.
            if (dbEntity.Sent_to_Payroll)
            {
                // Entries already sent to payroll are kept so that the field report stays
                // consistent with what payroll received.
                throw new ServiceValidationException(string.Empty,
                                                     string.Empty,
                                                     string.Format(CultureInfo.CurrentCulture, ValidationMessages.PayrollTimeRemoveSentToPayroll),
                                                     (int)ErrorHandlingLevel.RecoverableClientErrors);
            }
        }

        /// <summary>
        /// Validates the PJFRPayrollTimeFull.
        /// </summary>
        /// <param name="fullEntity">The PJFRPayrollTimeFull to be validated.</param>
        public override void ValidateSave(PJFRPayrollTimeFull fullEntity)
        {
            ValidateSave(fullEntity, false);
        }

        /// <summary>
        /// Validates the PJFRPayrollTimeFull.
        /// </summary>
        /// <param name="fullEntity">The PJFRPayrollTimeFull to be validated.</param>
        /// <param name="isPrefillPrevious">Whether the save is called from prepopulate.</param>
        public void ValidateSave(PJFRPayrollTimeFull fullEntity, bool isPrefillPrevious)
        {
            // Runs the shared observation checks first and keeps their messages so that every
            // problem, shared or payroll-specific, is reported together in one exception at the
            // end.
            List<string> errorMessages = ValidateSaveObservation(fullEntity).ToList();

            // Fail if the PJFRPayrollTime passed in is null.
            PJFRPayrollTime payrollTime = fullEntity.PayrollTime;

            // A null payroll time throws at once rather than joining the list, because every later
            // check reads its fields.
            if (payrollTime == null)
            {
                throw new ServiceValidationException(string.Empty,
                                                     string.Empty,
                                                     string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJFRPayrollTime"),
                                                     (int)ErrorHandlingLevel.ClientErrors);
            }

            // Validate the input for app of origin notes.
            errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(payrollTime, "App_of_Origin_Batch"));

            // Validate the input for category.
            errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(payrollTime, "Category"));

            // Validate the input for cost code.
            errorMessages.AddRange(MetadataFormattedFieldLengthCheck(payrollTime, "Cost_Code"));

            // Check for valid double value in FR_PRT_UD_Num Field if entered.
            if (!Equals(payrollTime.FR_PRT_UD_Num, default(double)))
            {
                // Zero is treated as "not entered", so a value of exactly 0 skips the format
                // check; only non-zero values are validated.
                errorMessages.AddRange(MetadataFormattedDoubleFieldCheck(payrollTime,
                                                                         typeof(PJFRPayrollTime).GetProperty("FR_PRT_UD_Num")));
            }

            // Validate the input for payroll time text ud.
            errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(payrollTime, "FR_PRT_UD_Txt"));

            // Validate the input for payroll pay id.
            errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(payrollTime, "Payroll_Pay_ID"));

            // Validate the input for pr employee id.
            errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(payrollTime, "PR_Employee_ID"));

            // Check for valid double value in Units of work Field if entered.
            if (!Equals(payrollTime.Units_of_Work, default(double)))
            {
                // As with the user-defined number, a Units_of_Work of 0 is not format-checked
                // here; sending to payroll separately rejects values of 0 or less.
                errorMessages.AddRange(MetadataFormattedDoubleFieldCheck(payrollTime,
                                                                         typeof(PJFRPayrollTime).GetProperty("Units_of_Work")));
            }

            // Validate Employee ID exists
            if (!string.IsNullOrEmpty(payrollTime.PR_Employee_ID))
            {
                // Only checked when an employee ID is present; an empty ID is allowed here but
                // becomes required below once a valid pay ID is given.
                if (!_employeeRepository.Value.Exists(payrollTime.PR_Employee_ID))
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                        ValidationMessages.DoesNotExist,
                        "PR_Employee_ID"));
                }
            }

            // Validate pay id exists
            if (!string.IsNullOrWhiteSpace(payrollTime.Payroll_Pay_ID))
            {
                // Only hourly-extra pays that are not salaried, and salary pays, are accepted. A
                // pay of any other type, or an hourly-extra pay flagged as salary, reports "does
                // not exist" even if its ID is on file.
                IEnumerable<PRSPay> payIds = _prPayService.Value.GetList()
                                                          .Where(p => p.Pay_Type == (int)PRPayType.HourlyExtra && !p.Salary ||
                                                                      p.Pay_Type == (int)PRPayType.Salary);

                // When categories are driven by pay, a pay with no JC category cannot be costed,
                // so it is excluded and reported as missing.
                if (_jcMasterService.Value.CategoryUsage == JCCategoryUsage.PayCategory)
                {
                    payIds = payIds.Where(p => !string.IsNullOrEmpty(p.JC_Category));
                }

                // The comparison is exact and case-sensitive; a pay ID that differs only in case
                // will not match.
                PRSPay pay = payIds.FirstOrDefault(payId => payId.Pay_ID == payrollTime.Payroll_Pay_ID);

                if (pay == null)
                {
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                    ValidationMessages.DoesNotExist,
                                                    "Pay ID"));
                }
                else
                {
                    // Date, employee and cost code are only required once the pay ID resolves to a
                    // valid pay; an invalid pay ID reports just the missing pay.
                    if (!payrollTime.Payroll_Date.HasValue)
                    {
                        errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                        ValidationMessages.RequiredField,
                                                        "Date"));
                    }

                    if (string.IsNullOrEmpty(payrollTime.PR_Employee_ID))
                    {
                        errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                        ValidationMessages.RequiredField,
                                                        "Payroll Employee"));
                    }

                    if (string.IsNullOrWhiteSpace(payrollTime.Cost_Code))
                    {
                        errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                        ValidationMessages.RequiredField,
                                                        "[18I]"));
                    }
                    else
                    {
                        // Validate cost code and category exist in cost code and category table
                        if (_jcMasterService.Value.CategoryUsage == JCCategoryUsage.PayCategory)
                        {
                            // A null Extra is passed as an empty string, so the lookup covers the
                            // job and cost code without an extra.
                            IEnumerable<JCMCategory> categories = _jcCategoryService.Value
                                                                                    .GetListByJobAndExtraAndCostCode(fullEntity
                                                                                                                    .FieldReportParentContext.Job,
                                                                                                                     payrollTime.Extra ?? string.Empty,
                                                                                                                     payrollTime.Cost_Code);

                            // This passes when any category on the job, extra and cost code
                            // matches the pay's category. An empty category list therefore always
                            // fails.
                            if (categories.All(c => c.Category != pay.JC_Category))
                            {
                                StringBuilder errorMessageInUse = new StringBuilder();
                                // This message is built without CultureInfo and is not one of the
                                // ValidationMessages resources. The text shown uses
                                // payrollTime.Category, while the check compares against
                                // pay.JC_Category.
                                errorMessageInUse.Append(string.Format("Pay ID {0} uses {1} {2}.", payrollTime.Payroll_Pay_ID, ResourceStrings.Category, payrollTime.Category));
                                errorMessageInUse.Append(string.Format(" This {0} does not exist on", ResourceStrings.Category));
                                errorMessageInUse.Append(string.Format(" {0} {1}", ResourceStrings.Job, fullEntity.FieldReportParentContext.Job));

                                if (!string.IsNullOrWhiteSpace(payrollTime.Extra))
                                {
                                    // The extra clause is added only when an extra is entered. For
                                    // example, with a job, extra and cost code the message reads
                                    // "...on Job J, Extra E, and Cost Code C."
                                    errorMessageInUse.Append(string.Format(", {0} {1},", ResourceStrings.Extra, payrollTime.Extra));
                                }

                                errorMessageInUse.Append(string.Format(" and {0} {1}.", ResourceStrings.CostCode, payrollTime.Cost_Code));
                                errorMessageInUse.Append(string.Format(" Add the {0} to the {1}", ResourceStrings.Category, ResourceStrings.CostCode));
                                errorMessageInUse.Append(string.Format(" for this {0}", ResourceStrings.Job));

                                if (!string.IsNullOrWhiteSpace(payrollTime.Extra))
                                {
                                    errorMessageInUse.Append(string.Format(" and {0}", ResourceStrings.Extra));
                                }

                                errorMessageInUse.Append(" in Job Cost.");
                                errorMessages.Add(errorMessageInUse.ToString());
                            }
                        }
                    }
                }
            }

            // The job is always loaded, even when no pay ID is given. FieldReportParentContext
            // must be set, because it is dereferenced here with no null check.
            JCJobThin jobThin = _jcJobThinRepository.Value.Get(new JCJobThinKey { Job = fullEntity.FieldReportParentContext.Job });

            // Daily entry control is on only when the flag equals 1; any other value is treated as
            // off.
            bool isCurDailyEntryControl = jobThin.Daily_Entry_Control == 1;

            // Despite its name, this is true only when a date is present and is not
            // DateTime.MinValue. The check below uses its negation.
            bool currentRecordHasPayroll_DateIsNullOrInvalidDate =
                payrollTime.Payroll_Date.HasValue && payrollTime.Payroll_Date.Value != default(DateTime);

            bool currentRecordHasPayroll_Pay_IDValue = !string.IsNullOrEmpty(payrollTime.Payroll_Pay_ID);

            // For a job under daily entry control, a payroll date is required once a pay ID is
            // entered. Prefilling from the previous report is exempt, so copied entries can be
            // saved without a date.
            if (isCurDailyEntryControl && !isPrefillPrevious && !currentRecordHasPayroll_DateIsNullOrInvalidDate && currentRecordHasPayroll_Pay_IDValue)
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                ValidationMessages.RequiredField,
                                                "Payroll Date"));
            }

            if (!string.IsNullOrEmpty(payrollTime.Extra) &&
                !_jcExtraService.Value.Exists(fullEntity.FieldReportParentContext.Job, payrollTime.Extra))
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                ValidationMessages.DoesNotExist,
                                                "Extra"));
            }

            // Validate Cost Code exists
            if (!string.IsNullOrEmpty(payrollTime.Cost_Code))
            {
                // Without an extra, the cost code is looked up on the job alone. With an extra, it
                // must exist under that job and extra.
                if (string.IsNullOrEmpty(payrollTime.Extra))
                {
                    if (!_jcCostCodeService.Value.Exists(fullEntity.FieldReportParentContext.Job, payrollTime.Cost_Code))
                    {
                        errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                        ValidationMessages.DoesNotExist,
                                                        "Cost_Code"));
                    }
                }
                else
                {
                    if (!_jcCostCodeService.Value.Exists(fullEntity.FieldReportParentContext.Job,
                                                         payrollTime.Extra,
                                                         payrollTime.Cost_Code))
                    {
                        errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                        ValidationMessages.DoesNotExist,
                                                        "Cost_Code"));
                    }
                }
            }

            // A Payroll_Index of 0 marks a new record, so the read-only checks run only for
            // updates to an existing row.
            if (!Equals(payrollTime.Payroll_Index, default(double)))
            {
                errorMessages.AddRange(ValidateUpdate(payrollTime));
            }

            if (errorMessages.Any())
            {
                // Custom label placeholders such as "[18I]" in the messages are resolved just
                // before throwing, so every message reaches the client with the site's own labels.
                throw new ServiceValidationException(string.Empty,
                                                     string.Empty,
                                                     errorMessages.Select(m => m.ApplyCustomDescriptions(_customDescriptionService)),
                                                     (int)ErrorHandlingLevel.RecoverableClientErrors);
            }
        }

        /// <summary>
        /// Validate before finalizing a field report.
        /// </summary>
        /// <param name="frid">Field Report identifier.</param>
        /// <returns>IEnumerable list with errors.</returns>
        public IEnumerable<string> ValidToFinalize(double frid)
        {
            List<string> errorMessages = new List<string>();

            // A report with any payroll time entry not yet sent cannot be finalized. An empty list
            // means finalizing may proceed.
            if (!_payrollTimeRepository.AllSentToPayroll(frid))
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture,
                                                ValidationMessages.FieldReportFinalizePayrollTimesSent));
            }

            return errorMessages;
        }

        /// <summary>
        /// Validate the entity present in the database against the incoming entity to determine if anything was modified for
        /// fields that are read only.
        /// </summary>
        /// <param name="entity">Entity incoming</param>
        /// <returns>List of error messages</returns>
        private IEnumerable<string> ValidateUpdate(PJFRPayrollTime entity)
        {
            List<string> errorMessages = new List<string>();
            // This throws if the record is missing, so an update to a deleted or unknown index
            // fails instead of returning field errors.
            PJFRPayrollTime dbEntity = Exists(entity.PrimaryKey);

            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, "Field_Report_Index"));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, "Operator_Stamp"));
            // The timestamp is compared with its own check instead of the generic read-only
            // comparison used for the other fields.
            errorMessages.AddRange(ValidateDateTimeStamp(dbEntity, entity, "DateTimeStamp"));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, "Row_ID"));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, "Row_Version"));

            return errorMessages;
        }
    }
}
