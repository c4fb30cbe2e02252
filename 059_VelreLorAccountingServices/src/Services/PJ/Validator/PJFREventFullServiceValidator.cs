/*
 * Validates requests against field-report event observations before the service acts on them:
 * lookups, list queries, deletes and saves. Lookups and deletes go through the inherited Exists
 * and ValidateRemoveObservation helpers, keyed by Event_Index. A save gathers errors into one list
 * and throws a single ServiceValidationException if that list is not empty. The list holds the
 * shared observation checks, metadata length and format checks on the event, add or update rules
 * chosen by whether Event_Index is zero, and contact checks for the party involved and the
 * employee. The field report, contact and equipment validators are held lazily and are resolved
 * only when a check needs them.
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
using VelreLor.AccountingServices.EQ.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
	/// <see cref="IPJFREventFullServiceValidator"/>
	public class PJFREventFullServiceValidator
		: PJFRObservationServiceValidatorBase<PJFREvent, PJFREventKey, PJFREventFull>, IPJFREventFullServiceValidator
	{
		/// <summary>
		/// Resolved through Value only in ValidateGetList, to confirm that the field report named
		/// by the list request exists.
		/// </summary>
		private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
		/// <summary>
		/// Used in ValidateSave: Exists for the party involved and ExistsAndIsPersonContact for the
		/// employee.
		/// </summary>
		private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;
		/// <summary>
		/// Used only when an event's Equipment value is set (on add) or changed (on update) and has
		/// already passed its length check.
		/// </summary>
		private readonly Lazy<IEQEquipmentServiceValidator> _equipmentServiceValidator;

		public PJFREventFullServiceValidator(
			IPJFRFieldReportRepository fieldReportRepository,
			IPJFRFieldReportParentContextRepository fieldReportParentContextRepository,
			IRolesProviderService rolesProviderService,
			IPJFREventRepository eventRepository,
			Lazy<IPJFRFieldReportFullServiceValidator> fieldReportValidator,
			Lazy<IABContactServiceValidator> contactServiceValidator,
			Lazy<IEQEquipmentServiceValidator> equipmentServiceValidator,
			ICustomDescriptionService customDescriptionService,
			IMetadataValidator metadataValidator
		) : base(
			fieldReportRepository, fieldReportParentContextRepository, rolesProviderService, eventRepository,
			customDescriptionService, metadataValidator)
		{
			_pjFRFieldReportFullServiceValidator = fieldReportValidator;
			_abContactServiceValidator = contactServiceValidator;
			_equipmentServiceValidator = equipmentServiceValidator;
		}

		/// <see cref="IPJFREventFullServiceValidator.Exists"/>
		public PJFREvent Exists(PJFREventKey key, bool minimumCheck = false) =>
			Exists(
				key, typeof(PJFREvent).GetProperty("Event_Index"), () => { return key.Event_Index; },
				ValidationMessages.InvalidEvent, minimumCheck);

		/// <see cref="IPJFREventFullServiceValidator.ValidateGet"/>
		public void ValidateGet(PJFREventKey key) => Exists(key);

		/// <see cref="IPJFREventFullServiceValidator.ValidateGetList"/>
		public void ValidateGetList(PJFObservationListDTO observationListDTO)
		{
			// A null request is rejected before any other check, since both checks below read its
			// properties.
			if (observationListDTO == null)
			{
				throw new ValidationException(String.Format(CultureInfo.InvariantCulture,
					ValidationMessages.NullInvalid, "PJFObservationListDTO"));
			}

			// The sort field must name a property of the event entity, ignoring case. The list's
			// frid must then identify an existing field report.
			EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
			_pjFRFieldReportFullServiceValidator.Value.FieldReportExists(
				new PJFRFieldReportKey {Field_Report_Index = observationListDTO.frid});
		}

		/// <summary>
		///     Validates that for this delete of <see cref="PJFREvent" />
		///     <list type="bullet">
		///         <item>The Event exists in Event repository</item>
		///         <item>The operator has access to the field report or its associated entities (ContractHeader)</item>
		///     </list>
		/// </summary>
		/// <see cref="BasePJFRServiceValidator{TPJFREntity, TPJFREntityKey, TPJFREntityFull}.ValidateEntity(TPJFREntity)" />
		public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
		{
			// The delete DTO's index is looked up as an Event_Index, and the event found supplies
			// the Field_Report_Index that the base helper receives.
			ValidateRemoveObservation<PJFREvent>(
				index => Exists(new PJFREventKey {Event_Index = index}),
				eventObservation => eventObservation.Field_Report_Index,
				observationDeleteDTO);
		}

		/// <summary>
		///     Validates that for this save of <see cref="PJFREvent" />
		///     <list type="bullet">
		///         <item>
		///             Event_Index either must exist in event repository or be a new entity (from controller unity PJSubmit(..)
		///             method).
		///         </item>
		///         <item>A PartyInvolved or Employee in the context failed validation</item>
		///         <item>An AssociatedEquipment in the context failed validation</item>
		///         <item>The operator has access to the field report or its associated entities (ContractHeader)</item>
		///     </list>
		/// </summary>
		/// <see cref="BasePJFRServiceValidator{TPJFREntity, TPJFREntityKey}.ValidateEntity(TPJFREntity)" />
		public override void ValidateSave(PJFREventFull fullEntity)
		{
			// Errors from the shared observation checks start the list, and each later check
			// appends to it, so the caller gets every problem at once rather than only the first.
			var validationErrors = ValidateSaveObservation(fullEntity).ToList();
			var entity = fullEntity?.Event;
			// A missing event is recorded as an error, but the contact checks below still run, so
			// their errors are reported alongside this one.
			if (entity == null)
				validationErrors.Add("Event" + " " + String.Format(CultureInfo.CurrentCulture,
					                    ValidationMessages.NullInvalid,
					                    "Event"));

			else
			{
				validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_Event_Type"));
				validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "From_Time"));
				validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "To_Time"));
				validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "Equipment_Description"));
				validationErrors.AddRange(MetadataUnformattedFieldLengthCheck(entity, "FR_EVT_UD_Txt"));

				// The user-defined number is format-checked only when it is set; 0.0 is taken as
				// not supplied.
				if (!Equals(entity.FR_EVT_UD_Num, 0.0))
				{
					validationErrors.AddRange(
						MetadataFormattedDoubleFieldCheck(entity,
							typeof(PJFREvent).GetProperty("FR_EVT_UD_Num")));
				}

				// Event_Index 0 marks a new event, which goes to ValidateAdd. Any other value must
				// refer to a stored event and goes to ValidateUpdate.
				validationErrors.AddRange(Equals(entity.Event_Index, 0.0)
					? ValidateAdd(entity)
					: ValidateUpdate(entity));
			}

			// The party involved may be any existing contact, while the employee must also be a
			// person contact. The null-conditional chain passes null when no contact was given.
			validationErrors.AddRange(ValidateContactID(fullEntity?.PartyInvolved?.ABContact?.PrimaryKey, "PartyInvolved",
				_abContactServiceValidator.Value.Exists));
			validationErrors.AddRange(ValidateContactID(fullEntity?.Employee?.ABContact?.PrimaryKey, "Employee",
				_abContactServiceValidator.Value.ExistsAndIsPersonContact));
			// One exception is thrown, carrying every collected message together with the
			// FieldError model-state code.
			if (validationErrors.Any())
				throw new ServiceValidationException(String.Empty, String.Empty, validationErrors,
					(int) ModelStateValue.FieldError);
		}

		/// <summary>
		/// For a new event, a non-empty type is checked against the custom list. Non-empty
		/// equipment must pass its length check before its existence is looked up, and empty values
		/// skip both checks.
		/// </summary>
		private IEnumerable<string> ValidateAdd(PJFREvent entity)
		{
			var validationErrors = new List<string>();
			if (!string.IsNullOrEmpty(entity.FR_Event_Type))
			{
				validationErrors.AddRange(
					MetadataIsInCustomListCheck(entity, typeof(PJFREvent).GetProperty("FR_Event_Type")));
			}

			if (!string.IsNullOrEmpty(entity.Equipment))
			{
				// Length is checked first, so an over-long code is reported without running an
				// equipment lookup on it.
				var equipmentLengthValidationErrors = MetadataUnformattedFieldLengthCheck(entity, "Equipment");
				if (equipmentLengthValidationErrors.Any())
				{
					validationErrors.AddRange(equipmentLengthValidationErrors);
				}
				else
				{
					validationErrors.AddRange(
						_equipmentServiceValidator.Value.Exists(entity.Equipment));
				}
			}

			return validationErrors;
		}

		/// <summary>
		/// Loads the stored event and compares the incoming one against it. Field_Report_Index,
		/// Operator_Stamp, Row_ID and Row_Version are each passed to the read-only check.
		/// </summary>
		private IEnumerable<string> ValidateUpdate(PJFREvent entity)
		{
			var validationErrors = new List<string>();

			var eventToSave = Exists(entity.PrimaryKey);
			validationErrors.AddRange(MetadataReadonlyFieldCheck(eventToSave, entity, "Field_Report_Index"));
			if (!string.IsNullOrEmpty(entity.FR_Event_Type))
			{
				// Unlike ValidateAdd, the type check here also receives the stored event alongside
				// the incoming one.
				validationErrors.AddRange(
					MetadataIsInCustomListOrDatabaseEntityCheck(eventToSave, entity, "FR_Event_Type"));
			}

			// Equipment is validated only when it differs from the stored value, so an unchanged
			// code is not looked up again.
			if (!string.IsNullOrEmpty(entity.Equipment) && !entity.Equipment.Equals(eventToSave.Equipment))
			{
				var equipmentLengthValidationErrors = MetadataUnformattedFieldLengthCheck(entity, "Equipment");
				if (equipmentLengthValidationErrors.Any())
				{
					validationErrors.AddRange(equipmentLengthValidationErrors);
				}
				else
				{
					validationErrors.AddRange(
						_equipmentServiceValidator.Value.Exists(entity.Equipment));
				}
			}

			validationErrors.AddRange(MetadataReadonlyFieldCheck(eventToSave, entity, "Operator_Stamp"));
			validationErrors.AddRange(MetadataReadonlyFieldCheck(eventToSave, entity, "Row_ID"));
			validationErrors.AddRange(MetadataReadonlyFieldCheck(eventToSave, entity, "Row_Version"));

			return validationErrors;
		}
	}
}
