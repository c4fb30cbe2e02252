using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.EQ.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <summary>
	/// Validates field-report equipment requests. Errors from the base checks, field checks and
	/// add/update checks are gathered and thrown together as one exception.
	/// </summary>
	public class PJFREquipmentFullServiceValidator : PJFRObservationServiceValidatorBase<PJFREquipment, PJFREquipmentKey, PJFREquipmentSave>, IPJFREquipmentFullServiceValidator
	{

		private readonly IPJFRFieldReportFullServiceValidator _fieldReportValidator;
		private readonly IABContactServiceValidator _contactServiceValidator;
		private readonly IEQEquipmentServiceValidator _equipmentServiceValidator;

		public PJFREquipmentFullServiceValidator(
			IPJFRFieldReportRepository fieldReportRepository,
			IPJFRFieldReportParentContextRepository fieldReportParentContextRepository,
			IRolesProviderService rolesProviderService,
			IPJFREquipmentRepository equipmentRepository,
			IPJFRFieldReportFullServiceValidator fieldReportValidator,
			IABContactServiceValidator contactServiceValidator,
			IEQEquipmentServiceValidator equipmentServiceValidator,
			ICustomDescriptionService customDescriptionService, 
			IMetadataValidator metadataValidator) : base(fieldReportRepository, fieldReportParentContextRepository, rolesProviderService, equipmentRepository, customDescriptionService, metadataValidator)
		{
			_fieldReportValidator = fieldReportValidator ?? throw new ArgumentNullException("fieldReportValidator");
			_contactServiceValidator = contactServiceValidator ?? throw new ArgumentNullException("contactServiceValidator");
			_equipmentServiceValidator = equipmentServiceValidator ?? throw new ArgumentNullException("equipmentServiceValidator");
		}

		/// <summary>
		/// Validates if an equipment exists when given a key
		/// </summary>
		/// <param name="key">The key to use to query for an equipment</param>
		/// <param name="minimumCheck">Whether or not to check for the minimum number</param>
		/// <returns>PJFREquipment object if exists</returns>
		/// <exception cref="ItemNotFoundException">Thrown if the query returns no equipments</exception>
		/// <exception cref="ServiceValidationException">Thrown if the equipment_index value in the key is less than 1</exception>
		public PJFREquipment Exists(PJFREquipmentKey key, bool minimumCheck = false)
		{
			// The lambda reads key.Equipment_Index, so a null key fails inside the base Exists
			// rather than here.
			return Exists(key, typeof(PJFREquipment).GetProperty(nameof(PJFREquipment.Equipment_Index)), () => key.Equipment_Index, ValidationMessages.InvalidEquipment, minimumCheck);
		}

		public void ValidateGet(PJFREquipmentKey key)
		{
			Exists(key);
		}

		/// <summary>
		/// Validates the request to get a list of Equipments
		/// </summary>
		public void ValidateGetList(PJFObservationListDTO observationListDTO)
		{
			if (observationListDTO == null)
			{
				throw new ValidationException(string.Empty, string.Empty, String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "PJFObservationListDTO"));
			}

			// The sort field is checked before the report lookup, so a bad sort field is reported
			// even when the report does not exist.
			EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
			_fieldReportValidator.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });

		}

		public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
		{
			ValidateRemoveObservation<PJFREquipment>(index => Exists(new PJFREquipmentKey { Equipment_Index = index }), entity => entity.Field_Report_Index, observationDeleteDTO);
		}

		/// <summary>
		/// Validates the request to save a fieldreport equipment
		/// </summary>
		/// <param name="fullEntity">Full <see cref="PJFREquipmentSave"/> entity</param>
		public override void ValidateSave(PJFREquipmentSave fullEntity)
		{
			// ValidateSaveObservation throws on a null fullEntity, so the null-conditional below
			// only protects against a null Equipment.
			var generalValidationErrors = ValidateSaveObservation(fullEntity).ToList();

            var entity = fullEntity?.Equipment;

            if (entity == null)
            {
	            generalValidationErrors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(fullEntity.Equipment)));
            }
            else
            {
	            generalValidationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.Description)));

	            // Zero values skip the numeric format check; for example Active_Hours 0 is never
	            // checked, while 0.5 is.
	            if (entity.Active_Hours != 0)
	            {
		            generalValidationErrors.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFREquipment).GetProperty(nameof(PJFREquipment.Active_Hours))));
	            }
	            if (entity.Idle_Hours != 0)
	            {
		            generalValidationErrors.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFREquipment).GetProperty(nameof(PJFREquipment.Idle_Hours))));
	            }
	            if (entity.Reading != 0)
	            {
		            generalValidationErrors.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFREquipment).GetProperty(nameof(PJFREquipment.Reading))));
	            }

				generalValidationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.Reading_Unit_Of_Measure)));

				// The comparison is ordinal and case-sensitive, so "owned" fails. Empty or null
				// passes here and is also skipped in ValidateAdd.
				if (!string.IsNullOrEmpty(entity.Ownership_or_Rental) &&
					!entity.Ownership_or_Rental.Equals("Owned") &&
					!entity.Ownership_or_Rental.Equals("Rented"))
				{
					// The field name is shown with spaces, for example "Ownership or Rental".
					generalValidationErrors.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NotInCustomList, nameof(PJFREquipment.Ownership_or_Rental).Replace("_", " "), entity.Ownership_or_Rental));
				}

				generalValidationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.FR_EQP_UD_Txt)));

	            if (entity.FR_EQP_UD_Num != 0)
	            {
		            generalValidationErrors.AddRange(MetadataFormattedDoubleFieldCheck(entity, typeof(PJFREquipment).GetProperty(nameof(PJFREquipment.FR_EQP_UD_Num))));
                }

	            // A non-zero Equipment_Index means an update of an existing row; 0 means a new
	            // row.
	            generalValidationErrors.AddRange(entity.Equipment_Index != 0 ? ValidateUpdate(entity) : ValidateAdd(entity));
            }

			// This runs even when Equipment is null, so renting-party errors are reported together
			// with the null error.
			generalValidationErrors.AddRange(ValidateContactID(fullEntity?.RentingParty, nameof(PJFREquipmentSave.RentingParty), _contactServiceValidator.ExistsAndIsCompanyContact));
            
            if (generalValidationErrors.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, generalValidationErrors, ErrorCodes.ServiceValidationSaved);
            }
        }

		private IEnumerable<string> ValidateAdd(PJFREquipment entity)
		{
			var generalValidationErrors = new List<string>();

			// The lookup runs only when the length check passes, so an over-long code is not
			// queried.
			if (!string.IsNullOrEmpty(entity.Equipment))
			{ 
				var metadataResult = MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.Equipment)).ToList();
				if (metadataResult.Any())
				{
					generalValidationErrors.AddRange(metadataResult);
				}
				else
				{
					generalValidationErrors.AddRange(_equipmentServiceValidator.Exists(entity.Equipment));
				}
			}

			if (!string.IsNullOrEmpty(entity.Reading_Unit_Of_Measure))
			{
				generalValidationErrors.AddRange(MetadataIsInCustomListCheck(entity, nameof(PJFREquipment.Reading_Unit_Of_Measure)));
			}

			if (!string.IsNullOrEmpty(entity.Ownership_or_Rental))
			{
				generalValidationErrors.AddRange(MetadataIsInStaticCustomListCheck(entity, nameof(PJFREquipment.Ownership_or_Rental), typeof(PJConstants.PJFEquipmentConstants.OwnershipType)));
			}

			return generalValidationErrors;
		}

		private IEnumerable<string> ValidateUpdate(PJFREquipment entity)
		{
			var generalValidationErrors = new List<string>();
			// Throws ItemNotFoundException when the row is missing, which stops validation before
			// any errors collected so far are returned.
			var dbEntity = Exists(entity.PrimaryKey);

			generalValidationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFREquipment.Field_Report_Index)));

			// An unchanged equipment code is not checked again, so existing rows whose code is no
			// longer valid can still be saved.
			if (!string.IsNullOrEmpty(entity.Equipment) && !entity.Equipment.Equals(dbEntity.Equipment))
			{
				var metadataResult = MetadataUnformattedFieldLengthCheck(entity, nameof(PJFREquipment.Equipment)).ToList();
				if (metadataResult.Any())
				{
					generalValidationErrors.AddRange(metadataResult);
				}
				else
				{
					generalValidationErrors.AddRange(_equipmentServiceValidator.Exists(entity.Equipment));
				}
			}

			if (!string.IsNullOrEmpty(entity.Reading_Unit_Of_Measure))
			{
				// On update, a unit of measure that matches the stored row may be accepted even if
				// it is no longer in the custom list.
				generalValidationErrors.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck<PJFREquipment, PJFREquipmentKey>(dbEntity, entity, nameof(PJFREquipment.Reading_Unit_Of_Measure)));
			}

			generalValidationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFREquipment.Operator_Stamp)));

			// DateTimeStamp gets its own check, separate from the read-only field checks.
			generalValidationErrors.AddRange(ValidateDateTimeStamp(dbEntity, entity, nameof(PJFREquipment.DateTimeStamp)));

			generalValidationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFREquipment.Row_ID)));

			generalValidationErrors.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFREquipment.Row_Version)));

			return generalValidationErrors;
		}
	}
}
