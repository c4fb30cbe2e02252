/*
 * Validates journal entries that belong to field reports: lookup by key, list requests, removal
 * and saves. ValidateSave merges messages from the base ValidateSaveObservation with checks on
 * each filled-in field. For a non-zero index it also compares read-only fields with the stored
 * entry, then throws a single InputValidation exception. The field report validator is held as
 * Lazy and is resolved only when a list request must confirm that the parent field report exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJFRJournalEntryFullServiceValidator :
        PJFRObservationServiceValidatorBase<PJFRJournalEntry, PJFRJournalEntryKey, PJFRJournalEntryFull>,
        IPJFRJournalEntryFullServiceValidator
    {
        /// <summary>
        /// The field report validator arrives wrapped in Lazy, so its instance is not created until
        /// ValidateGetList reads Value.
        /// </summary>
        public PJFRJournalEntryFullServiceValidator(IPJFRFieldReportRepository pjFRFieldReportRepository,
            IPJFRFieldReportParentContextRepository pjFRFieldReportParentContextRepository,
            IRolesProviderService rolesProviderService, IPJFRJournalEntryRepository pjFRJournalEntryRepository,
            Lazy<IPJFRFieldReportFullServiceValidator> pjFRFieldReportFullServiceValidator,
            ICustomDescriptionService customDescriptionService,
            IMetadataValidator metadataValidator) :
            base(pjFRFieldReportRepository, pjFRFieldReportParentContextRepository,
                 rolesProviderService, pjFRJournalEntryRepository, customDescriptionService, metadataValidator)
        {
            _pjFRFieldReportFullServiceValidator = pjFRFieldReportFullServiceValidator ??
                                                   throw new ArgumentNullException(
                                                       nameof(pjFRFieldReportFullServiceValidator));
        }

        /// <summary>
        /// Hands the base the list of properties to skip when unchanged; that list holds only
        /// Journal_Cat.
        /// </summary>
        public override IReadOnlyCollection<string> PropertiesToNotValidateWhenUnchanged() => IGNORE_WHEN_UNCHANGED;

        /// <summary>
        /// Delegates to the base overload, passing the index property, a getter for the key's
        /// index, InvalidJournalEntry as the message, and minimumCheck unchanged. The getter is a
        /// lambda, so key is read only when the base calls it.
        /// </summary>
        public PJFRJournalEntry Exists(PJFRJournalEntryKey key, bool minimumCheck = false) =>
            Exists(key, typeof(PJFRJournalEntry).GetProperty(nameof(PJFRJournalEntry.Journal_Entry_Index)),
                   () => key.Journal_Entry_Index, ValidationMessages.InvalidJournalEntry, minimumCheck);

        /// <summary>
        /// Relies entirely on Exists and discards the entry it returns.
        /// </summary>
        public void ValidateGet(PJFRJournalEntryKey key)
        {
            Exists(key);
        }

        /// <summary>
        /// A null DTO throws ValidationException at once. Otherwise SortField must match a property
        /// name, ignoring case, and frid must identify an existing field report.
        /// </summary>
        public void ValidateGetList(PJFObservationListDTO observationListDTO)
        {
            if (observationListDTO == null)
            {
                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid,
                        nameof(PJFObservationListDTO)));
            }

            EntityHasPropertyCaseInsensitive(observationListDTO.SortField);
            // Throws exception if not found
            _pjFRFieldReportFullServiceValidator.Value.FieldReportExists(new PJFRFieldReportKey
                                                                         {
                                                                             Field_Report_Index = observationListDTO.frid
                                                                         });
        }

        /// <summary>
        /// Delegates to the base with two callbacks. One loads the entry by index through Exists;
        /// the other reads that entry's Field_Report_Index, which gives the base the parent field
        /// report.
        /// </summary>
        public void ValidateRemove(PJFObservationDeleteDTO observationDeleteDTO)
        {
            this.ValidateRemoveObservation<PJFRJournalEntry>(
                                                             index => Exists(new PJFRJournalEntryKey
                                                                            {
                                                                                Journal_Entry_Index =
                                                                                    index
                                                                            }), journalEntry
                                                                 => journalEntry.Field_Report_Index,
                                                             observationDeleteDTO);
        }

        /// <summary>
        /// The base observation messages come first, and the field messages follow in a fixed
        /// order. Everything is reported in one exception.
        /// </summary>
        public override void ValidateSave(PJFRJournalEntryFull fullEntity)
        {
            var errorMessages =
                this.ValidateSaveObservation<PJFRJournalEntryFull>(fullEntity).ToList();

            // fullEntity may be null; the null-conditional then makes entity null, which adds
            // NullInvalid instead of dereferencing null.
            var entity = fullEntity?.JournalEntry;

            if (entity == null)
            {
                errorMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid,
                                                nameof(PJFRJournalEntry)));
            }
            else
            {
                // Each optional field is checked only when it holds a value: empty or null strings
                // and a zero FR_JRN_UD_Num skip their metadata checks entirely.
                if (!string.IsNullOrEmpty(entity.Journal_Entry_Description))
                {
                    errorMessages.AddRange(
                        MetadataUnformattedFieldLengthCheck(entity,
                                                            typeof(PJFRJournalEntry).GetProperty(
                                                                nameof(PJFRJournalEntry.Journal_Entry_Description)))
                    );
                }

                if (!string.IsNullOrEmpty(entity.Journal_Cat))
                {
                    errorMessages.AddRange(
                        MetadataUnformattedFieldLengthCheck(entity,
                                                            typeof(PJFRJournalEntry).GetProperty(
                                                                nameof(PJFRJournalEntry.Journal_Cat))));

                    // A non-empty Journal_Cat must also appear in its custom list, in addition to
                    // passing the length check.
                    errorMessages.AddRange(
                        MetadataIsInCustomListCheck(entity,
                                                    typeof(PJFRJournalEntry).GetProperty(
                                                        nameof(PJFRJournalEntry.Journal_Cat))));
                }

                if (!string.IsNullOrEmpty(entity.Time))
                {
                    errorMessages.AddRange(
                        MetadataUnformattedFieldLengthCheck(entity,
                                                            typeof(PJFRJournalEntry).GetProperty(
                                                                nameof(PJFRJournalEntry.Time))));
                }

                if (!string.IsNullOrEmpty(entity.FR_JRN_UD_Txt))
                {
                    errorMessages.AddRange(
                        MetadataUnformattedFieldLengthCheck(entity,
                                                            typeof(PJFRJournalEntry).GetProperty(
                                                                nameof(PJFRJournalEntry.FR_JRN_UD_Txt))));
                }

                if (entity.FR_JRN_UD_Num != 0)
                {
                    // A non-zero FR_JRN_UD_Num goes through the formatted double check instead of
                    // a length check.
                    errorMessages.AddRange(
                        MetadataFormattedDoubleFieldCheck(entity,
                                                          typeof(PJFRJournalEntry).GetProperty(
                                                              nameof(PJFRJournalEntry.FR_JRN_UD_Num))));
                }

                // An index of 0 skips the update checks. Any other index is looked up in storage,
                // and its read-only fields are compared.
                if (entity.Journal_Entry_Index != 0)
                {
                    PJFRJournalEntry currentEntity;
                    // The stored entry comes back through the out parameter, but nothing here
                    // reads it afterwards.
                    errorMessages.AddRange(ValidateUpdate(entity, out currentEntity));
                }
            }

            if (errorMessages.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessages.ToList(), 
                    (int) ServiceResultEnum.InputValidation);
            }
        }

        /// <summary>
        /// Loads the stored entry through Exists. Field_Report_Index, Operator_Stamp, Row_ID and
        /// Row_Version go through read-only checks against it, and DateTimeStamp uses the separate
        /// ValidateDateTimeStamp comparison.
        /// </summary>
        private IEnumerable<string> ValidateUpdate(PJFRJournalEntry entity, out PJFRJournalEntry dbEntity)
        {
            var errorMessages = new List<string>();
            dbEntity = Exists(entity.PrimaryKey);

            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity,
                                                              nameof(PJFRJournalEntry.Field_Report_Index)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity,
                                                              nameof(PJFRJournalEntry.Operator_Stamp)));
            errorMessages.AddRange(ValidateDateTimeStamp(dbEntity, entity, nameof(PJFRJournalEntry.DateTimeStamp)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity,
                                                              nameof(PJFRJournalEntry.Row_ID)));
            errorMessages.AddRange(MetadataReadonlyFieldCheck(dbEntity, entity,
                                                              nameof(PJFRJournalEntry.Row_Version)));

            return errorMessages;
        }

        /// <summary>
        /// Resolved through Value only in ValidateGetList.
        /// </summary>
        private readonly Lazy<IPJFRFieldReportFullServiceValidator> _pjFRFieldReportFullServiceValidator;

        /// <summary>
        /// Holds a single name, Journal_Cat, returned by PropertiesToNotValidateWhenUnchanged.
        /// </summary>
        private static readonly IReadOnlyCollection<string> IGNORE_WHEN_UNCHANGED =
            new[] {nameof(PJFRJournalEntry.Journal_Cat)};
    }
}
