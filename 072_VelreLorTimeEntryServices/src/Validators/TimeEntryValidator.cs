/*
 * Checks the time sheets in a submission against job-cost, equipment and payroll reference data
 * before they are accepted. ValidateTimeSheetForSubmit walks every hour line of every entry of
 * every sheet and runs fourteen checks on it. Each check runs through ProcessValidation, which
 * turns a caught ValidationException into a message on that hour's Validation record, so one
 * failing check does not stop the others. Each check either returns quietly or throws at its first
 * failure, so each check adds at most one message per hour. The repositories are held as Lazy
 * values, so a store is only resolved the first time a check actually queries it.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Helper;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.TimeEntryServices.Validators
{
	public class TimeEntryValidator : ITimeEntryValidator
	{
		private readonly Lazy<IAuthorizationHelper> _authorizationHelper;
		private readonly Lazy<IEQMCostCodeMemoRepository> _eqCostCodeRepository;
		private readonly Lazy<IEQEquipmentRepository> _eqEquipmentRepository;
		private readonly Lazy<IJCMCostCodeRepository> _jcCostCodeRepository;
		private readonly Lazy<IJobAllFieldsRepository> _jcJobRepository;
		private readonly Lazy<IJCMExtraRepository> _jcExtraRepository;
		private readonly Lazy<IPRSUnionRepository> _prUnionRepository;
		private readonly Lazy<IPRSUnionLocalRepository> _prUnionLocalRepository;
		private readonly Lazy<IPRSUnionClassRepository> _prUnionClassRepository;
		private readonly Lazy<IPRSDepartmentRepository> _prDepartmentRepository;
		private readonly Lazy<IJCMCategoryRepository> _jcCategoryRepository;
		private readonly Lazy<IPRXLocalTaxGroupRepository> _prLocalTaxGroupRepository;
		private readonly Lazy<IPRXStateTaxGroupRepository> _prStateTaxGroupRepository;
		private readonly Lazy<IPRSCertifiedClassRepository> _prCertifiedClassRepository;
		private readonly Lazy<ITimeEntryPayIdValidator> _payIdValidator;
		private readonly Lazy<ICustomDescriptionService> _customDescriptionService;

		/// <summary>
		/// Every dependency is required: a null Lazy wrapper fails construction at once, rather
		/// than failing later when a check first reads its Value.
		/// </summary>
		public TimeEntryValidator(Lazy<IEQEquipmentRepository> eqEquipmentRepository, Lazy<IEQMCostCodeMemoRepository> eqmCostCodeMemoRepository, Lazy<IAuthorizationHelper> authorizationHelper, Lazy<IJCMCostCodeRepository> jcmCostCodeRepository, Lazy<IJobAllFieldsRepository> jobAllFieldsRepository, Lazy<IJCMExtraRepository> jcmExtraRepository, Lazy<IPRSUnionRepository> prsUnionRepository, Lazy<IPRSUnionLocalRepository> prsUnionLocalRepository, Lazy<IPRSUnionClassRepository> prsUnionClassRepository, Lazy<IPRSDepartmentRepository> prsDepartmentRepository, Lazy<IJCMCategoryRepository> jcmCategoryRepository, Lazy<IPRXLocalTaxGroupRepository> prxLocalTaxGroupRepository, Lazy<IPRXStateTaxGroupRepository> prxStateTaxGroupRepository, Lazy<IPRSCertifiedClassRepository> prsCertifiedClassRepository, Lazy<ITimeEntryPayIdValidator> timeEntryPayIdValidator, Lazy<ICustomDescriptionService> customDescriptionService)
		{
			_eqEquipmentRepository = eqEquipmentRepository ?? throw new ArgumentNullException(nameof(eqEquipmentRepository));
			_eqCostCodeRepository = eqmCostCodeMemoRepository ?? throw new ArgumentNullException(nameof(eqmCostCodeMemoRepository));
			_authorizationHelper = authorizationHelper ?? throw new ArgumentNullException(nameof(authorizationHelper));
			_jcCostCodeRepository = jcmCostCodeRepository ?? throw new ArgumentNullException(nameof(jcmCostCodeRepository));
			_jcJobRepository = jobAllFieldsRepository ?? throw new ArgumentNullException(nameof(jobAllFieldsRepository));
			_jcExtraRepository = jcmExtraRepository ?? throw new ArgumentNullException(nameof(jcmExtraRepository));
			_prUnionRepository = prsUnionRepository ?? throw new ArgumentNullException(nameof(prsUnionRepository));
			_prUnionLocalRepository = prsUnionLocalRepository ?? throw new ArgumentNullException(nameof(prsUnionLocalRepository));
			_prUnionClassRepository = prsUnionClassRepository ?? throw new ArgumentNullException(nameof(prsUnionClassRepository));
			_prDepartmentRepository = prsDepartmentRepository ?? throw new ArgumentNullException(nameof(prsDepartmentRepository));
			_jcCategoryRepository = jcmCategoryRepository ?? throw new ArgumentNullException(nameof(jcmCategoryRepository));
			_prLocalTaxGroupRepository = prxLocalTaxGroupRepository ?? throw new ArgumentNullException(nameof(prxLocalTaxGroupRepository));
			_prStateTaxGroupRepository = prxStateTaxGroupRepository ?? throw new ArgumentNullException(nameof(prxStateTaxGroupRepository));
			_prCertifiedClassRepository = prsCertifiedClassRepository ?? throw new ArgumentNullException(nameof(prsCertifiedClassRepository));
			_payIdValidator = timeEntryPayIdValidator ?? throw new ArgumentNullException(nameof(timeEntryPayIdValidator));
			_customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
		}

		/// <summary>
		/// The category key is job, cost code, extra and category together, so a category that
		/// exists under one cost code or extra is still rejected under another.
		/// </summary>
		public void ValidateCategory(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var projectId = sheet?.Project?.id;
			// The extra comes from the sheet hierarchy level at position 1 whose type matches
			// JC.Extra, ignoring case; ValidateCostCode and ValidateExtra use the same rule, so
			// changes here must be kept in step with them.
			var extra = sheet?.Hierarchy?.Levels?.FirstOrDefault(level => level.At == 1 && level.Type.Equals("JC.Extra", StringComparison.OrdinalIgnoreCase));
			var costCode = sheet?.Entries[entryIndex]?.LaborActivityId;
			var category = sheet?.Entries[entryIndex]?.Hours[hourIndex]?.HoursExt?.Category;
			// A category given without a job cannot be looked up, so it is reported as an
			// operational error instead of being skipped.
			if (string.IsNullOrEmpty(projectId) && !string.IsNullOrEmpty(category))
			{
				throw new ServiceValidationException(ValidationMessages.CategorySpecifiedJobRequired, Severities.Operational);
			}
			// If the job is set but the cost code or category is empty, no lookup happens and the
			// hour passes this check.
			if (!string.IsNullOrEmpty(projectId) && !string.IsNullOrEmpty(costCode) && !string.IsNullOrEmpty(category))
			{
				var categoryStringKey = new JCMCategoryKey()
				{
					Job = projectId,
					Cost_Code = costCode,
					Extra = extra?.Text ?? string.Empty,
					Category = category
				};

				var categoryResult = _jcCategoryRepository.Value.Get(categoryStringKey);
				if (categoryResult is null)
				{
					throw new ServiceValidationException(ValidationMessages.CategoryDoesNotExist)
						{ ErrorInfo = { { "RecordKey", categoryStringKey } } };
				}
			}
		}

		/// <summary>
		/// Unlike the other per-hour checks, this one throws ArgumentNullException for a missing
		/// sheet or hour line. That is not a ValidationException, so ProcessValidation does not
		/// catch it and it leaves the whole submit pass.
		/// </summary>
		public void ValidateEquipment(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			if (sheet is null || sheet?.Entries[entryIndex]?.Hours[hourIndex] is null)
			{
				throw new ArgumentNullException(ValidationMessages.NoValuePassed);
			}
			var equipment = sheet.Entries[entryIndex].Hours[hourIndex].Equipment;
			// Hours with no equipment block skip every equipment rule, including the licence
			// check.
			if (equipment != null)
			{
				// The licence check comes before any data rule. An unlicensed user gets an
				// AuthorizationException, which ProcessValidation does not catch, even when the
				// equipment data itself is valid.
				if (!_authorizationHelper.Value.UserIsLicensed("EQ", string.Empty))
				{
					throw new AuthorizationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.UserNotLicensed, "EQ"));
				}

				// An equipment cost code only makes sense against a piece of equipment, so a cost
				// code given without an ID is rejected before any lookup.
				if (string.IsNullOrEmpty(equipment.ID) && !string.IsNullOrEmpty(equipment.CostCode))
				{
					throw new ServiceValidationException(ValidationMessages.EquipmentRequired, Severities.Operational);
				}
				var equipmentKey = new EQEquipmentKey
				{
					Equipment = equipment.ID
				};
				// The equipment record must exist before its cost code is checked, so a missing
				// machine reports EquipmentNotFound, not a cost code error.
				EQEquipment equipmentResult = _eqEquipmentRepository.Value.Get(equipmentKey);
				if (equipmentResult is null)
				{
					throw new ServiceValidationException(ValidationMessages.EquipmentNotFound)
					{
						ErrorInfo = { { "RecordKey", equipmentKey } }
					};
				}

				var costCodeKey = new EQMCostCodeMemoKey()
				{
					Equipment = equipment.ID,
					Cost_Code = equipment.CostCode
				};

				// The cost code memo is keyed by equipment and cost code together, and it is only
				// checked when a cost code was supplied.
				if (!string.IsNullOrEmpty(equipment.CostCode) && !_eqCostCodeRepository.Value.Exists(costCodeKey))
				{
					throw new ServiceValidationException(ValidationMessages.EquipmentCCNotFound)
					{
						ErrorInfo = { { "RecordKey", costCodeKey } }
					};
				}
			}

		}

		/// <summary>
		/// Checks the entry's labor activity as a job cost code. It runs per hour line, but it only
		/// reads entry-level data, so a bad cost code adds the same message to each hour of that
		/// entry.
		/// </summary>
		public void ValidateCostCode(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex)
		{
			var extra = sheet?.Hierarchy?.Levels?.FirstOrDefault(level => level.At == 1 && level.Type.Equals("JC.Extra", StringComparison.OrdinalIgnoreCase));
			var costCode = sheet?.Entries[entryIndex]?.LaborActivityId;
			var projectId = sheet?.Project?.id;

			if (!string.IsNullOrEmpty(costCode))
			{
				// When the sheet has no project, the key is built with a null job and is still
				// looked up.
				var key = new JCMCostCodeKey()
				{
					Job = projectId,
					CostCode = costCode,
					Extra = extra?.Text ?? string.Empty
				};
				JCMCostCode costCodeResult = _jcCostCodeRepository.Value.Get(key);
				if (costCodeResult is null)
				{
					throw new ServiceValidationException(ValidationMessages.CostCodeDoesNotExist)
					{
						ErrorInfo = { { "RecordKey", key } }
					};
				}

				// A cost code that exists but is flagged as a group cost code is rejected
				// outright.
				if (costCodeResult.GroupCostCode)
				{
					throw new ServiceValidationException(ValidationMessages.GroupCostCodeUsed, Severities.Rejected);
				}
			}
		}

		/// <summary>
		/// Runs only when the hierarchy names an extra; the extra must exist under the sheet's
		/// project.
		/// </summary>
		public void ValidateExtra(PRSTimeSheetDTO.PRSTimeSheet sheet)
		{
			var extra = sheet?.Hierarchy?.Levels?.FirstOrDefault(level => level.At == 1 && level.Type.Equals("JC.Extra", StringComparison.OrdinalIgnoreCase));
			var projectId = sheet?.Project?.id;
			if (extra is not null)
			{
				var keyExtra = new JCMExtraKey
				{
					Job = projectId,
					Extra = extra?.Text
				};
				JCMExtra extraResult = _jcExtraRepository.Value.Get(keyExtra);
				if (extraResult is null)
				{
					throw new ServiceValidationException(ValidationMessages.ExtraDoesNotExist)
						{ ErrorInfo = { { "RecordKey", keyExtra } } };
				}
			}
		}

		/// <summary>
		/// Sheets with no project pass this check. Otherwise the job must exist and its record must
		/// be usable for payroll.
		/// </summary>
		public void ValidateJob(PRSTimeSheetDTO.PRSTimeSheet sheet)
		{
			string projectId = sheet?.Project?.id;
			if (!string.IsNullOrEmpty(projectId))
			{
				JobAllFields jobResult = _jcJobRepository.Value.Get(projectId);
				if (jobResult is null)
				{
					// The sheet's whole Project object is attached as the record key, not just its
					// id.
					throw new ServiceValidationException(ValidationMessages.JobDoesNotExist)
						{ ErrorInfo = { { "RecordKey", sheet?.Project } } };
				}
				else if (projectId != jobResult.Job)
				{
					throw new ServiceValidationException(ValidationMessages.JobDoesNotExist, Severities.Rejected);
				}
				else if (jobResult.Status == 3)
				{
					throw new ServiceValidationException(_customDescriptionService.Value.GetCustomDescription(ValidationMessages.PayrollOnClosedJob), Severities.Rejected);
				}
			}
		}

		/// <summary>
		/// All time rules apply only when the hour carries an HoursExt block; an hour without one
		/// passes this check.
		/// </summary>
		public void ValidateStartAndEndTime(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var hour = sheet?.Entries[entryIndex]?.Hours[hourIndex];
			var hoursExt = hour?.HoursExt;
			if (hoursExt != null)
			{
				var startNotNull = !string.IsNullOrEmpty(hoursExt.Start);
				var endNotNull = !string.IsNullOrEmpty(hoursExt.End);
				var startAndEndNotNull = startNotNull && endNotNull;
				var unitsNonZero = !hour.Units.IsNullOrZero();

				// Start and End must be given together or both left out. For example, Start
				// "07:00" with an empty End is rejected here.
				if ((startNotNull && !endNotNull) || (endNotNull && !startNotNull))
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RejectedStartAndEndTime), Severities.Rejected);
				}
				// An hour must carry either non-zero units or both times. Units of 0 with no times
				// is rejected, while units of 0 with both times set passes.
				if (!unitsNonZero && !startAndEndNotNull)
				{
					throw new ServiceValidationException(ValidationMessages.RejectedUnitsOrBothStartAndEndRequired, Severities.Rejected);
				}
			}
		}

		/// <summary>
		/// The limit is 30 characters: a 30-character description passes and a 31-character one is
		/// rejected. Null or empty descriptions pass.
		/// </summary>
		public void ValidateDescription(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var hour = sheet?.Entries[entryIndex]?.Hours[hourIndex];
			if (!string.IsNullOrEmpty(hour?.Description) && hour.Description.Length > 30)
			{
				throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RejectedDescriptionFieldLength), Severities.Rejected);
			}
		}

		/// <summary>
		/// A null DTO or sheet list is the only failure thrown straight to the caller; all other
		/// findings are written onto the hour lines.
		/// </summary>
		public void ValidateTimeSheetForSubmit(PRSTimeSheetDTO dto)
		{
			if (dto == null || dto.Sheet == null)
			{
				throw new ServiceValidationException(ValidationMessages.NoValuePassed, Severities.Operational);
			}
			foreach (var sheet in dto.Sheet)
			{
				// Sheets without entries are skipped silently.
				if (sheet.Entries != null)
				{
					for (int entryIndex = 0; entryIndex < sheet.Entries.Count; entryIndex++)
					{
						// Sheet-level checks such as job and extra run once per hour line. A sheet
						// with an unknown job and three hour lines therefore records the job
						// message three times, once on each hour.
						for (int hourIndex = 0; hourIndex < sheet.Entries[entryIndex].Hours.Count; hourIndex++)
						{
							// Checks run in this order, and each hour's messages are appended in
							// the same order, so reordering these calls changes the order of
							// messages a caller sees.
							ProcessValidation(() => ValidateJob(sheet), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateExtra(sheet), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateCostCode(sheet, entryIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => _payIdValidator.Value.Validate(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateCategory(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateStartAndEndTime(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateDescription(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateEquipment(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateUnionFields(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateDepartment(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateLocal(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateState(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateWCState(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
							ProcessValidation(() => ValidateCertifiedClass(sheet, entryIndex, hourIndex), sheet, entryIndex, hourIndex);
						}
					}
				}
			}
		}

		/// <summary>
		/// Union, union class and union local go together: a union needs both a class and a local,
		/// and a class or local needs a union. Each value that is given must then exist.
		/// </summary>
		public void ValidateUnionFields(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var hoursExt = sheet?.Entries[entryIndex]?.Hours[hourIndex]?.HoursExt;
			if (!string.IsNullOrEmpty(hoursExt?.Union))
			{
				if (string.IsNullOrEmpty(hoursExt?.UnionClass) || string.IsNullOrEmpty(hoursExt?.UnionLocal))
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.UnionIDFilledIn), Severities.Rejected);
				}
			}
			// Any one hour can fail only one of these pairing rules, because the two conditions
			// are mutually exclusive.
			if (string.IsNullOrEmpty(hoursExt?.Union))
			{
				if (!string.IsNullOrEmpty(hoursExt?.UnionClass) || !string.IsNullOrEmpty(hoursExt?.UnionLocal))
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.UnionIDRequired), Severities.Rejected);
				}
			}
			// Existence is checked only after the pairing rules pass, so a lone union ID reports
			// UnionIDFilledIn, not a lookup error.
			if (!string.IsNullOrEmpty(hoursExt?.Union))
			{
				var keyUnion = new PRSUnionKey { Union_ID = hoursExt.Union };
				var unionResult = _prUnionRepository.Value.Exists(keyUnion);

				if (!unionResult)
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.UnionIDDoesNotExist))
					{
						ErrorInfo = { { "RecordKey", keyUnion } }
					};
				}

			}
			if (!string.IsNullOrEmpty(hoursExt?.UnionClass))
			{
				// A union class is looked up under its union and local, so the same class code can
				// be valid in one local and missing in another.
				var keyUnionClass = new PRSUnionClassKey
				{
					Union_Class = hoursExt.UnionClass,
					Union_ID = hoursExt.Union,
					Union_Local = hoursExt.UnionLocal
				};
				var unionClassResult = _prUnionClassRepository.Value.Exists(keyUnionClass);

				if (!unionClassResult)
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.UnionClassDoesNotExist))
					{
						ErrorInfo = { { "RecordKey", keyUnionClass } }
					};
				}

			}
			if (!string.IsNullOrEmpty(hoursExt?.UnionLocal))
			{
				// A union local is looked up under its union ID.
				var keyUnionLocal = new PRSUnionLocalKey { Union_Local = hoursExt.UnionLocal, Union_ID = hoursExt.Union };
				var unionLocalResult = _prUnionLocalRepository.Value.Exists(keyUnionLocal);

				if (!unionLocalResult)
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.UnionLocalDoesNotExist))
					{
						ErrorInfo = { { "RecordKey", keyUnionLocal } }
					};
				}

			}
		}

		/// <summary>
		/// An empty department is allowed; a given one must exist.
		/// </summary>
		public void ValidateDepartment(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var hoursExt = sheet?.Entries[entryIndex]?.Hours[hourIndex]?.HoursExt;
			if (!string.IsNullOrEmpty(hoursExt?.Department))
			{
				var keyDepartment = new PRSDepartmentKey { Department = hoursExt.Department };
				var departmentResult = _prDepartmentRepository.Value.Exists(keyDepartment);

				if (!departmentResult)
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DepartmentDoesNotExist))
					{
						ErrorInfo = { { "RecordKey", keyDepartment } }
					};
				}

			}
		}

		/// <summary>
		/// The locality is checked against the local tax group store; an empty value passes.
		/// </summary>
		public void ValidateLocal(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var hoursExt = sheet?.Entries[entryIndex]?.Hours[hourIndex]?.HoursExt;
			if (!string.IsNullOrEmpty(hoursExt?.Locality))
			{
				var keyLocalTaxGroup = new PRXLocalTaxGroupKey { Local = hoursExt.Locality };
				var localTaxGroupResult = _prLocalTaxGroupRepository.Value.Exists(keyLocalTaxGroup);

				if (!localTaxGroupResult)
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.LocalDoesNotExist))
					{
						ErrorInfo = { { "RecordKey", keyLocalTaxGroup } }
					};
				}

			}
		}

		/// <summary>
		/// The work state is checked against the state tax group store; an empty value passes.
		/// </summary>
		public void ValidateState(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var hoursExt = sheet?.Entries[entryIndex]?.Hours[hourIndex]?.HoursExt;
			if (!string.IsNullOrEmpty(hoursExt?.State))
			{
				var keyStateTaxGroup = new PRXStateTaxGroupKey { State = hoursExt.State };
				var stateTaxGroupResult = _prStateTaxGroupRepository.Value.Exists(keyStateTaxGroup);

				if (!stateTaxGroupResult)
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.StateDoesNotExist))
					{
						ErrorInfo = { { "RecordKey", keyStateTaxGroup } }
					};
				}

			}
		}

		/// <summary>
		/// The workers' compensation state is checked against the same state tax group store as the
		/// work state. Both checks report StateDoesNotExist, so one hour can carry that message
		/// twice.
		/// </summary>
		public void ValidateWCState(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var hoursExt = sheet?.Entries[entryIndex]?.Hours[hourIndex]?.HoursExt;
			if (!string.IsNullOrEmpty(hoursExt?.WCState))
			{
				var keyStateTaxGroup = new PRXStateTaxGroupKey { State = hoursExt.WCState };
				var stateTaxGroupResult = _prStateTaxGroupRepository.Value.Exists(keyStateTaxGroup);

				if (!stateTaxGroupResult)
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.StateDoesNotExist))
					{
						ErrorInfo = { { "RecordKey", keyStateTaxGroup } }
					};
				}
			}
		}

		/// <summary>
		/// The certified class must exist when given; an empty value passes.
		/// </summary>
		public void ValidateCertifiedClass(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			var hoursExt = sheet?.Entries[entryIndex]?.Hours[hourIndex]?.HoursExt;
			if (!string.IsNullOrEmpty(hoursExt?.CertClass))
			{
				var keyCertifiedClass = new PRSCertifiedClassKey { Certified_Class = hoursExt.CertClass };
				var certifiedClassResult = _prCertifiedClassRepository.Value.Exists(keyCertifiedClass);

				if (!certifiedClassResult)
				{
					throw new ServiceValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CertifiedClassDoesNotExist))
					{
						ErrorInfo = { { "RecordKey", keyCertifiedClass } }
					};
				}

			}
		}

		/// <summary>
		/// Runs one check and turns a ValidationException into an error message on the given hour
		/// line. Any other exception type passes through unchanged and ends the submit pass.
		/// </summary>
		private void ProcessValidation(Action action, PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex)
		{
			try
			{
				action();
			}
			catch (ValidationException ex)
			{

				// The Validation record is created on first failure with Processed set to false.
				// Hours that pass every check keep whatever Validation they came in with.
				if (sheet.Entries[entryIndex].Hours[hourIndex].Validation == null)
				{
					sheet.Entries[entryIndex].Hours[hourIndex].Validation = new PRSTimeSheetDTO.Validation()
					{
						Processed = false
					};
				}
				// Messages are appended to an existing list, so messages already on the line are
				// kept and a second call adds to them.
				if (sheet.Entries[entryIndex].Hours[hourIndex].Validation.ErrorMessages == null)
				{
					sheet.Entries[entryIndex].Hours[hourIndex].Validation.ErrorMessages = new List<string>();
				}
				sheet.Entries[entryIndex].Hours[hourIndex].Validation.ErrorMessages.Add(ex.Message);
			}
		}
	}
}
