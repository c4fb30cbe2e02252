/*
 * Validates requests against field-report extra observations: lookups, list queries, deletes and
 * saves. Lookups and deletes use the inherited Exists and ValidateRemoveObservation helpers, keyed
 * by Extra_Index. A save collects errors from the shared observation checks, a static type list,
 * field lengths, the user-defined number, update-only read-only checks when Extra_Index is not
 * zero, and a company-contact check for the subcontractor. It then throws one
 * ServiceValidationException if any errors were found. Both dependent validators are lazy, and a
 * null one is rejected at construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using static VelreLor.AccountingCore.Constants.PJConstants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <see cref="IPJFRExtraFullServiceValidator"/>
	public class PJFRExtraFullServiceValidator
		: PJFRObservationServiceValidatorBase<PJFRExtra, PJFRExtraKey, PJFRExtraFull>, IPJFRExtraFullServiceValidator
	{
		/// <summary>
		/// Resolved only in ValidateGetList, to confirm that the requested field report exists.
		/// </summary>
		private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;

		/// <summary>
		/// Used in ValidateSave to require that any given subcontractor is a company contact.
		/// </summary>
		private readonly Lazy<IABContactServiceValidator>
			_abContactServiceValidator;

		public PJFRExtraFullServiceValidator(
			IPJFRFieldReportRepository pjFRFieldReportRepository,
			IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
			IRolesProviderService rolesProviderService,
			IPJFRExtraRepository pjFRExtraRepository,
			Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
			Lazy<IABContactServiceValidator> abContactServiceValidator,
			ICustomDescriptionService customDescriptionService,
			IMetadataValidator metadataValidator)
			: base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository,
				rolesProviderService, pjFRExtraRepository, customDescriptionService, metadataValidator)
		{
			// A null Lazy wrapper fails here with ArgumentNullException, at construction rather
			// than at first use.
			_pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ??
													throw new ArgumentNullException("pjFRFieldReportFullServiceValidator");
			_abContactServiceValidator = abContactServiceValidator ??
										 throw new ArgumentNullException("abContactServiceValidator");
		}

		/// <see cref="IPJFRExtraFullServiceValidator.Exists"/>
		public PJFRExtra Exists(PJFRExtraKey key, bool minimumCheck = false) =>
			Exists(key, typeof(PJFRExtra).GetProperty("Extra_Index"), () => { return key.Extra_Index; },
				ValidationMessages.InvalidExtra, minimumCheck);

		/// <see cref="IPJFRExtraFullServiceValidator.ValidateGet"/>
		public void ValidateGet(PJFRExtraKey key) => Exists(key);

		/// <see cref="IPJFRExtraFullServiceValidator.ValidateGetList"/>
		public void ValidateGetList(PJFObservationListDTO observationListDTO)
		{
			// A null request is rejected first, since both following checks read its properties.
			if (observationListDTO == null)
			{
				throw new ValidationException(String.Format(CultureInfo.InvariantCulture,
					ValidationMessages.NullInvalid, "PJFObservationListDTO"));
			}

			// The sort field must match a property of the extra entity regardless of case. The
			// frid must identify an existing field report.
			EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
			_pjFRFieldReportFullServiceValidator.Value.FieldReportExists(
				new PJFRFieldReportKey {Field_Report_Index = observationListDTO.frid});
		}

		/// <summary>
		///     Validates that for this delete of <see cref="PJFRExtra" />
		///     <list type="bullet">
		///         <item>The Extra observation DTO exists</item>
		///         <item>The operator has access to the field report or its associated entities (ContractHeader)</item>
		///     </list>
		/// </summary>
		/// <see cref="BasePJFRServiceValidator{TPJFREntity, TPJFREntityKey, TPJFREntityFull}.ValidateEntity(TPJFREntity)" />
		public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
		{
			// The DTO index is looked up as an Extra_Index, and the extra found supplies the
			// Field_Report_Index passed to the base helper.
			ValidateRemoveObservation<PJFRExtra>(
				index => Exists(new PJFRExtraKey {Extra_Index = index}),
				extra => extra.Field_Report_Index,
				observationDeleteDTO);
		}

		/// <summary>
		///     Validates that for this save of <see cref="PJFRExtra" />
		///     <list type="bullet">
		///         <item>The Extra observation DTO exists</item>
		///         <item>A Subcontractor in the context failed validation</item>
		///         <item>The operator has access to the field report or its associated entities (ContractHeader)</item>
		///     </list>
		///     Add scenario:
		///     <list type="bullet">
		///         <item>The Extra observation DTO does not exist in the repository
		///             <seealso cref="PJFRExtraFull" />
		///         </item>
		///     </list>
		/// </summary>
		/// <see cref="BasePJFRServiceValidator{TPJFREntity, TPJFREntityKey}.ValidateEntity(TPJFREntity)" />
		public override void ValidateSave(PJFRExtraFull entity)
		{
			// Every check appends to this list, so all problems are reported in a single
			// exception.
			var validationErrors = ValidateSaveObservation(entity).ToList();
			var extra = entity?.Extra;
			// With no extra present, the error is recorded and the subcontractor check below still
			// runs.
			if (extra == null)
				validationErrors.Add("Extra" + " " + String.Format(CultureInfo.CurrentCulture,
					                    ValidationMessages.NullInvalid,
					                    "Extra"));

			else
			{
				// Extra_Type is checked against the type PJFExtraConstants.ExtraType rather than a
				// configurable list. An empty type is not checked.
				if (!string.IsNullOrEmpty(extra.Extra_Type))
				{
					validationErrors.AddRange(MetadataIsInStaticCustomListCheck(extra,
						"Extra_Type", typeof(PJFExtraConstants.ExtraType)));
				}

				validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(extra, "Identification_Number"));
				validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(extra, "Description"));
				validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(extra, "FR_XWC_UD_Txt"));
				// 0.0 counts as not supplied, so only a set value is format-checked.
				if (!Equals(extra.FR_XWC_UD_Num, 0.0))
				{
					validationErrors.AddRange(
						MetadataFormattedDoubleFieldCheck(extra, typeof(PJFRExtra).GetProperty("FR_XWC_UD_Num")));
				}

				// A zero Extra_Index is a new extra and gets no further rules here. Any other
				// index must match a stored extra.
				if (!Equals(extra.Extra_Index, 0.0))
					validationErrors.AddRange(ValidateUpdate(extra));
			}

			// Null-conditional access passes null when no subcontractor contact was given.
			validationErrors.AddRange(ValidateContactID(entity?.Subcontractor?.ABContact?.PrimaryKey,
				"Subcontractor",
				_abContactServiceValidator.Value.ExistsAndIsCompanyContact));
			if (validationErrors.Any())
				throw new ServiceValidationException(String.Empty, String.Empty, validationErrors,
					(int) ModelStateValue.FieldError);
		}

		/// <summary>
		/// Loads the stored extra and passes Field_Report_Index, Operator_Stamp, Row_ID and
		/// Row_Version to the read-only check. DateTimeStamp goes through its own check.
		/// </summary>
		private IEnumerable<string> ValidateUpdate(PJFRExtra entity)
		{
			var validationErrors = new List<string>();

			var extraToSave = Exists(entity.PrimaryKey);
			validationErrors.AddRange(MetadataReadonlyFieldCheck(extraToSave, entity, "Field_Report_Index"));
			validationErrors.AddRange(MetadataReadonlyFieldCheck(extraToSave, entity, "Operator_Stamp"));
			validationErrors.AddRange(ValidateDateTimeStamp(extraToSave, entity, "DateTimeStamp"));
			validationErrors.AddRange(MetadataReadonlyFieldCheck(extraToSave, entity, "Row_ID"));
			validationErrors.AddRange(MetadataReadonlyFieldCheck(extraToSave, entity, "Row_Version"));

			return validationErrors;
		}
	}
}
