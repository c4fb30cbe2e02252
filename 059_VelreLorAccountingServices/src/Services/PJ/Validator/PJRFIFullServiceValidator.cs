/*
 * Checks request-for-information (PJRFI) records before they are saved, read or deleted, and
 * checks that a key points to a stored record. Problems are reported by throwing a validation
 * exception that carries the messages. ValidateSave first collects messages from the job,
 * change-request, contact, field-length and custom-field checks into one list. It then sends the
 * record to ValidateAdd when RFI_Index is zero and to ValidateUpdate otherwise. Each of those
 * throws its own list first, so the collected list is only thrown when that step passes.
 * ValidateUpdate and ValidateDelete both call Exists first and then compare DateTimeStamp with the
 * stored row to detect a conflicting change.
 */
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using static VelreLor.AccountingCore.DTO.ErrorDTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Logging;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.Properties;
using Sage.Data.MetaData;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Relies on the base class for EntityRepository, _customDescriptionService and the metadata
    /// check helpers. The base class receives the RFI repository, description service and metadata
    /// validator from the constructor.
    /// </summary>
    public class PJRFIFullServiceValidator : PJValidatorBase<PJRFI, PJRFIKey>, IPJRFIFullServiceValidator
    {
        #region Fields

        /// <summary>
        /// Supplies the custom-field metadata that ValidateCustomFields checks supplied values
        /// against.
        /// </summary>
        private readonly ICustomFieldsRepository _customFieldsRepository;

        /// <summary>
        /// Used only to confirm that a positive Change_Request_Index matches a stored change
        /// request.
        /// </summary>
        private readonly IPJChangeRequestRepository _changeRequestRepository;

        /// <summary>
        /// Its Exists method is handed to ValidateContactID for every contact reference on a save.
        /// </summary>
        private readonly IABContactServiceValidator _abContactServiceValidator;

        /// <summary>
        /// Used only to confirm that the RFI's Job_Index matches a stored job.
        /// </summary>
        private readonly IPJJobRepository _pJJobRepository;

        #endregion

        #region Constructors

        /// <summary>
        /// Rejects null for the four dependencies kept here. The other three are passed straight to
        /// the base constructor.
        /// </summary>
        public PJRFIFullServiceValidator(ICustomDescriptionService customDescriptionService, IPJChangeRequestRepository pJChangeRequestRepository, ICustomFieldsRepository customFieldsRepository, IPJRFIRepository pJRFIRepository, IABContactServiceValidator aBContactServiceValidator, IPJJobRepository pJJobRepository, IMetadataValidator metadataValidator) : base(pJRFIRepository, customDescriptionService, metadataValidator)
        {
            _customFieldsRepository = customFieldsRepository ?? throw new ArgumentNullException(nameof(customFieldsRepository));
            _changeRequestRepository = pJChangeRequestRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestRepository));
            _abContactServiceValidator = aBContactServiceValidator ?? throw new ArgumentNullException(nameof(aBContactServiceValidator));
            _pJJobRepository = pJJobRepository ?? throw new ArgumentNullException(nameof(pJJobRepository));
        }
        #endregion
        
        #region Methods

        /// <summary>
        /// Throws at once when the entity or its PJRFI is null, because every later check reads
        /// PJRFI. All other problems are gathered so the caller receives them together in one
        /// ServiceValidationException.
        /// </summary>
        public void ValidateSave(PJRFISave entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            var errorMessageList = new List<string>();

            if (entity is null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (entity.PJRFI is null)
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(entity.PJRFI)));
            }

            // A zero Job_Index is reported as missing, but the repository lookup below still runs
            // with zero. That lookup can add a second, does-not-exist message for the same field.
            if (entity.PJRFI?.Job_Index == 0)
            {
                errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(entity.PJRFI.Job_Index)));
            }

            if (string.IsNullOrEmpty(entity.PJRFI.Number))
            {
                errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(entity.PJRFI.Number)));
            }

            if (_pJJobRepository.Get(entity.PJRFI.Job_Index) == null)
            {
                errorMessageList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, nameof(entity.PJRFI.Job_Index)));
            }

            // Zero means no change request is linked and skips the lookup. A negative value is
            // always invalid, and a positive one must exist. For example, -2 produces the
            // ChangeRequestIndexInvalid message with -2 formatted in.
            if (entity.PJRFI.Change_Request_Index < 0)
            {
                var error = string.Format(CultureInfo.CurrentCulture, ValidationMessages.ChangeRequestIndexInvalid, entity.PJRFI.Change_Request_Index);

                errorMessageList.Add(error.ApplyCustomDescriptions(_customDescriptionService));
            }
            else if (entity.PJRFI.Change_Request_Index > 0)
            {
                var existCRs = _changeRequestRepository.Exists(
                    new PJChangeRequestKey()
                    {
                        Change_Request_Index = entity.PJRFI.Change_Request_Index
                    });

                if (!existCRs)
                {
                    var error = string.Format(CultureInfo.CurrentCulture, ValidationMessages.ChangeRequestNotFound, entity.PJRFI.Change_Request_Index);

                    errorMessageList.Add(error.ApplyCustomDescriptions(_customDescriptionService));
                }
            }

            // A null list is skipped. For each item, the contact's primary key is passed on, or
            // null when the item or its ABContact is null. The label passed with it names the role
            // in the messages.
            entity.CCContacts?.ForEach(item =>
            {
                errorMessageList.AddRange(ValidateContactID(item?.ABContact?.PrimaryKey, "CC", _abContactServiceValidator.Exists));
            });

            entity.ForwardedToContacts?.ForEach(item =>
            {
                errorMessageList.AddRange(ValidateContactID(item?.ABContact?.PrimaryKey, "ForwardedTo", _abContactServiceValidator.Exists));
            });

            // The four single-contact roles go through the same helper and existence check as the
            // list roles above.
            errorMessageList.AddRange(ValidateContactID(entity?.SubmittedByContact?.ABContact?.PrimaryKey, "SubmittedBy", _abContactServiceValidator.Exists));
            errorMessageList.AddRange(ValidateContactID(entity?.AnsweredByContact?.ABContact?.PrimaryKey, "AnsweredBy", _abContactServiceValidator.Exists));
            errorMessageList.AddRange(ValidateContactID(entity?.ReceivedFromContact?.ABContact?.PrimaryKey, "ReceivedFrom", _abContactServiceValidator.Exists));
            errorMessageList.AddRange(ValidateContactID(entity?.ToContact?.ABContact?.PrimaryKey, "To", _abContactServiceValidator.Exists));

            // Each named PJRFI property is checked by the base helper against its metadata length.
            // Any messages are added to the shared list.
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Amount)));
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Answer)));
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Drawing_Reference)));
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Number)));
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Received_Number)));
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Question)));
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Spec_Section)));
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Subject)));
            errorMessageList.AddRange(MetadataUnformattedFieldLengthCheck(entity.PJRFI, nameof(PJRFI.Time)));

            errorMessageList.AddRange(ValidateCustomFields(entity.CustomFields));

            // A zero RFI_Index marks a new record. Any other value is treated as an update to an
            // existing row.
            if (entity.PJRFI.RFI_Index == 0)
            {
                ValidateAdd(entity.PJRFI);
            }
            else
            {
                ValidateUpdate(entity.PJRFI);
            }

            // This point is reached only if ValidateAdd or ValidateUpdate returned without
            // throwing. Otherwise their exception replaces the messages collected here.
            if (errorMessageList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessageList);
            }
        }

        /// <summary>
        /// The three checks are chained with else-if, so only the first failing one is reported.
        /// Each produces at most one message. For example, RFI_Index 0 gives DoesNotExist. An index
        /// of 5 that passes IsIndexValid but has no stored row gives ConcurrencyDeletedOrNotFound
        /// with " Index 5" appended.
        /// </summary>
        public void Exists(PJRFIKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            var errorMessageList = new List<string>();

            if (key.RFI_Index <= 0)
            {
                var error = string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, CustomDescriptionCodeStringConstants.WrapInBrackets(603));

                errorMessageList.Add(error.ApplyCustomDescriptions(_customDescriptionService));
            }
            else if (!IsIndexValid(typeof(PJRFI).GetProperty(nameof(PJRFI.RFI_Index)), key.RFI_Index))
            {
                var error = string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, CustomDescriptionCodeStringConstants.WrapInBrackets(603) + " Index " + key.RFI_Index);

                errorMessageList.Add(error.ApplyCustomDescriptions(_customDescriptionService));
            }
            else if (!IsEntityInDatabase(key))
            {
                var error = string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyDeletedOrNotFound, CustomDescriptionCodeStringConstants.WrapInBrackets(603) + " Index " + key.RFI_Index);

                errorMessageList.Add(error.ApplyCustomDescriptions(_customDescriptionService));
            }

            if (errorMessageList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessageList);
            }
        }

        /// <summary>
        /// Throws different exception types from Exists. A null key or a bad index gives
        /// ValidationException, and a missing row gives ItemNotFoundException. There is no separate
        /// zero-or-negative check here; the index check is left to IsIndexValid.
        /// </summary>
        public void ValidateGet(PJRFIKey key)
        {
            if (key is null)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "key"));
            }

            if (!IsIndexValid(typeof(PJRFI).GetProperty(nameof(PJRFI.RFI_Index)), key.RFI_Index))
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, CustomDescriptionCodeStringConstants.WrapInBrackets(603)).ApplyCustomDescriptions(_customDescriptionService));
            }

            if (!IsEntityInDatabase(key))
            {
                throw new ItemNotFoundException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RFIDoesNotExists));
            }
        }

        /// <summary>
        /// Only the index from the DTO is used to build the key. Exists throws if the row is
        /// absent, so the Get below runs only for an index that passed all three checks.
        /// </summary>
        public void ValidateDelete(PJRFIDeleteDTO rfiDeleteDTO)
        {
            if (rfiDeleteDTO == null)
            {
                throw new ArgumentNullException(nameof(rfiDeleteDTO));
            }

            var pjRFIkey = new PJRFIKey()
            {
                RFI_Index = rfiDeleteDTO.RFIIndex
            };

            Exists(pjRFIkey);

            var pjRFI = EntityRepository.Get(pjRFIkey);

            // A timestamp that differs from the stored one means the row changed after the caller
            // read it. ErrorInfo records the stored value as expected and the caller's value as
            // actual.
            if (!pjRFI.DateTimeStamp.Equals(rfiDeleteDTO.RFIDateTimeStamp))
            {
                var error = new ServiceValidationException(ValidationMessages.ConcurrencyRFI.ApplyCustomDescriptions(_customDescriptionService))
                {
                    ErrorInfo =
                    {
                        { "RecordKey", pjRFIkey },
                        { "ExpectedDateTimeStamp", pjRFI.DateTimeStamp },
                        { "ActualDateTimeStamp", rfiDeleteDTO.RFIDateTimeStamp }
                    }
                };

                throw error;
            }
        }

        /// <summary>
        /// Ignores the error code and throws at once. Any base helper that reports through this
        /// hook therefore stops validation at its first error.
        /// </summary>
        protected override void ReportValidationError(ErrorCode errorCode, string error)
        {
            throw new ServiceValidationException(string.Empty, string.Empty, error);
        }
        /// <summary>
        /// Returns messages instead of throwing so ValidateSave can merge them. With no metadata it
        /// logs and returns an empty list, which also skips the required-field checks. Supplied
        /// keys with no matching metadata are ignored.
        /// </summary>
        private IEnumerable<string> ValidateCustomFields(IEnumerable<KeyValuePairDTO> customFields)
        {
            var internalCustomFieldList = new List<string>();
            var metadataList = _customFieldsRepository.FetchCustomFieldsMetaData();
            if (metadataList == null || !metadataList.Any())
            {
                AccountingServiceEventSource.Log.Informational(nameof(PJRFIFullServiceValidator), nameof(ValidateCustomFields), "Unable to fetch custom fields metadata.");
                return internalCustomFieldList;
            }

            // Select is deferred, so each Where, Any and First below builds new PropertyMetadata
            // objects from metadataList. A FieldType rewrite in the switch affects only the
            // instance fetched for that field.
            var metadatas = metadataList.Select(data => new PropertyMetadata(data));

            foreach (var required in metadatas.Where(m => m.RequiredField == true))
            {
                // A required field counts as missing when customFields is null or no entry has the
                // same key. The message uses the field's CustomDescription.
                if ((customFields?.FirstOrDefault(c => c.Key == required.Name)) == null)
                {
                    internalCustomFieldList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.RequiredField, required.CustomDescription));
                }
            }

            foreach (var customField in customFields ?? Enumerable.Empty<KeyValuePairDTO>())
            {
                if (metadatas.Any(m => m.Name == customField.Key))
                {
                    // If several metadata entries share a name, the first one decides the field's
                    // type.
                    var metadata = metadatas.Where(m => m.Name == customField.Key).First();
                    switch (metadata.FieldType)
                    {
                        // FieldType is rewritten to "System.String" so the base length check
                        // treats the value as text.
                        case "X_ALPHA":
                        case "X_PHONE":
                            metadata.FieldType = typeof(string).ToString();
                            internalCustomFieldList.AddRange(MetadataUnformattedFieldLengthCheck(metadata, metadata.CustomDescription, customField.Value));
                            break;
                        case "X_CHECKBOX":
                            // bool.TryParse accepts "true" or "false" in any letter case, so a
                            // value such as "yes" or "1" is rejected.
                            if (bool.TryParse(customField.Value, out _) == false)
                            {
                                internalCustomFieldList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldRequiredFormatNotMet, "'" + metadata.CustomDescription + "'", "true|false"));
                            }
                            break;
                        case "X_NUMERIC":
                            // FieldType is rewritten to "System.Decimal" before the base numeric
                            // check.
                            metadata.FieldType = typeof(decimal).ToString();
                            internalCustomFieldList.AddRange(MetadataFormattedDoubleFieldCheck(metadata, metadata.CustomDescription, customField.Value));
                            break;
                        case "X_SOCSEC":

                            // Accepts three digits, two digits and four digits joined by dashes.
                            // For example, "123-45-6789" matches but "123456789" does not.
                            var regex = new Regex(@"^\d{3}-\d{2}-\d{4}$");

                            if (regex.IsMatch(customField.Value) == false)
                            {
                                internalCustomFieldList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldRequiredFormatNotMet, "'" + metadata.CustomDescription + "'", "XXX-XX-XXXX"));
                            }
                            break;
                        case "X_DATE":
                            var dateFormat = "";
                            var friendlyFormat = "";
                            // FormattedMaxLength selects the expected date format. The
                            // single-letter M and d tokens accept one or two digits, so with
                            // length 5 both "3/7" and "03/07" parse. Lengths other than 5, 7 or 10
                            // add an unknown-format message.
                            switch (metadata.FormattedMaxLength)
                            {
                                case 5:
                                    dateFormat = "M/d";
                                    friendlyFormat = "MM/dd";
                                    break;
                                case 7:
                                    dateFormat = "M/yyyy";
                                    friendlyFormat = "MM/yyyy";
                                    break;
                                case 10:
                                    dateFormat = "M/d/yyyy";
                                    friendlyFormat = "MM/dd/yyyy";
                                    break;
                                default:
                                    internalCustomFieldList.Add("Unknown date format for field " + metadata.CustomDescription);
                                    break;
                            }

                            // InvariantCulture makes "/" a literal slash, whatever the current
                            // culture's date separator is.
                            if (DateTime.TryParseExact(customField.Value, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out _) == false)
                            {
                                internalCustomFieldList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldRequiredFormatNotMet, metadata.CustomDescription, friendlyFormat));
                            }
                            break;
                        case "X_TIME":
                            var timeFormat = "";
                            var timeFriendlyFormat = "";
                            // H is a 24-hour token that takes one or two digits. With length 5,
                            // "9:05" and "23:59" parse but "9:5" does not. Length 8 also requires
                            // seconds.
                            switch (metadata.FormattedMaxLength)
                            {
                                case 5:
                                    timeFormat = "H:mm";
                                    timeFriendlyFormat = "HH:mm";
                                    break;
                                case 8:
                                    timeFormat = "H:mm:ss";
                                    timeFriendlyFormat = "HH:mm:ss";
                                    break;
                                default:
                                    internalCustomFieldList.Add("Unknown time format for field " + metadata.CustomDescription);
                                    break;
                            }

                            if (DateTime.TryParseExact(customField.Value, timeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out _) == false)
                            {
                                internalCustomFieldList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FieldRequiredFormatNotMet, metadata.CustomDescription, timeFriendlyFormat));
                            }
                            break;
                        case "X_COMBO":
                            // The value must parse as an integer from 0 up to the list's count,
                            // inclusive. With a three-entry list, "0" through "3" pass, while "4",
                            // "-1" and "a" each add an InvalidGeneric message.
                            if (Int32.TryParse(customField.Value, out int value) == false || value < 0 || value > metadata.CustomList.List.Count())
                            {
                                internalCustomFieldList.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidGeneric, metadata.CustomDescription));
                            }
                            break;
                        // Field types without a case here are accepted unchecked.
                        default:
                            continue;
                    }
                }
            }

            return internalCustomFieldList;
        }

        /// <summary>
        /// Status and urgency are checked against their custom lists only when they are non-empty.
        /// Messages are thrown as a separate exception from the one in ValidateSave.
        /// </summary>
        private void ValidateAdd(PJRFI entity)
        {
            var errorMessageList = new List<string>();
            if (!string.IsNullOrEmpty(entity.RFI_Status))
            {
                errorMessageList.AddRange(MetadataIsInCustomListCheck(entity, nameof(PJRFI.RFI_Status)));
            }
            if (!string.IsNullOrEmpty(entity.Urgency))
            {
                errorMessageList.AddRange(MetadataIsInCustomListCheck(entity, nameof(PJRFI.Urgency)));
            }

            // The duplicate lookup uses a key built from Job_Index and RNUM_Sort_Key, not
            // RFI_Index. That lets it find another RFI in the same job that holds the same sort
            // key.
            var pjrfiNumberRepository = EntityRepository as IPJRFIRepository;

            var numberKey = new PJRFINumberKey();
            numberKey.Job_Index = entity.Job_Index;
            numberKey.RNUM_Sort_Key = entity.RNUM_Sort_Key;

            var existing = pjrfiNumberRepository.Get(numberKey);

            // A row found for this job with an equal RNUM_Sort_Key is reported as a duplicate
            // number. The message quotes the incoming Number.
            if (existing?.RNUM_Sort_Key == entity.RNUM_Sort_Key)
            {
                var error = string.Format(CultureInfo.InvariantCulture, ValidationMessages.RFINumberAlreadyExistsForJob, entity.Number).ApplyCustomDescriptions(_customDescriptionService);

                errorMessageList.Add(error);
            }

            if (errorMessageList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessageList);
            }
        }

        /// <summary>
        /// Runs Exists first, so a missing or invalid index throws before any comparison. A
        /// timestamp mismatch throws at once, and any duplicate-number message gathered before it
        /// is dropped.
        /// </summary>
        private void ValidateUpdate(PJRFI entity)
        {
            var errorMessageList = new List<string>();

            Exists(entity.PrimaryKey);

            var pjRFI = EntityRepository.Get(entity.PrimaryKey);

            if (pjRFI == null)
            {
                var error = string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyDeletedOrNotFound, CustomDescriptionCodeStringConstants.WrapInBrackets(603) + " Index " + entity.RFI_Index).ApplyCustomDescriptions(_customDescriptionService);

                errorMessageList.Add(error);
            }

            // The duplicate lookup runs only when Number changed. An unchanged number is not
            // looked up, so the record is never flagged as a duplicate of itself.
            if (pjRFI.Number != entity.Number)
            {
                var pjrfiNumberRepository = EntityRepository as IPJRFIRepository;

                var numberKey = new PJRFINumberKey();
                numberKey.Job_Index = entity.Job_Index;
                numberKey.RNUM_Sort_Key = entity.RNUM_Sort_Key;

                var existing = pjrfiNumberRepository.Get(numberKey);

                if (existing?.RNUM_Sort_Key == entity.RNUM_Sort_Key)
                {
                    var error = string.Format(CultureInfo.InvariantCulture, ValidationMessages.RFINumberAlreadyExistsForJob, entity.Number).ApplyCustomDescriptions(_customDescriptionService);

                    errorMessageList.Add(error);
                }
            }

            if (!pjRFI.DateTimeStamp.Equals(entity.DateTimeStamp))
            {
                var error = new ServiceValidationException(ValidationMessages.ConcurrencyRFI.ApplyCustomDescriptions(_customDescriptionService))
                {
                    ErrorInfo =
                    {
                        { "RecordKey", entity.PrimaryKey },
                        { "ExpectedDateTimeStamp", pjRFI.DateTimeStamp },
                        { "ActualDateTimeStamp", entity.DateTimeStamp }
                    }
                };

                throw error;
            }

            // Checked whenever the value is non-null, including an empty string, which ValidateAdd
            // skips. Both the stored and incoming records are passed to the check.
            if (entity.RFI_Status != null)
            {
                errorMessageList.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(pjRFI, entity, nameof(PJRFI.RFI_Status)));
            }

            if (entity.Urgency != null)
            {
                errorMessageList.AddRange(MetadataIsInCustomListOrDatabaseEntityCheck(pjRFI, entity, nameof(PJRFI.Urgency)));
            }

            if (errorMessageList.Any())
            {
                throw new ServiceValidationException(string.Empty, string.Empty, errorMessageList);
            }
        }
        #endregion
    }
}
