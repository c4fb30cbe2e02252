/*
 * Checks requests on field-report work-activity records before they are read, listed, removed or
 * saved. Get, list and remove follow the same pattern as the other observation validators. Save
 * gathers messages from shared observation checks, field lengths and number formats. It then hands
 * off to an add path or an update path, chosen by whether Wrk_Activity_Index is zero. Both paths
 * validate Extra, Cost_Code and Category as a cascade, each checked against the job through lazily
 * resolved job-cost validators, where a changed parent forces its children to be checked again.
 * Updates also compare read-only fields with the stored row and refuse any change to the three
 * codes once the parent report is finalized.
 */
namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    using VelreLor.AccountingCore.DTO;
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Extensions;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
    using VelreLor.AccountingServices.MetaData.Interfaces;
    using VelreLor.AccountingServices.Properties;
    using VelreLor.Mobile.RolesProviderService;
    using VelreLor.AccountingServices.AB.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;

    /// <summary>
    /// Service validator for the PJFRWorkActivitiesFull entity
    /// </summary>
    public class PJFRWorkActivitiesFullServiceValidator : PJFRObservationServiceValidatorBase<PJFRWorkActivities, PJFRWorkActivitiesKey, PJFRWorkActivitiesSave>, IPJFRWorkActivitiesFullServiceValidator
    {
        /// <summary>
        /// All five Lazy validators are resolved only when first used, so a save that never reaches
        /// the code checks never builds them.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;
        private readonly Lazy<IABContactServiceValidator> _abContactServiceValidator;
        private readonly Lazy<IJCExtraServiceValidator> _extraValidator;
        private readonly Lazy<IJCCostCodeServiceValidator> _costCodeValidator;
        private readonly Lazy<IJCCategoryServiceValidator> _categoryValidator;
        /// <summary>
        /// Kept so that ValidateUpdate can read the parent report's Finalized flag.
        /// </summary>
        private readonly IPJFRFieldReportParentContextRepository _fieldReportParentContextRepository;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="pjFRFieldReportRepository">PJFRFieldReport repository injected</param>
        /// <param name="pjFRFieldReportParentContextRepository">PJFRFieldReportParentContext repository injected</param>
        /// <param name="rolesProviderService">RolesProviderService injected</param>
        /// <param name="pjFRWorkActivitiesRepository">PJFRWorkActivities repository injected</param>
        /// <param name="customDescriptionService">Custom Description service injected</param>
        /// <param name="pjFRFieldReportFullServiceValidator">PJFRFieldReportFull Service Validator injected</param>
        /// <param name="abContactServiceValidator">ABContact service validator injected</param>
        /// <param name="extraValidator">Extra service validator injected</param>
        /// <param name="costCodeValidator">Cost Code service validator injected</param>
        /// <param name="categoryValidator">Category service validator injected</param>
        /// <param name="metadataValidator">Metadata validator injected</param>
        public PJFRWorkActivitiesFullServiceValidator(
           IPJFRFieldReportRepository pjFRFieldReportRepository,
           IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
           IRolesProviderService rolesProviderService,
           IPJFRWorkActivitiesRepository pjFRWorkActivitiesRepository,
           ICustomDescriptionService customDescriptionService,
           Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
           Lazy<IABContactServiceValidator> abContactServiceValidator,
           Lazy<IJCExtraServiceValidator> extraValidator,
           Lazy<IJCCostCodeServiceValidator> costCodeValidator,
           Lazy<IJCCategoryServiceValidator> categoryValidator,
           IMetadataValidator metadataValidator)
           : base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository, rolesProviderService, pjFRWorkActivitiesRepository, customDescriptionService, metadataValidator)
        {
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ?? throw new ArgumentNullException(nameof(pjFRFieldReportFullServiceValidator));
            _abContactServiceValidator = abContactServiceValidator ?? throw new ArgumentNullException(nameof(abContactServiceValidator));
            _extraValidator = extraValidator ?? throw new ArgumentNullException(nameof(extraValidator));
            _costCodeValidator = costCodeValidator ?? throw new ArgumentNullException(nameof(costCodeValidator));
            _categoryValidator = categoryValidator ?? throw new ArgumentNullException(nameof(categoryValidator));

            // The same repository is also passed to the base constructor; this field is its local
            // handle for the finalized check.
            _fieldReportParentContextRepository = pjFRFieldReportParentContextRepository;
        }

        /// <summary>
        /// Validates PJFRWorkActivities exists in the database
        /// </summary>
        /// <param name="key">PJFRWorkActivitiesKey</param>
        /// <param name="minimumCheck">True to perform minimal checks. False to perform additional checks</param>
        /// <returns>PJFRWorkActivities</returns>
        public PJFRWorkActivities Exists(PJFRWorkActivitiesKey key, bool minimumCheck = false)
        {
            // Resolves a work activity by Wrk_Activity_Index through the shared Exists overload,
            // reporting InvalidWorkActivity when the lookup fails.
            return Exists(key, typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Wrk_Activity_Index)), () => key.Wrk_Activity_Index, ValidationMessages.InvalidWorkActivity, minimumCheck);
        }

        /// <summary>
        /// Validates Get PJFRWorkActivities
        /// </summary>
        /// <param name="key">PJFRWorkActivitiesKey</param>
        public void ValidateGet(PJFRWorkActivitiesKey key)
        {
            Exists(key);
        }

        /// <summary>
        /// Validates Get PJFRWorkActivities
        /// </summary>
        /// <param name="observationListDTO">The observation list dto</param>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            if (observationListDTO == null)
            {
                // A null DTO is rejected at once, because the sort-field and report checks below
                // read its members.
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(PJFObservationListDTO)));
            }

            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);

            // frid is the owning field report's index, so a list request for a report that does
            // not exist is rejected.
            _pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey { Field_Report_Index = observationListDTO.frid });
        }

        /// <summary>
        /// Validates Remove PJFRWorkActivities
        /// </summary>
        /// <param name="observationDeleteDTO">PJFObservationDeleteDTO</param>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            // The lookup key is built from the DTO's ObservationIndex. Field_Report_Index from the
            // loaded record tells the shared remove logic which report owns it.
            ValidateRemoveObservation(index => Exists(new PJFRWorkActivitiesKey { Wrk_Activity_Index = observationDeleteDTO.ObservationIndex }), conditions => conditions.Field_Report_Index, observationDeleteDTO);
        }

        /// <summary>
        /// Validates save PJFRWorkActivities
        /// </summary>
        /// <param name="fullEntity">PJFRWorkActivitiesFull to save</param>
        public override void ValidateSave(PJFRWorkActivitiesSave fullEntity)
        {
            // The null-conditional read lets a null fullEntity reach the null-message branch
            // instead of throwing.
            List<string> errorMessages = ValidateSaveObservation(fullEntity).ToList();
            var workActivities = fullEntity?.WorkActivities;

            if (workActivities == null)
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFRWorkActivitiesSave.WorkActivities)));
            }
            else
            {
                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(workActivities, nameof(PJFRWorkActivities.Description)));
                // Cost_Code uses the formatted length check, while the other text fields use the
                // unformatted one.
                errorMessages.AddRange(MetadataFormattedFieldLengthCheck(workActivities, nameof(PJFRWorkActivities.Cost_Code)));

                // A value of 0 is treated as unset, so its numeric-format check is skipped. Only
                // non-zero percentages are validated.
                if (!workActivities.Percent_Complete.Equals(0))
                {
                    errorMessages.AddRange(MetadataFormattedDoubleFieldCheck(workActivities, typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Percent_Complete))));
                }

                if (!workActivities.Production_Units_in_Place.Equals(0))
                {
                    errorMessages.AddRange(MetadataFormattedDoubleFieldCheck(workActivities, typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.Production_Units_in_Place))));

                    // Quantities in place count only against a cost code. A non-zero
                    // Production_Units_in_Place with an empty Cost_Code is reported as invalid.
                    if (string.IsNullOrEmpty(workActivities.Cost_Code))
                    {
                        errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, nameof(PJFRWorkActivities.Production_Units_in_Place)));
                    }
                }

                errorMessages.AddRange(MetadataUnformattedFieldLengthCheck(workActivities, nameof(PJFRWorkActivities.FR_WAP_UD_Txt)));

                if (!workActivities.FR_WAP_UD_Num.Equals(0))
                {
                    errorMessages.AddRange(MetadataFormattedDoubleFieldCheck(workActivities, typeof(PJFRWorkActivities).GetProperty(nameof(PJFRWorkActivities.FR_WAP_UD_Num))));
                }

                // Index 0 means a new row and goes to ValidateAdd; any other index goes to
                // ValidateUpdate. Both receive the job from the save wrapper, which may be null if
                // fullEntity is null.
                errorMessages.AddRange(workActivities.Wrk_Activity_Index.Equals(0) ? ValidateAdd(workActivities, fullEntity?.Job) : ValidateUpdate(workActivities, fullEntity?.Job));
            }

            // The responsible party is optional. If a key is given, it must resolve to a company
            // contact.
            errorMessages.AddRange(ValidateContactID(fullEntity?.ResponsibleCompany?.ABContact?.PrimaryKey, "ResponsibleCompany", _abContactServiceValidator.Value.ExistsAndIsCompanyContact));

            if (errorMessages.Any())
            {
                // Custom descriptions are applied to the whole message list just before throwing,
                // so the caller sees the configured field names.
                errorMessages = errorMessages.Select(p => p.ApplyCustomDescriptions(_customDescriptionService)).ToList();
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessages, (int)RequiredRoles.CanUpdateRecords);
            }
        }

        /// <summary>
        /// Returns true only when Extra is non-blank, differs from existingValue, and passes both
        /// the tracking-extras check for the job and the existence check. A length failure, a blank
        /// value or an unchanged value returns false. The true result tells ValidateCostCode and
        /// ValidateCategory that their parent has changed.
        /// </summary>
        private bool ValidateExtra(PJFRWorkActivities entity, string job, string existingValue, List<string> errorMessages)
        {
            var extraMessages = MetadataUnformattedFieldLengthCheck(entity, nameof(entity.Extra));
            if (extraMessages.Any())
            {
                errorMessages.AddRange(extraMessages);
                return false;
            }

            // If Extra is unchanged, the job lookups are skipped. On an add, existingValue is
            // null, so any non-blank Extra counts as changed.
            if (!string.IsNullOrWhiteSpace(entity.Extra) && entity.Extra != existingValue)
            {
                // A non-null result is an error message from the job's tracking-extras rule, and
                // the existence lookup is then skipped.
                var trackingExtrasError = _extraValidator.Value.ValidateTrackingExtras(job);

                if (trackingExtrasError != null)
                {
                    errorMessages.Add(trackingExtrasError);
                    return false;
                }

                // The existence check returns a collection, and any entry in it counts as a
                // failure.
                var extraError = _extraValidator.Value.Exists(job, entity.Extra);

                if (extraError.Any())
                {
                    errorMessages.AddRange(extraError);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when a non-blank Cost_Code was looked up under the job and the current
        /// Extra and found. extraValidated forces that lookup even when the cost code itself has
        /// not changed.
        /// </summary>
        private bool ValidateCostCode(PJFRWorkActivities entity, string job, string existingValue, List<string> errorMessages, bool extraValidated)
        {
            var costCodeMessages = MetadataUnformattedFieldLengthCheck(entity, nameof(entity.Cost_Code));
            if (costCodeMessages.Any())
            {
                errorMessages.AddRange(costCodeMessages);
                return false;
            }

            // Example: an update changes Extra from "A" to "B" and keeps Cost_Code "100".
            // Cost_Code equals existingValue, but extraValidated is true, so "100" is checked
            // again under "B".
            if (!string.IsNullOrWhiteSpace(entity.Cost_Code) && (entity.Cost_Code != existingValue || extraValidated))
            {
                // The cost code is checked in the context of both the job and the entity's Extra.
                var costCodeError = _costCodeValidator.Value.Exists(job, entity.Extra, entity.Cost_Code);

                if (costCodeError.Any())
                {
                    errorMessages.AddRange(costCodeError);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// This is the last step of the cascade, so it returns nothing. The category is looked up
        /// again when it changed, or when the cost code or extra before it was validated.
        /// </summary>
        private void ValidateCategory(PJFRWorkActivities entity, string job, string existingValue, List<string> errorMessages, bool costCodeOrExtraValidated)
        {
            var categoryMessages = MetadataUnformattedFieldLengthCheck(entity, nameof(entity.Category));
            // Unlike the two steps above, a length failure does not return early, so the existence
            // lookup below can add a second message.
            if (categoryMessages.Any())
            {
                errorMessages.AddRange(categoryMessages);
            }

            if (!string.IsNullOrWhiteSpace(entity.Category) && (entity.Category != existingValue || costCodeOrExtraValidated))
            {
                // The lookup is scoped by job, Extra and Cost_Code. A non-null result is an error
                // message.
                var extraError = _categoryValidator.Value.ExistsWithCustomDescriptions(job, entity.Extra, entity.Cost_Code, entity.Category);
                if (extraError != null)
                {
                    errorMessages.Add(extraError);
                }
            }
        }

        /// <summary>
        /// Passes null as every existing value, so any non-blank Extra, Cost_Code or Category
        /// counts as changed and is looked up. The order matters: each step's result feeds the
        /// next.
        /// </summary>
        private IEnumerable<string> ValidateAdd(PJFRWorkActivities entity, string job)
        {
            var errorMessages = new List<string>();

            var extraValidated = ValidateExtra(entity, job, null, errorMessages);

            var costCodeValidated = ValidateCostCode(entity, job, null, errorMessages, extraValidated);

            ValidateCategory(entity, job, null, errorMessages, costCodeValidated || extraValidated);

            // Custom descriptions are applied to each message through a deferred Select. The
            // projection runs when the caller's AddRange enumerates it.
            return errorMessages.Select(s => s.ApplyCustomDescriptions(_customDescriptionService));
        }

        /// <summary>
        /// Runs the same Extra, Cost_Code and Category cascade as ValidateAdd, but against the
        /// stored values, so unchanged codes are only looked up again when a parent changed. It
        /// also checks read-only fields and the finalized rule.
        /// </summary>
        private IEnumerable<string> ValidateUpdate(PJFRWorkActivities entity, string job)
        {
            var errorMessages = new List<string>();
            // Loads the stored row for the comparisons below; the index being updated must already
            // exist.
            var dbEntity = Exists(entity.PrimaryKey);

            if (!entity.Production_Units_in_Place.Equals(0) && string.IsNullOrEmpty(entity.Cost_Code))
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, nameof(PJFRWorkActivities.Production_Units_in_Place)));
            }

            // The stored Extra, Cost_Code and Category act as the existing values. This means an
            // unchanged code whose parent is also unchanged is not looked up again.
            var extraValidated = ValidateExtra(entity, job, dbEntity.Extra, errorMessages);

            var costCodeValidated = ValidateCostCode(entity, job, dbEntity.Cost_Code, errorMessages, extraValidated);

            ValidateCategory(entity, job, dbEntity.Category, errorMessages, costCodeValidated || extraValidated);

            // These fields must match the stored row. DateTimeStamp is compared separately, so a
            // save made from a stale copy is reported.
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRWorkActivities.Field_Report_Index)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRWorkActivities.Operator_Stamp)));
            errorMessages.AddRange(ValidateDateTimeStamp(dbEntity, entity, nameof(PJFRWorkActivities.DateTimeStamp)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRWorkActivities.Row_ID)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity, nameof(PJFRWorkActivities.Row_Version)));

            // The parent context is read by the entity's Field_Report_Index, which the read-only
            // check above has already compared with the stored row.
            var parentContext = _fieldReportParentContextRepository.Get(new PJFRFieldReportParentContextKey { Field_Report_Index = entity.Field_Report_Index });
            if (parentContext.Finalized)
            {
                // After the report is finalized, each of Extra, Cost_Code and Category that
                // differs from the stored value adds its own InvalidWorkActivity message. Changing
                // all three therefore adds three messages.
                if (entity.Extra != dbEntity.Extra)
                {
                    // The observation has been finalized. Extra change is not allowed.
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidWorkActivity));
                }

                if (entity.Cost_Code != dbEntity.Cost_Code)
                {
                    // The observation has been finalized. Cost code change is not allowed.
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidWorkActivity));
                }

                if (entity.Category != dbEntity.Category)
                {
                    // The observation has been finalized. Category change is not allowed.
                    errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidWorkActivity));
                }
            }

            return errorMessages;
        }
    }
}
