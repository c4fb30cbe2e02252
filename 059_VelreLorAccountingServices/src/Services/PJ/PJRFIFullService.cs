/*
 * Loads, creates, saves and deletes request-for-information (RFI) records together with their job,
 * role-tagged contacts and custom fields. Save uppercases contact IDs, validates, then opens a
 * transaction and sends the entity to Add when RFI_Index is 0 or to Update otherwise. Both write
 * the RFI row, its document-contact rows and its custom-field record, then reload the result
 * through GetFullRFIEntity. Custom fields are described by metadata from the custom-fields
 * repository. Combo-box values reach callers as list text but are stored as list positions, and
 * Save and GetReadableCustomFields convert between the two. Delete removes the row, its custom
 * fields and its contacts, and clears the back-link on any change request, all inside one
 * transaction.
 */
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using Sage.Data.CRE;
using Sage.Data.MetaData;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// The class holds no mutable state of its own: every field is a readonly dependency set once
    /// in the constructor, and each public method works only through those dependencies.
    /// </summary>
    public class PJRFIFullService : IPJRFIFullService
    {
        private readonly IABContactRepository _abContactRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJJobRepository _pjJobRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        /// <summary>
        /// Supplies both the custom-field metadata (FetchCustomFieldsMetaData) and the writes of
        /// custom-field values (Set), while _pjrfiCustomFieldsService reads and removes the stored
        /// values.
        /// </summary>
        private readonly ICustomFieldsRepository _pjrfiCustomFieldsRepository;
        private readonly IPJRFICustomFieldsService _pjrfiCustomFieldsService;
        private readonly IPJRFIFullServiceValidator _pjrfiFullServiceValidator;
        private readonly IPJRFINextNumberService _pjrfiNextNumberService;
        private readonly IPJRFIRepository _pjrfiRepository;
        private readonly IPJJCLGroupService _jclGroupService;

        /// <summary>
        /// Every dependency is required, and a null argument throws ArgumentNullException naming
        /// that parameter, so no instance can exist with a missing collaborator.
        /// </summary>
        public PJRFIFullService(
            IPJJobRepository pJJobRepository,
            IPJRFIRepository pJRFIRepository,
            IPJKeyFactoryRepository pJKeyFactoryRepository,
            IPJDocumentContactRepository pJDocumentContactRepository,
            IPJRFICustomFieldsService pJRFICustomFieldsService,
            IPJContactService pJContactService,
            IABContactRepository aBContactRepository,
            IPJRFINextNumberService pJRFINextNumberService,
            IPJRFIFullServiceValidator pJRFIFullServiceValidator,
            IPJChangeRequestRepository pJChangeRequestRepository,
            ICustomFieldsRepository customFieldsRepository,
            IPervasiveTransactionFactory pervasiveTransactionFactory,
            ICustomDescriptionService customDescriptionService,
            IPJJCLGroupService pJJCLGroupService)
        {
            _pjJobRepository = pJJobRepository ?? throw new ArgumentNullException(nameof(pJJobRepository));
            _pjrfiRepository = pJRFIRepository ?? throw new ArgumentNullException(nameof(pJRFIRepository));
            _pjKeyFactoryRepository = pJKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pJKeyFactoryRepository));
            _pjDocumentContactRepository = pJDocumentContactRepository ?? throw new ArgumentNullException(nameof(pJDocumentContactRepository));
            _pjrfiCustomFieldsService = pJRFICustomFieldsService ?? throw new ArgumentNullException(nameof(pJRFICustomFieldsService));
            _pjContactService = pJContactService ?? throw new ArgumentNullException(nameof(pJContactService));
            _abContactRepository = aBContactRepository ?? throw new ArgumentNullException(nameof(aBContactRepository));
            _pjrfiNextNumberService = pJRFINextNumberService ?? throw new ArgumentNullException(nameof(pJRFINextNumberService));
            _pjrfiFullServiceValidator = pJRFIFullServiceValidator ?? throw new ArgumentNullException(nameof(pJRFIFullServiceValidator));
            _pjChangeRequestRepository = pJChangeRequestRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestRepository));
            _pjrfiCustomFieldsRepository = customFieldsRepository ?? throw new ArgumentNullException(nameof(customFieldsRepository));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _jclGroupService = pJJCLGroupService ?? throw new ArgumentNullException(nameof(pJJCLGroupService));
        }

        public void Delete(PJRFIDeleteDTO rfiDeleteDTO)
        {
            // Validation runs before anything is read or any transaction is opened, so a rejected
            // request touches no data.
            _pjrfiFullServiceValidator.ValidateDelete(rfiDeleteDTO);

            var rfi = _pjrfiRepository.Get(rfiDeleteDTO.RFIIndex);
            try
            {
                // The RFI row, custom fields, change-request link and document contacts are all
                // removed in one transaction. Commit is reached only after every step succeeds, so
                // an exception leaves the transaction uncommitted when the using block disposes
                // it.
                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    _pjrfiRepository.Remove(rfi.RFI_Index);
                    _pjrfiCustomFieldsService.Remove(rfi.RFI_Index);

                    // A Change_Request_Index of 0 means the RFI has no linked change request.
                    // Otherwise that change request is loaded, its RFI_Index is reset to 0 and its
                    // Source_Type_Number is emptied, so it no longer points at the deleted RFI.
                    if (rfi.Change_Request_Index != 0)
                    {
                        var pjChangeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = rfi.Change_Request_Index });
                        pjChangeRequest.RFI_Index = 0;
                        pjChangeRequest.Source_Type_Number = string.Empty;
                        _pjChangeRequestRepository.Update(pjChangeRequest);
                    }
                    // All document-contact rows for the RFI index are removed in one call, which
                    // covers every role (To, CC, forwarded and the rest).
                    _pjDocumentContactRepository.RemoveMany(rfi.RFI_Index);
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "File in use" is translated, into a
                // ValidationException whose text is filled in with the change request index. Any
                // other exception is rethrown by the bare throw, which keeps its original stack
                // trace.
                if (ex.Message.Equals("File in use"))
                {
                    throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture,
                                                                                             ValidationMessages.DeleteRFIChangeRequestInUse.ApplyCustomDescriptions(_customDescriptionService),
                                                                                             rfi.Change_Request_Index));
                }
                throw;
            }
        }

        /// <summary>
        /// Returns the stored custom-field values for the RFI. When none are stored, it builds a
        /// blank record whose primary key is RCID = rfiIndex and whose fields are filled from
        /// metadata with type defaults by SetCustomFieldData, keyed by ColumnName.
        /// </summary>
        public CustomFields GetCustomFieldSchema(double rfiIndex)
        {
            var customFields = _pjrfiCustomFieldsService.Get(rfiIndex);
            // A null result means no custom-field record exists yet for this index. The blank
            // schema built here is returned but not saved.
            if (customFields == null)
            {
                customFields = new CustomFields
                {
                    PrimaryKey = new Dictionary<string, object> { { "RCID", rfiIndex } }
                };

                foreach (var item in GetMetaDataForRFICustomFields())
                {
                    var fieldName = item.ColumnName;
                    // On this freshly created record the key is present only if the metadata lists
                    // the same ColumnName twice. The later entry then overwrites the existing
                    // field data instead of making Fields.Add fail on a duplicate key.
                    if (customFields.Fields.ContainsKey(fieldName))
                    {
                        SetCustomFieldData(customFields.Fields[fieldName], item);
                    }
                    else
                    {
                        var customFieldData = new CustomFields.CustomFieldData(customFields);
                        SetCustomFieldData(customFieldData, item);
                        customFields.Fields.Add(fieldName, customFieldData);
                    }
                }
            }

            return customFields;
        }

        /// <summary>
        /// The metadata is fetched from the repository on every call, so callers that loop over it
        /// take it once into a local before the loop.
        /// </summary>
        private IEnumerable<IDataField> GetMetaDataForRFICustomFields()
        {
            return _pjrfiCustomFieldsRepository.FetchCustomFieldsMetaData();
        }

        /// <summary>
        /// Builds a full custom-field record for saving. Every metadata field gets an entry keyed
        /// by BaseColumnName, starting from type defaults. A field takes a value from
        /// rfiCustomFields when a pair's key matches its BaseColumnName, ignoring case. Fields with
        /// no supplied value keep their defaults, and a null rfiCustomFields leaves every field at
        /// its default.
        /// </summary>
        public CustomFields GetCustomFieldSchema(double rfiIndex, IEnumerable<KeyValuePairDTO> rfiCustomFields)
        {
            var customFields = new CustomFields();

            var customFieldsMetadataDefinition = GetMetaDataForRFICustomFields();

            foreach (var item in customFieldsMetadataDefinition)
            {
                var fieldName = item.BaseColumnName;
                // check if defaults have the custom field
                var defaultValue = rfiCustomFields != null
                    ? rfiCustomFields.ToList().FirstOrDefault(
                        x => string.Equals(x.Key, fieldName, StringComparison.InvariantCultureIgnoreCase))
                    : null;
                // Each field's data is created with a reference to the record it belongs to, and
                // only then filled from metadata.
                var customFieldData = new CustomFields.CustomFieldData(customFields);

                SetCustomFieldData(customFieldData, item);

                // The RCID key field always takes the RFI index and ignores any supplied pair. For
                // example, an rfiIndex of 42.0 becomes CurrentValue 42u.
                if ((fieldName == "RCID"))
                {
                    customFieldData.CurrentValue = (uint) rfiIndex;
                }
                else if (defaultValue != null)
                {
                    // The supplied value is converted to the CLR type that matches the field type
                    // before it is stored. A value that cannot be converted makes the Convert call
                    // throw, which fails the whole save.
                    var value = ConvertValues(defaultValue.Value, item.FieldType, item);
                    customFieldData.CurrentValue = value;
                }

                customFields.Fields.Add(fieldName, customFieldData);
            }

            return customFields;
        }

        /// <summary>
        /// Copies display and format settings from metadata onto the field data and sets
        /// CurrentValue to a default suited to the field type. Every caller goes through this
        /// method, so the defaults are the same whether a schema is blank or is filled from input.
        /// </summary>
        private void SetCustomFieldData(CustomFields.CustomFieldData customFieldData,
            IDataField fieldMetaData)
        {
            if (fieldMetaData == null)
            {
                throw new ArgumentNullException(nameof(fieldMetaData));
            }
            customFieldData.FieldName = fieldMetaData.BaseColumnName;
            customFieldData.FieldDescription = fieldMetaData.FieldDescription;
            customFieldData.FieldType = fieldMetaData.FieldType;
            customFieldData.DefaultWidth = fieldMetaData.DefaultWidth;
            customFieldData.IsKey = fieldMetaData.PrimaryKeyField;
            // All-caps handling is looked up through the custom description service by
            // CorrespondenceCode, not read from the metadata itself.
            customFieldData.AllCaps = _customDescriptionService.GetAllCapsForField(fieldMetaData.CorrespondenceCode);
            customFieldData.ElapsedTime = fieldMetaData.TimeElapsed;
            customFieldData.Required = fieldMetaData.Required;
            customFieldData.RightJustify = fieldMetaData.AlphaRightJustify;
            customFieldData.NumberOfDigits = fieldMetaData.FieldLength;
            customFieldData.NumericDecimalPlaces = fieldMetaData.NumericDecimalPlaces;
            customFieldData.NumericCommas = fieldMetaData.NumericCommas;
            customFieldData.NumericNonZero = fieldMetaData.NumericNonZero;
            customFieldData.NumericPrintZero = fieldMetaData.NumericPrintZero;
            customFieldData.NumericSigned = fieldMetaData.NumericSigned;
            customFieldData.NumericTotal = fieldMetaData.NumericTotal;
            customFieldData.NumericPercent = fieldMetaData.NumericPercent;

            //overwrite list if a user list is defined
            var assignedCustomList = _customDescriptionService.GetCustomListWithDefault(fieldMetaData.CorrespondenceCode);

            // For a combo box, a non-empty custom list defined for the field replaces the list
            // values already on the field data. A null or empty custom list leaves those values
            // untouched.
            if (customFieldData.FieldType.Equals("X_COMBO") &&
                assignedCustomList != null &&
                assignedCustomList.Item2 != null &&
                assignedCustomList.Item2.Any())
            {
                customFieldData.FieldListValues.Clear();
                customFieldData.FieldListValues.AddRange(assignedCustomList.Item2);
            }

            // Date and time fields default to null instead of a value. Returning here also skips
            // the type-based default and the switch below.
            if (customFieldData.FieldType.Equals("X_TIME") || customFieldData.FieldType.Equals("X_DATE"))
            {
                customFieldData.CurrentValue = null;
                return;
            }

            // Type.GetType returns null when the name does not resolve to a type, and then
            // CurrentValue becomes null. A resolved value type gets its default value, for example
            // 0 or false.
            var type = Type.GetType(customFieldData.FieldType);
            customFieldData.CurrentValue = type != null && type.IsValueType
                ? Activator.CreateInstance(type)
                : null;

            // Known field types override the default above with a value of the exact CLR type
            // ConvertValues produces. For X_NUMERIC with no decimals, signed and 2 bytes,
            // ConvertNumeric(0) gives (short)0. Types not listed keep the default from above.
            switch (customFieldData.FieldType)
            {
                case "X_NUMERIC":
                    customFieldData.CurrentValue = ConvertNumeric(0, fieldMetaData);
                    break;
                case "X_CHECKBOX":
                    customFieldData.CurrentValue = false;
                    break;
                case "X_SOCSEC":
                    customFieldData.CurrentValue = (uint) 0;
                    break;
                case "X_COMBO":
                    customFieldData.CurrentValue = (short) 0;
                    break;
                case "X_ALPHA":
                case "X_PHONE":
                    customFieldData.CurrentValue = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Convenience overload that wraps the index in a PJRFIKey, so both overloads go through
        /// the same validation and loading.
        /// </summary>
        public PJRFIFull GetFullRFIEntity(double rfiIndex)
        {
            return GetFullRFIEntity(new PJRFIKey() { RFI_Index = rfiIndex });
        }

        public PJRFIFull GetFullRFIEntity(PJRFIKey key)
        {
            // The key is validated first. A key that passes validation but matches no row gives
            // null, not an exception, and callers such as Save rely on that null.
            _pjrfiFullServiceValidator.ValidateGet(key);

            PJRFI rfi = _pjrfiRepository.Get(key);
            if (rfi == null)
            {
                return null;
            }

            return CreateRFIFull(rfi);
        }

        /// <summary>
        /// Pages through all RFIs with the repository doing the sorting. A null repository result
        /// gives an empty sequence, not null.
        /// </summary>
        public IEnumerable<PJRFIFull> GetFullRFIs(SortDirection sortDirection, PJRFISortOptions sortField, int? take,
            int skip)
        {
            // A take below 1 becomes null before it reaches the repository, and a negative skip
            // becomes 0. For example, take 0 and skip -5 are passed on as null and 0.
            if (take.HasValue && take.Value < 1)
                take = null;

            if (skip < 0)
                skip = 0;

            var enumerable = _pjrfiRepository.GetAll(take, skip, sortDirection, sortField);

            if (enumerable == null)
                return Enumerable.Empty<PJRFIFull>();

            // Select is deferred, so CreateRFIFull and its job, contact and custom-field lookups
            // run only as the result is enumerated, and again on each further enumeration.
            return enumerable.Select(r => CreateRFIFull(r));
        }

        /// <summary>
        /// Builds an unsaved RFI for a job, prefilled from the job's settings, with today's date
        /// and the standard urgency and status lists. Nothing is written to the repository.
        /// </summary>
        public PJRFIFull NewRFI(double jobIndex)
        {
            var entity = new PJRFIFull
            {
                PJJob = _pjJobRepository.Get(jobIndex)
            };

            // A positive RFIDaystoRespond sets the required date that many days ahead. For
            // example, 10 gives today + 10 days. A value of 0 or less leaves Required_Date unset.
            if (entity.PJJob.RFIDaystoRespond > 0)
            {
                entity.PJRFI.Required_Date =
                    DateTime.Today.AddDays(entity.PJJob.RFIDaystoRespond);
            }

            entity.PJRFI.Date = DateTime.Today;

            // The job's default To contact is looked up by its GUID and tagged with the To usage
            // and the RFI document type, so it matches what Add writes for a To contact.
            entity.ToContact = _pjContactService.GetContactByGuid(entity.PJJob.RFIDefaultTo);
            entity.ToContact.PJDocumentContact.Contact_Usage = (short)DocumentContactUsageTypes.RFIModel;
            entity.ToContact.PJDocumentContact.Document_Type = (short)DocumentTypes.RFI;

            PopulateCustomLists(entity);

            return entity;
        }

        /// <summary>
        /// Save entry point that also takes care of preparing the entity. For an existing RFI, the
        /// stored Job_Index, Row_ID, Row_Version and Operator_Stamp replace whatever the caller
        /// sent. Contacts and custom fields are then brought into stored form before the core Save
        /// runs.
        /// </summary>
        public PJRFIFull Save(PJRFISave entity, bool isNewRFI)
        {
            if (entity == null)
            { 
                throw new ArgumentNullException(nameof(entity));
            }
            if (!isNewRFI)
            {
                // When isNewRFI is false but no stored row exists for the index, nothing is copied
                // and the entity goes on to Save unchanged.
                var fullEntity = GetFullRFIEntity(entity.PJRFI.RFI_Index);
                if (fullEntity != null)
                {
                    entity.PJRFI.Job_Index = fullEntity.PJRFI.Job_Index;
                    entity.PJRFI.Row_ID = fullEntity.PJRFI.Row_ID;
                    entity.PJRFI.Row_Version = fullEntity.PJRFI.Row_Version;
                    entity.PJRFI.Operator_Stamp = fullEntity.PJRFI.Operator_Stamp;
                }
            }
            // The IDs of all CC and forwarded-to contacts are collected so their address-book
            // records can be fetched in a single repository call.
            var contactIds = new List<string>();
            entity.CCContacts?.ForEach(pjc => contactIds.Add(pjc.ABContact.Contact_ID));
            entity.ForwardedToContacts?.ForEach(pjc => contactIds.Add(pjc.ABContact.Contact_ID));
            var actualContacts = _abContactRepository.GetContactsByContactIds(new Collection<string>(contactIds));
            // Each sent ABContact is swapped for the fetched record with the same Contact_ID. An
            // ID the repository did not return keeps the object the caller sent, and AddCCContacts
            // or AddForwardedToContacts later checks that it exists.
            var contactDictionary = actualContacts.ToDictionary(c => c.Contact_ID, c => c);
            entity.CCContacts?.ForEach(pjc => pjc.ABContact =
                contactDictionary.ContainsKey(pjc.ABContact.Contact_ID)
                    ? contactDictionary[pjc.ABContact.Contact_ID]
                    : pjc.ABContact);
            entity.ForwardedToContacts?.ForEach(pjc => pjc.ABContact =
                contactDictionary.ContainsKey(pjc.ABContact.Contact_ID)
                    ? contactDictionary[pjc.ABContact.Contact_ID]
                    : pjc.ABContact);

            // Incoming custom fields are keyed by FieldDescription and are re-keyed here by
            // ColumnName. Pairs that match no metadata field are dropped, and the list is rebuilt
            // in metadata order.
            if (entity.CustomFields != null)
            {
                var customFields = new List<KeyValuePairDTO>();
                var customFieldsMetadataDefinition = GetMetaDataForRFICustomFields();
                foreach (var fieldMetaData in customFieldsMetadataDefinition)
                {
                    // The match on FieldDescription is exact and case-sensitive, and only the
                    // first matching pair for a field is used.
                    var item = entity.CustomFields
                        .Where(keyValue => keyValue.Key == fieldMetaData.FieldDescription)
                        .FirstOrDefault();
                    if (item != null)
                    {
                        if (fieldMetaData.FieldType.Equals(
                            PervasiveCustomFieldTypes.TypeToString[
                                PervasiveCustomFieldTypes.Type.ComboBox],
                            StringComparison.InvariantCultureIgnoreCase))
                        {
                            // We store only indexes for combo boxes.  However, AFW will send the
                            // actual value because we give them the actual value.  So, when we get the
                            // actual value back, we need to convert it into the index for saving
                            // purposes.
                            var assignedCustomList = _customDescriptionService.GetCustomListWithDefault(
                                fieldMetaData.CorrespondenceCode);
                            // A value missing from the custom list gives IndexOf -1, which is
                            // rejected.
                            var listIndex = assignedCustomList.Item2.IndexOf(item.Value);
                            // For example, with the list ["Low", "High"], the value "High" is
                            // stored as "1", while "Medium" gives -1 and throws an
                            // ArgumentException naming the field and the value.
                            if (listIndex < 0)
                                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, fieldMetaData.FieldDescription) + " " + item.Value);
                            customFields.Add(new KeyValuePairDTO(fieldMetaData.ColumnName,
                                listIndex.ToString()));
                        }
                        else
                        {
                            customFields.Add(new KeyValuePairDTO(fieldMetaData.ColumnName, item.Value));
                        }
                    }
                }
                // From here on entity.CustomFields holds column names and stored forms, which is
                // what Add and Update pass to GetCustomFieldSchema.
                entity.CustomFields = customFields;
            }

            return Save(entity);
        }

        /// <summary>
        /// Turns stored custom-field values into caller-facing form: keys go from ColumnName to
        /// FieldDescription, and combo positions become their list text. Fields missing from the
        /// input, and the RCID key field, are left out.
        /// </summary>
        public IDictionary<string, string> GetReadableCustomFields(IDictionary<string, string> customFields)
        {
            var answer = new Dictionary<string, string>();

            var customFieldsMetadataDefinition = GetMetaDataForRFICustomFields();
            foreach (var field in customFieldsMetadataDefinition)
            {
                if (customFields.ContainsKey(field.ColumnName) && field.ColumnName != "RCID")
                {
                    string value;

                    if (field.FieldType.Equals(
                        PervasiveCustomFieldTypes.TypeToString[
                            PervasiveCustomFieldTypes.Type.ComboBox],
                        StringComparison.InvariantCultureIgnoreCase))
                    {
                        //  We store the index of the list item instead of 
                        //   the actual value.  So determine the actual string
                        //   and send it back to the client program.  That
                        //   program is supposed to handle our DTOs in 
                        //   a very specific way
                        var assignedCustomList =
                            _customDescriptionService.GetCustomListWithDefault(field.CorrespondenceCode);
                        // The stored position is parsed and used to index the field's custom list.
                        // For example, "1" with the list ["Low", "High"] gives "High". A
                        // non-numeric or out-of-range position throws.
                        value = assignedCustomList.Item2.ElementAt(Convert.ToInt32(customFields[field.ColumnName]));
                    }
                    else
                    {
                        value = customFields[field.ColumnName];
                    }
                    answer.Add(field.FieldDescription, value);
                }
            }

            return answer;
        }

        /// <summary>
        /// Core save: it computes derived fields, normalises contact IDs, validates, and then adds
        /// or updates inside one transaction. It returns the RFI reloaded after the write.
        /// </summary>
        public PJRFIFull Save(PJRFISave entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // The sort key is derived from Number before validation runs, so the validator sees
            // the value that will be stored. A null Number leaves RNUM_Sort_Key as sent.
            if (entity.PJRFI?.Number != null)
            {
                entity.PJRFI.RNUM_Sort_Key = _pjrfiNextNumberService.GetSortKey(entity.PJRFI.Number);
            }

            // Contact IDs are uppercased before validation and before any comparison against
            // stored contacts, so every later step sees the same casing for incoming IDs.
            NormalizeEntityContactGuids(entity);

            _pjrfiFullServiceValidator.ValidateSave(entity);
            try
            {
                using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    // An RFI_Index of 0 marks a new record. Commit runs only when Add or Update
                    // returns, so a failure in either one leaves the transaction uncommitted when
                    // the using block disposes it.
                    var model = entity.PJRFI?.RFI_Index == 0 ? Add(entity) : Update(entity);


                    transaction.Commit();
                    return model;
                }
            }
            catch (DataConflictWithObjectException e)
            {
                // A data-conflict failure while saving is reported to callers as a
                // ConcurrencyException that carries the same message.
                throw new ConcurrencyException(e.Message);
            }
        }

        /// <summary>
        /// Inserts a new RFI. The index is generated first because every document-contact row and
        /// the custom-field record key on it. Contact rows are written before the RFI row, all in
        /// the transaction opened by Save.
        /// </summary>
        private PJRFIFull Add(PJRFISave entity)
        {
            // The index comes from the shared key counter, so the RFI_Index of 0 that selected
            // this path is replaced before anything uses it.
            entity.PJRFI.RFI_Index = GenerateRFIIndex();
            if (string.IsNullOrEmpty(entity.PJRFI.Urgency))
            {
                // An empty Urgency takes the default of the custom list fetched with code 600, and
                // an empty RFI_Status below takes the default of list 604.
                var urgency = _customDescriptionService.GetCustomListWithDefault(600);
                entity.PJRFI.Urgency = urgency.Item1;
            }

            if (string.IsNullOrEmpty(entity.PJRFI.RFI_Status))
            {
                var status = _customDescriptionService.GetCustomListWithDefault(604);
                entity.PJRFI.RFI_Status = status.Item1;
            }

            // A timestamp with no time set (DateTime.MinValue) is treated as missing and replaced
            // with the current local time.
            if (entity.PJRFI.DateTimeStamp == DateTime.MinValue.Date)
            {
                entity.PJRFI.DateTimeStamp = DateTime.Now;
            }

            if (entity.CCContacts != null)
            {
                // CC_Field stores the contact names joined with commas, for example "Ann,Bob". An
                // empty CC list gives an empty string but still calls AddCCContacts.
                entity.PJRFI.CC_Field = string.Join(",", entity.CCContacts.Select(x => x.ABContact.Contact_name));
                AddCCContacts(entity.CCContacts, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }

            if (entity.ToContact != null)
            {
                AddToContact(entity.ToContact, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }

            if (entity.ReceivedFromContact != null)
            {
                AddReceivedFromContact(entity.ReceivedFromContact, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }

            if (entity.SubmittedByContact != null)
            {
                AddSubmittedByContact(entity.SubmittedByContact, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }

            if (entity.AnsweredByContact != null)
            {
                AddAnsweredByContact(entity.AnsweredByContact, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }

            if (entity.ForwardedToContacts != null)
            {
                entity.PJRFI.Forward_Field = string.Join(",", entity.ForwardedToContacts.Select(x => x.ABContact.Contact_name));
                AddForwardedToContacts(entity.ForwardedToContacts, entity.PJRFI.RFI_Index, entity.PJRFI.Job_Index);
            }

            try
            {
                // A ConstraintException from the insert is reported as an ArgumentException saying
                // the RFI number already exists for the job.
                _pjrfiRepository.Add(entity.PJRFI);
            }
            catch (ConstraintException)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.RFINumberAlreadyExistsForJob.ApplyCustomDescriptions(_customDescriptionService),
                    entity.PJRFI.Number));
            }

            //if custom fields were sent save those to
            if (entity.CustomFields != null)
            {
                // The custom-field record is built from the supplied pairs, given RCID = new index
                // as its key, and marked Added so the repository inserts it instead of updating.
                var customFieldsValues = GetCustomFieldSchema(entity.PJRFI.RFI_Index, entity.CustomFields);

                customFieldsValues.PrimaryKey = new Dictionary<string, object> { { "RCID", entity.PJRFI.RFI_Index } };
                customFieldsValues.EditedState = EditedState.Added;

                _pjrfiCustomFieldsRepository.Set(customFieldsValues);
            }

            // The result is reloaded from the repositories, so the caller gets stored values such
            // as generated keys and fetched contacts instead of the input object.
            return GetFullRFIEntity(entity.PJRFI.RFI_Index);
        }

        /// <summary>
        /// Each single-contact adder (Answered By, Received From, Submitted By, To) rejects a null
        /// contact, a null ABContact or an ID the address book does not know. It then writes one
        /// document-contact row with display sequence 1.
        /// </summary>
        private void AddAnsweredByContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            if (contact == null)
                throw new ArgumentNullException(nameof(contact));
            if (contact.ABContact == null)
                throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContact"), "ABContact");
            if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "ABContact") + " " + contact.ABContact.Contact_ID);

            AddDocumentContact(contact, (short)DocumentContactUsageTypes.RFIAnsweredBy, rfiIndex, jobIndex, 1);
        }

        /// <summary>
        /// Writes one CC row per contact, after the same null and existence checks. Display
        /// sequences count up from 1 in input order, so three contacts get 1, 2 and 3. The first
        /// failing contact throws, and rows already added for earlier contacts are left to the
        /// enclosing transaction.
        /// </summary>
        private void AddCCContacts(IEnumerable<PJContact> contacts, double rfiIndex, double jobIndex)
        {
            if (contacts == null)
                throw new ArgumentNullException(nameof(contacts));
            var sequence = 1u;

            foreach (var contact in contacts)
            {
                if (contact.ABContact == null)
                    throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContact"), "ABContact");
                if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "ABContact") + " " + contact.ABContact.Contact_ID);

                AddDocumentContact(contact, (short)DocumentContactUsageTypes.RFICC, rfiIndex, jobIndex, sequence);
                sequence++;
            }
        }

        /// <summary>
        /// Replaces any PJDocumentContact already on the contact with a new row linking it to this
        /// RFI and job under the given role and sequence, then stores that row. The new row stays
        /// on the contact object afterwards.
        /// </summary>
        private void AddDocumentContact(PJContact contact, short usage, double rfiIndex, double jobIndex, uint displaySequence)
        {
            contact.PJDocumentContact = new PJDocumentContact
            {
                Document_Index = rfiIndex,
                Contact_Usage = usage,
                Display_Sequence = displaySequence,
                Contact_ID = contact.ABContact.Contact_ID,
                Document_Type = (short)DocumentTypes.RFI,
                Job_Index = jobIndex,
                RFI_Index = rfiIndex
            };
            _pjDocumentContactRepository.Add(contact.PJDocumentContact);
            // Each linked contact is also added to the job's contact list through the JCL group
            // service.
            _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
            {
                ABContacts = new List<string> { contact.ABContact.Contact_ID },
                JobIndex = jobIndex,
            });
        }

        /// <summary>
        /// Same steps as AddCCContacts but with the forwarded-to usage. Sequence numbers again
        /// start at 1 in input order.
        /// </summary>
        private void AddForwardedToContacts(IEnumerable<PJContact> contacts, double rfiIndex, double jobIndex)
        {
            if (contacts == null)
                throw new ArgumentNullException(nameof(contacts));
            var sequence = 1u;


            foreach (var contact in contacts)
            {
                if (contact.ABContact == null)
                    throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContact"), "ABContact");
                if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
                    throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "ABContact") + " " + contact.ABContact.Contact_ID);
                AddDocumentContact(contact, (short)DocumentContactUsageTypes.RFIForwardedTo, rfiIndex, jobIndex, sequence);
                sequence++;
            }
        }

        private void AddReceivedFromContact(PJContact contact, double rfiIndex, double jobIndex)
        {

            if (contact == null)
                throw new ArgumentNullException(nameof(contact));
            if (contact.ABContact == null)
                throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContact"), "ABContact");
            if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "ABContact") + " " + contact.ABContact.Contact_ID);

            AddDocumentContact(contact, (short)DocumentContactUsageTypes.RFIReceived, rfiIndex, jobIndex, 1);
        }

        private void AddSubmittedByContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            if (contact == null)
                throw new ArgumentNullException(nameof(contact));
            if (contact.ABContact == null)
                throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContact"), "ABContact");
            if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "ABContact") + " " + contact.ABContact.Contact_ID);

            AddDocumentContact(contact, (short)DocumentContactUsageTypes.RFISubmittedBy, rfiIndex, jobIndex, 1);
        }

        private void AddToContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            if (contact == null)
                throw new ArgumentNullException(nameof(contact));
            if (contact.ABContact == null)
                throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "ABContact"), "ABContact");
            if (!_abContactRepository.Exists(contact.ABContact.Contact_ID))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "ABContact") + " " + contact.ABContact.Contact_ID);

            AddDocumentContact(contact, (short)DocumentContactUsageTypes.RFIModel, rfiIndex, jobIndex, 1);
        }

        /// <summary>
        /// Converts a supplied custom-field value to the CLR type that matches the field type.
        /// Unknown types give an empty string. Date, time, checkbox and text conversions use the
        /// current culture, while numbers go through ConvertNumeric with the invariant culture.
        /// </summary>
        private object ConvertValues(object item, string itemType, IDataField fieldMetaData)
        {
            switch (itemType)
            {
                case "X_NUMERIC":
                    return ConvertNumeric(item, fieldMetaData);
                case "X_CHECKBOX":
                    return Convert.ToBoolean(item, CultureInfo.CurrentCulture);
                case "X_ALPHA":
                case "X_PHONE":
                    return Convert.ToString(item, CultureInfo.CurrentCulture);
                case "X_DATE":
                    return Convert.ToDateTime(item, CultureInfo.CurrentCulture);
                case "X_TIME":
                    // An elapsed-time field keeps only the time-of-day part of the parsed value as
                    // a TimeSpan. Any other time field keeps the whole DateTime.
                    return fieldMetaData.TimeElapsed ? Convert.ToDateTime(item, CultureInfo.CurrentCulture).TimeOfDay : Convert.ToDateTime(item, CultureInfo.CurrentCulture);
                case "X_SOCSEC":
                    // Dashes are stripped before parsing, so "12-34" becomes 1234u. Any other
                    // non-digit characters make the conversion throw.
                    return Convert.ToUInt32(item.ToString().Replace("-", string.Empty), CultureInfo.CurrentCulture);
                case "X_COMBO":
                    return Convert.ToInt16(item, CultureInfo.CurrentCulture);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Picks the numeric type from the field's decimals, sign and byte width. Any decimal
        /// places give a double. For example, signed with 2 bytes gives short, unsigned with 4
        /// bytes gives uint, and widths other than 1 to 4 give double. Out-of-range input throws an
        /// OverflowException from Convert.
        /// </summary>
        private object ConvertNumeric(Object item, IDataField fieldDefinition)
        {
            if (fieldDefinition.NumericDecimalPlaces > 0)
                return Convert.ToDouble(item, CultureInfo.InvariantCulture);

            if (fieldDefinition.NumericSigned)
                switch (fieldDefinition.Bytes)
                {
                    case 1:
                        return Convert.ToSByte(item, CultureInfo.InvariantCulture);
                    case 2:
                        return Convert.ToInt16(item, CultureInfo.InvariantCulture);
                    case 3:
                    case 4:
                        return Convert.ToInt32(item, CultureInfo.InvariantCulture);
                    default:
                        return Convert.ToDouble(item, CultureInfo.InvariantCulture);
                }
            switch (fieldDefinition.Bytes)
            {
                case 1:
                    return Convert.ToByte(item, CultureInfo.InvariantCulture);
                case 2:
                    return Convert.ToUInt16(item, CultureInfo.InvariantCulture);
                case 3:
                case 4:
                    return Convert.ToUInt32(item, CultureInfo.InvariantCulture);
                default:
                    return Convert.ToDouble(item, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Increments the shared "PJ Document" counter and uses its new LastIndex as the RFI index.
        /// The counter is shared under that name, so the number is not specific to RFIs.
        /// </summary>
        private double GenerateRFIIndex()
        {
            var pjKeyFactoryKey = new PJKeyFactoryKey { Name = "PJ Document" };
            return _pjKeyFactoryRepository.IncrementIndex(pjKeyFactoryKey).LastIndex;
        }

        /// <summary>
        /// Brings one single-role contact in line with the saved state by comparing the stored
        /// contact with the incoming one. The order of the checks matters: once the first two cases
        /// return, both contacts are non-null in the later ones. When both are null, nothing
        /// happens.
        /// </summary>
        private void ManageDocumentContacts(PJContact dbEntityContact, PJContact entityContact, short usage,
            double rfiIndex, double jobIndex)
        {
            // scenario where a new contact is added
            if (entityContact != null && dbEntityContact == null)
            {
                // A new contact is added with display sequence 1, the only sequence a single-role
                // contact uses.
                AddDocumentContact(entityContact, usage, rfiIndex, jobIndex, 1);
                return;
            }

            // scenario where a contact is set to null 
            if (dbEntityContact != null && entityContact == null)
            {
                // Removal relies on the stored contact carrying its loaded PJDocumentContact key,
                // which CreateRFIFull provides.
                RemoveDocumentContact(dbEntityContact);
                return;
            }

           // scenario where a contact is changed entirely  
            if(dbEntityContact != null && dbEntityContact.ABContact.Contact_ID != entityContact.ABContact.Contact_ID)
            {
                // A different address-book ID replaces the row entirely instead of editing it in
                // place, so the new row gets a fresh PJDocumentContact.
                RemoveDocumentContact(dbEntityContact);
                AddDocumentContact(entityContact, usage, rfiIndex, jobIndex, 1);
                return;
            }

            //the contact remains the same but the job index has  changed    
            if(dbEntityContact != null && dbEntityContact.ABContact.Contact_ID == entityContact.ABContact.Contact_ID &&
                dbEntityContact.PJDocumentContact.Job_Index != entityContact.PJDocumentContact?.Job_Index)
            {
                // The same contact on a different job keeps its row: the stored row is repointed
                // to the job and re-registered with the job's contact list. If nothing differs, no
                // write happens.
                dbEntityContact.PJDocumentContact.Job_Index = jobIndex;
                UpdateDocumentContact(dbEntityContact, rfiIndex, jobIndex);
            }
        }

        /// <summary>
        /// Replaces a multi-contact role wholesale: every stored row for the role is removed, then
        /// the incoming contacts are added with sequences counting up from 1. For example, 3 stored
        /// and 2 incoming give 3 removals and 2 adds, with sequences 1 and 2. Unlike AddCCContacts,
        /// no existence check runs here.
        /// </summary>
        private void ManageDocumentContactsList(IEnumerable<PJContact> dbPJContacts, IEnumerable<PJContact> entityPJContacts, short usage,
            double rfiIndex, double jobIndex)
        {
            var originalCount = dbPJContacts?.Count() ?? 0;
            var newCount = entityPJContacts?.Count() ?? 0;
            
            // wipe out everything from before, because we cannot guarantee anything about order.
            if (originalCount != 0)
            {
                // ToList takes a snapshot before anything is removed, so removing rows cannot
                // disturb the lazy query behind the stored list.
                dbPJContacts.ToList().ForEach(RemoveDocumentContact);
            }

            // Add them all back in          
            if (newCount != 0)
            {
                // The counter is captured by the lambda, so each call sees the value left by the
                // previous one.
                var sequence = 1u;
                entityPJContacts.ToList().ForEach(item =>
                {
                    AddDocumentContact(item, usage, rfiIndex, jobIndex, sequence);
                    sequence++;
                });
            }
        }

        /// <summary>
        /// Uppercases a contact's Contact_ID using the invariant culture and copies it to the
        /// attached document-contact row, so both carry the same ID. Null contacts, null ABContacts
        /// and null IDs are skipped.
        /// </summary>
        private void NormalizeContactGuids(PJContact contact)
        {
            if (contact != null)
            {
                if (contact.ABContact?.Contact_ID != null)
                {
                    contact.ABContact.Contact_ID = contact.ABContact.Contact_ID.ToUpper(CultureInfo.InvariantCulture);
                    if (contact.PJDocumentContact != null)
                    {
                        contact.PJDocumentContact.Contact_ID = contact.ABContact.Contact_ID;
                    }
                }
            }
        }

        /// <summary>
        /// Normalises every contact role on the entity. Save calls it before validation, so the
        /// validator and ManageDocumentContacts, whose ID comparisons are case-sensitive, see
        /// uppercase IDs for incoming contacts.
        /// </summary>
        private void NormalizeEntityContactGuids(PJRFISave entity)
        {
            NormalizeContactGuids(entity.ReceivedFromContact);
            NormalizeContactGuids(entity.SubmittedByContact);
            NormalizeContactGuids(entity.ToContact);
            NormalizeContactGuids(entity.AnsweredByContact);

            if (entity.ForwardedToContacts != null)
            {
                foreach (var contact in entity.ForwardedToContacts)
                {
                    NormalizeContactGuids(contact);
                }
            }

            if (entity.CCContacts != null)
            {
                foreach (var contact in entity.CCContacts)
                {
                    NormalizeContactGuids(contact);
                }
            }
        }

        /// <summary>
        /// Attaches the urgency and status option lists, each with its default, from the custom
        /// lists fetched with codes 600 and 604. These are the same lists whose defaults Add uses.
        /// </summary>
        private void PopulateCustomLists(PJRFIFull entity)
        {
            var urgency = _customDescriptionService.GetCustomListWithDefault(600);
            var status = _customDescriptionService.GetCustomListWithDefault(604);

            entity.Urgency = new TSCustomList
            {
                Default = urgency.Item1,
                List = urgency.Item2
            };

            entity.Status = new TSCustomList
            {
                Default = status.Item1,
                List = status.Item2
            };
        }

        /// <summary>
        /// Deletes by the primary key of the contact's own document-contact row, so the contact
        /// must come with that row loaded.
        /// </summary>
        private void RemoveDocumentContact(PJContact contact)
        {
            _pjDocumentContactRepository.Remove(contact.PJDocumentContact.PrimaryKey);
        }

        /// <summary>
        /// Used by Update to key the custom-field record by RCID = RFI index. Add builds the same
        /// key inline.
        /// </summary>
        private void SetPrimaryKey(CustomFields customFields, double rfiIndex)
        {
            customFields.PrimaryKey = new Dictionary<string, object> { { "RCID", rfiIndex } };
        }

        /// <summary>
        /// Updates an existing RFI. It diffs each contact role against the stored version,
        /// refreshes the joined-name fields, raises impact flags, writes the row and then replaces
        /// or removes the custom fields.
        /// </summary>
        private PJRFIFull Update(PJRFISave entity)
        {
            // The stored version is loaded before anything changes, because the contact diffs and
            // the impact checks compare against it.
            var oldEntity = GetFullRFIEntity(entity.PJRFI.RFI_Index);
            var jobIndex = entity.PJRFI.Job_Index;

            // Single-role contacts are reconciled one by one. The CC and forwarded-to lists below
            // are rebuilt from scratch.
            ManageDocumentContacts(oldEntity.ToContact, entity.ToContact, (short)DocumentContactUsageTypes.RFIModel, 
                entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContacts(oldEntity.AnsweredByContact, entity.AnsweredByContact, (short)DocumentContactUsageTypes.RFIAnsweredBy, 
                entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContacts(oldEntity.SubmittedByContact, entity.SubmittedByContact, (short)DocumentContactUsageTypes.RFISubmittedBy, 
                entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContacts(oldEntity.ReceivedFromContact, entity.ReceivedFromContact, (short)DocumentContactUsageTypes.RFIReceived, 
                entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContactsList(oldEntity.CCContacts, entity.CCContacts, (short)DocumentContactUsageTypes.RFICC, 
                entity.PJRFI.RFI_Index, jobIndex);
            ManageDocumentContactsList(oldEntity.ForwardedToContacts, entity.ForwardedToContacts, (short)DocumentContactUsageTypes.RFIForwardedTo, 
                entity.PJRFI.RFI_Index, jobIndex);

            //refresh CC Fields
            if (entity.CCContacts != null && entity.CCContacts.Any())
            {
                // CC_Field is rewritten only when the incoming list has entries. An emptied or
                // null list leaves the text field as the entity sent it.
                entity.PJRFI.CC_Field = string.Join(",", entity.CCContacts.Select(x => x.ABContact.Contact_name));
            }

            //refresh Forward Fields
            if (entity.ForwardedToContacts != null && entity.ForwardedToContacts.Any())
            {
                entity.PJRFI.Forward_Field = string.Join(",", entity.ForwardedToContacts.Select(x => x.ABContact.Contact_name));
            }

            // An Amount that was blank and is now filled sets Cost_Impact. For example, going from
            // "" to "500" sets it to true. An Amount that was already filled leaves Cost_Impact as
            // sent, and the flag is never cleared here.
            if (string.IsNullOrWhiteSpace(oldEntity.PJRFI.Amount) && !string.IsNullOrWhiteSpace(entity.PJRFI.Amount))
            {
                entity.PJRFI.Cost_Impact = true;
            }

            // Schedule_Impact follows the same rule as Cost_Impact, but based on the Time field.
            if (string.IsNullOrWhiteSpace(oldEntity.PJRFI.Time) && !string.IsNullOrWhiteSpace(entity.PJRFI.Time))
            {
                entity.PJRFI.Schedule_Impact = true;
            }

            try
            {
                // As in Add, a ConstraintException is reported as a duplicate RFI number for the
                // job.
                _pjrfiRepository.Update(entity.PJRFI);
            }
            catch (ConstraintException)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.RFINumberAlreadyExistsForJob.ApplyCustomDescriptions(_customDescriptionService),
                    entity.PJRFI.Number));
            }

            //if custom fields were sent save those to
            if (entity.CustomFields != null)
            {
                // Supplied custom fields overwrite the stored record, which is marked Modified so
                // the repository updates it instead of inserting.
                var customFieldsValues = GetCustomFieldSchema(entity.PJRFI.RFI_Index, entity.CustomFields);
                SetPrimaryKey(customFieldsValues, entity.PJRFI.RFI_Index);
                customFieldsValues.EditedState = EditedState.Modified;
                _pjrfiCustomFieldsRepository.Set(customFieldsValues);
            }
            else
            {
                // A null custom-field list deletes the stored record, so callers must send custom
                // fields on every update to keep them.
                _pjrfiCustomFieldsService.Remove(entity.PJRFI.RFI_Index);
            }

            // The result is reloaded so the caller sees what was actually stored after this
            // update.
            return GetFullRFIEntity(entity.PJRFI.RFI_Index);
        }

        /// <summary>
        /// Repoints an existing document-contact row to this RFI, job and document type, saves it,
        /// and adds the contact to the job's contact list the same way AddDocumentContact does.
        /// </summary>
        private void UpdateDocumentContact(PJContact contact, double rfiIndex, double jobIndex)
        {
            contact.PJDocumentContact.Job_Index = jobIndex;
            contact.PJDocumentContact.RFI_Index = rfiIndex;
            contact.PJDocumentContact.Document_Type = (short)DocumentTypes.RFI;
            _pjDocumentContactRepository.Update(contact.PJDocumentContact);
            _jclGroupService.AddContactsToJob(new PJJobJCLAddDTO
            {
                ABContacts = new List<string> { contact.ABContact.Contact_ID },
                JobIndex = jobIndex,
            });
        }

        /// <summary>
        /// Assembles the full view of a stored RFI: its job, its contacts split by role, its custom
        /// fields and the urgency and status lists. Each call makes several repository calls.
        /// </summary>
        private PJRFIFull CreateRFIFull(PJRFI rfi)
        {
            var entity = new PJRFIFull
            {
                PJRFI = rfi
            };

            var key = new PJJobKey { JobIndex = entity.PJRFI.Job_Index };
            // The job is loaded by the RFI's Job_Index. A missing job leaves PJJob as whatever the
            // repository returns.
            entity.PJJob = _pjJobRepository.Get(key);

            var contacts = _pjContactService.GetContactsForRFI(entity.PJRFI.RFI_Index);

            if (contacts != null)
            {
                // Each single role takes the first contact with its usage code, and any others
                // with that code are ignored. When contacts is null, every role stays unset.
                entity.ToContact = contacts.FirstOrDefault(x => x.PJDocumentContact.Contact_Usage == 1);
                entity.AnsweredByContact = contacts.FirstOrDefault(x => x.PJDocumentContact.Contact_Usage == 6);
                entity.ReceivedFromContact = contacts.FirstOrDefault(x => x.PJDocumentContact.Contact_Usage == 4);
                entity.SubmittedByContact = contacts.FirstOrDefault(x => x.PJDocumentContact.Contact_Usage == 3);
                // The CC and forwarded-to lists are lazy Where queries over the loaded contacts,
                // so they are filtered again each time they are enumerated.
                entity.CCContacts = contacts.Where(x => x.PJDocumentContact.Contact_Usage == 2);
                entity.ForwardedToContacts = contacts.Where(x => x.PJDocumentContact.Contact_Usage == 7);
            }

            // Custom fields come back in stored form, with combo boxes as positions. A blank
            // schema is returned when none are stored.
            entity.CustomFields = GetCustomFieldSchema(entity.PJRFI.RFI_Index);
            PopulateCustomLists(entity);

            return entity;
        }
    }
}
