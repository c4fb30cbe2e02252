/*
 * Checks requests on field-report visitor records before they are read, listed, removed or saved.
 * Get and remove find a visitor by its Visitor_Index through the inherited Exists lookup. List
 * checks the DTO and its sort field, then checks that the parent field report exists, using the
 * lazily resolved field-report validator. Save gathers every problem into one list: shared
 * observation checks, the visitor's field lengths and number formats, read-only fields compared
 * with the stored row when the index is non-zero, and three optional contact references. It then
 * throws a single ServiceValidationException if the list is not empty.
 */
namespace VelreLor.AccountingServices.Services.PJ.Validator
{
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
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Service validator for the PJFRVisitorFull entity
    /// </summary>
    public class PJFRVisitorFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRVisitor, PJFRVisitorKey, PJFRVisitorFull>, IPJFRVisitorFullServiceValidator
    {
        /// <summary>
        /// Both collaborators are held as Lazy wrappers, so they are only built the first time
        /// .Value is read, from ValidateGetList or ValidateSave.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="pjFRFieldReportRepository">PJFRFieldReport repository injected</param>
        /// <param name="pjFRFieldReportParentContextRepository">PJFRFieldReportParentContext repository injected</param>
        /// <param name="rolesProviderService">RolesProviderService injected</param>
        /// <param name="pjFRVisitorRepository">PJFRVisitor repository injected</param>
        /// <param name="pjFRFieldReportFullServiceValidator">PJFRFieldReportFull Service Validator injected</param>
        /// <param name="abContactServiceValidator">ABContact service validator injected</param>
        /// <param name="customDescriptionService">Custom Description Service</param>
        /// <param name="metadataValidator">Metadata validator injected</param>
        public PJFRVisitorFullServiceValidator(
           IPJFRFieldReportRepository pjFRFieldReportRepository,
           IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
           IRolesProviderService rolesProviderService,
           IPJFRVisitorRepository pjFRVisitorRepository,
           Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
           Lazy<IABContactServiceValidator> abContactServiceValidator,
           ICustomDescriptionService customDescriptionService,
           IMetadataValidator metadataValidator)
           : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, pjFRVisitorRepository, customDescriptionService, metadataValidator)
        {
            // Only the Lazy wrappers are checked for null here; the validators inside them are
            // resolved later, when first used.
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            _abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
        }

        /// <summary>
        /// Validates PJFRVisitor exists in the database
        /// </summary>
        /// <param name="key">PJFRVisitorKey</param>
        /// <param name="minimumCheck">True to perform minimal checks. False to perform additional checks</param>
        /// <returns>PJFRVisitor</returns>
        public PJFRVisitor Exists(PJFRVisitorKey key, bool minimumCheck = false)
        {
            // Passes the PropertyInfo for Visitor_Index, a deferred read of the key's index and
            // the InvalidVisitor message to the shared Exists overload, which does the lookup and
            // the reporting.
            return Exists(key, typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.Visitor_Index)), () => key.Visitor_Index, ValidationMessages.InvalidVisitor, minimumCheck);
        }

        /// <summary>
        /// Validates Get PJFRVisitor
        /// </summary>
        /// <param name="key">PJFRVisitorKey</param>
        public void ValidateGet(PJFRVisitorKey key)
        {
            // The returned visitor is discarded; the call is made only so that Exists can report a
            // visitor that cannot be found.
            Exists(key);
        }

        /// <summary>
        /// Validates GetList PJFRVisitor
        /// </summary>
        /// <param name="observationListDTO">The observationListDTO to validate</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            // A null DTO fails at once with a single ValidationException, because the later checks
            // all read its members.
            if (observationListDTO == null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, $"{nameof(PJFObservationListDTO)}"));
            }

            // Checks that SortField names a property of the entity, ignoring case.
            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // frid is the parent field report's index, so a list request for a missing report is
            // rejected here.
            _pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>
        /// Validates Remove PJFRVisitorFull
        /// </summary>
        /// <param name="observationDeleteDTO">PJFObservationDeleteDTO</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The first lambda turns the DTO's index into a visitor lookup. The second picks the
            // parent Field_Report_Index from the loaded visitor, so the shared remove logic can
            // work on the owning report.
            ValidateRemoveObservation((index) => Exists(new PJFRVisitorKey { Visitor_Index = index }), visitor => visitor.Field_Report_Index, observationDeleteDTO);
        }

        /// <summary>
        /// Validates save PJFRVisitorFull
        /// </summary>
        /// <param name="fullEntity">PJFRVisitorFull to save</param>
        public override void ValidateSave(PJFRVisitorFull fullEntity)
        {
            // Messages are gathered rather than thrown one at a time, so the caller gets every
            // problem from one save attempt together.
            List<string> errorMessages = ValidateSaveObservation(fullEntity).ToList();

            // A missing Visitor adds one message, and the visitor checks are skipped, but the
            // contact checks below still run.
            if (fullEntity?.Visitor == null)
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRVisitorFull.Visitor)));
            }
            else
            {
                var visitorToSave = fullEntity?.Visitor;

                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(visitorToSave, nameof(PJFRVisitor.Arrival_Time)));
                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(visitorToSave, nameof(PJFRVisitor.Departure_Time)));
                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(visitorToSave, nameof(PJFRVisitor.Visitor_Names)));
                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(visitorToSave, nameof(PJFRVisitor.FR_VST_UD_Txt)));

                // Zero is treated as "not entered", so a value of 0 skips the numeric-format
                // metadata check. For example, 12.5 is checked, while 0 is never checked.
                if (!visitorToSave.FR_VST_UD_Num.Equals(0))
                {
                    errorMessages.AddRange(MetadataFormattedDoubleFieldCheck(visitorToSave, typeof(PJFRVisitor).GetProperty(nameof(PJFRVisitor.FR_VST_UD_Num))));
                }

                // A Visitor_Index of 0 marks a new record. Any other value is an update, and the
                // stored row is loaded and compared, while the loaded entity itself is discarded.
                if (!visitorToSave.Visitor_Index.Equals(0))
                {
                    errorMessages.AddRange(ValidateUpdate(visitorToSave, out _));
                }
            }

            // Each null-conditional chain yields a null key when any level is missing. The label
            // is used as the property name in messages, and the last argument chooses whether a
            // person or a company contact is required.
            errorMessages.AddRange(ValidateContactID(fullEntity?.InternalFollowUpContact?.ABContact?.PrimaryKey, "InternalFollowUp", _abContactServiceValidator.Value.ExistsAndIsPersonContact));
            errorMessages.AddRange(ValidateContactID(fullEntity?.PersonVisited?.ABContact?.PrimaryKey, "PersonVisited", _abContactServiceValidator.Value.ExistsAndIsPersonContact));
            errorMessages.AddRange(ValidateContactID(fullEntity?.VisitingCompany?.ABContact?.PrimaryKey, "VisitingCompany", _abContactServiceValidator.Value.ExistsAndIsCompanyContact));

            // The CanUpdateRecords role value is attached to the exception along with all the
            // collected messages.
            if (errorMessages.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessages, (int)RequiredRoles.CanUpdateRecords);
            }
        }

        /// <summary>
        /// Loads the stored visitor and reports every field the caller may not change.
        /// Field_Report_Index, Operator_Stamp, Row_ID and Row_Version go through the read-only
        /// metadata check, and DateTimeStamp gets its own comparison.
        /// </summary>
        private IEnumerable<string> ValidateUpdate(PJFRVisitor entity, out PJFRVisitor dbEntity)
        {
            List<string> errorMessages = new List<string>();

            // This lookup uses the incoming PrimaryKey, so the index being updated must already
            // exist.
            dbEntity = Exists(entity.PrimaryKey);
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRVisitor.Field_Report_Index)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRVisitor.Operator_Stamp)));
            // Comparing the timestamp with the stored one rejects saves made from a stale copy of
            // the row.
            errorMessages.AddRange(ValidateDateTimeStamp(dbEntity, entity, nameof(PJFRVisitor.DateTimeStamp)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRVisitor.Row_ID)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRVisitor.Row_Version)));

            return errorMessages;
        }
    }
}
