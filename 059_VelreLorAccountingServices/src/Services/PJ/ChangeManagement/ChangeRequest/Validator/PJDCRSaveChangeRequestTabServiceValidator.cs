/*
 * Validates a change request DTO before it is saved and stops at the first problem: every check
 * reports through ReportValidationError, which throws a ValidationException with the formatted,
 * custom-described message. Validate runs the checks in a fixed order: null DTO, status, source,
 * job, string metadata, contacts, index and number. Later checks rely on earlier ones having
 * thrown on bad input, such as a missing job or an unknown index. Repositories for jobs, job
 * settings, change requests and contacts are queried along the way, and the base validator
 * supplies the index, field and existence checks.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.PJ.ChangeManagement.ChangeRequest;
using VelreLor.AccountingServices.Properties;
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using ValidationException = VelreLor.AccountingCore.Models.ValidationException;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator
{
    public class PJDCRSaveChangeRequestTabServiceValidator :
        PJCRValidator<PJChangeRequest, PJChangeRequestKey>, IPJDCRSaveChangeRequestTabServiceValidator
    {
        private readonly IPJJobRepository _pjJobRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IJCMJobRepository _jcmJobRepository;
        private readonly IABContactService _abContactService;

        /// <summary>
        /// The change request repository goes both to the base class and to a private field used
        /// for the status and number lookups.
        /// </summary>
        public PJDCRSaveChangeRequestTabServiceValidator(
            IPJJobRepository pjJobRepository,
            ICustomDescriptionService customDescriptionService,
            IJCMJobRepository jcmJobRepository,
            IABContactService abContactService,
            IMetadataDictionary metadataDictionary,
            IPJChangeRequestRepository pjChangeRequestRepository)
            : base(metadataDictionary, pjChangeRequestRepository)
        {
            _pjJobRepository = pjJobRepository;
            _customDescriptionService = customDescriptionService;
            _jcmJobRepository = jcmJobRepository;
            _abContactService = abContactService;
            _pjChangeRequestRepository = pjChangeRequestRepository;
        }

        public void Validate(PJDBaseChangeRequestDTO dto)
        {
            // ValidateDto must stay first, because every later step reads dto members and would
            // fail with a null reference instead of a validation message.
            ValidateDto(dto);

            ValidateChangeRequestStatus(dto);
            ValidateSource(dto);
            ValidateChangeRequestJobNumber(dto);
            ValidateMetaData(dto);
            ValidateContacts(dto);
            // Runs for every status; for approved statuses it has already run once inside the
            // status check.
            ValidateChangeRequestIndex(dto);
            // The number is checked last because it looks up the job and the stored request, and
            // the earlier steps have already confirmed that both exist.
            ValidateChangeRequestNumber(dto.ChangeRequestIndex, dto.JobNumber, dto.ChangeRequestNumber);
        }

        private void ValidateDto<T>(T dto)
        {
            if (dto == null)
            {
                // typeof(T).Name gives the declared type, for example PJDBaseChangeRequestDTO,
                // since a null dto has no runtime type.
                ReportValidationError(ValidationMessages.NullInvalid, typeof(T).Name);
            }
        }

        /// <summary>
        /// Rejects an unknown status, then, for approved statuses only, requires the stored request
        /// to have a linked change order.
        /// </summary>
        private void ValidateChangeRequestStatus(PJDBaseChangeRequestDTO changeRequest)

        {

            // Status must equal one of these strings exactly, including case, so "approved" is
            // rejected while "Approved" passes; the bracketed entries are compared as written.
            var changRequestStatus = new string[]
            {
                    "Not issued", "[536F]", "[537F]", "[538F]",
                    "Approved", "Apprvd./Not released", "Approved/Released",
                    "Denied", "Voided"
            };

            if (!changRequestStatus.Contains(changeRequest.Status))
            {
                ReportValidationError(ValidationMessages.ChangeRequestStatusInvalid, changeRequest.Status);
            }

            // Only these statuses go on to the linked change order check.
            var changRequestWithNotesStatus = new string[]
            {
                    "Approved", "Apprvd./Not released", "Approved/Released",
            };

            if (changRequestWithNotesStatus.Contains(changeRequest.Status))
            {
                // The index is validated before the lookup below, so a bad or unknown index is
                // reported as such and the Get is never called with it.
                ValidateChangeRequestIndex(changeRequest);

                var correspondingChangeOrder = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = changeRequest.ChangeRequestIndex }).Change_Order_Index;

                // A Change_Order_Index of 0 counts as no linked change order; for example, an
                // approved request with index 12 and order index 0 is rejected, with both the
                // index and the status in the message.
                if (correspondingChangeOrder == 0)
                {
                    ReportValidationError(ValidationMessages.ChangeRequestNoCOLinked, changeRequest.ChangeRequestIndex, changeRequest.Status);
                }

            }

        }


        /// <summary>
        /// The format check comes first, so a malformed index is reported without a database query.
        /// </summary>
        private void ValidateChangeRequestIndex(PJDBaseChangeRequestDTO changeRequest)
        {
            ValidateChangeRequestIndexValid(changeRequest);
            ValidateChangeRequestIndexExistInDatabase(changeRequest);
        }

        private void ValidateChangeRequestIndexExistInDatabase(PJDBaseChangeRequestDTO changeRequest)
        {
            if (!IsEntityInDatabase(new PJChangeRequestKey { Change_Request_Index = changeRequest.ChangeRequestIndex }))
            {
                ReportValidationError(ValidationMessages.ChangeRequestNotFound, changeRequest.ChangeRequestIndex);
            }
        }

        private void ValidateChangeRequestIndexValid(PJDBaseChangeRequestDTO changeRequest)
        {
            // The validity rule comes from the entity's Change_Request_Index property through the
            // base IsIndexValid, not from the DTO property.
            if (!IsIndexValid(typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Change_Request_Index)), changeRequest.ChangeRequestIndex))
            {
                ReportValidationError(ValidationMessages.ChangeRequestIndexInvalid, changeRequest.ChangeRequestIndex);
            }
        }

        private void ValidateChangeRequestJobNumber(PJDBaseChangeRequestDTO changeRequest)
        {
            // Order matters here: an empty job number throws before any lookup, and a missing job
            // throws before DualJob is read, so pjJob is never null afterwards.
            ValidateChangeRequestJobValid(changeRequest);
            PJJob pjJob = ValidateChangeRequestJobExistInDatabase(changeRequest);
            ValidateChangeRequestJobIsADualJob(pjJob);
            ValidateChangeRequestJobUsesPJChangeManagementMethod(changeRequest);
        }

        /// <summary>
        /// Reads the job settings by the DTO's job number rather than from the PJ job loaded
        /// earlier.
        /// </summary>
        private void ValidateChangeRequestJobUsesPJChangeManagementMethod(PJDBaseChangeRequestDTO changeRequest)
        {
            JCMJob jcmJob = _jcmJobRepository.Get(new JCMJobKey { Job = changeRequest.JobNumber });
            // ReportValidationError throws, so the flag test below only runs on a loaded settings
            // row.
            if (jcmJob == null)
            {
                ReportValidationError(ValidationMessages.JCJobSettingsReadError);
            }

            ////  If Use_PJ_Change_Managment = YES then validation should pass.
            if (!jcmJob.Use_PJ_Change_Management)
            {
                ReportValidationError(ValidationMessages.JobUsesJCChangeManagement, changeRequest.JobNumber);
            }
        }

        private void ValidateChangeRequestJobIsADualJob(PJJob pjJob)
        {
            // A job that exists but is not a dual job is rejected, and the message names its Job
            // value.
            if (!pjJob.DualJob)
            {
                ReportValidationError(ValidationMessages.NotDualJob, pjJob.Job);
            }
        }

        /// <summary>
        /// Returns the loaded job so the dual-job check can reuse it instead of querying again.
        /// </summary>
        private PJJob ValidateChangeRequestJobExistInDatabase(PJDBaseChangeRequestDTO changeRequest)
        {
            PJJob pjJob = _pjJobRepository.GetPJJob(changeRequest.JobNumber);
            if (pjJob == null)
            {
                ReportValidationError(ValidationMessages.InvalidJob1, changeRequest.JobNumber);
            }

            return pjJob;
        }

        private void ValidateChangeRequestJobValid(PJDBaseChangeRequestDTO changeRequest)
        {
            // Null and empty both fail; whitespace-only text passes here and is left to the
            // database lookup.
            if (string.IsNullOrEmpty(changeRequest.JobNumber))
            {
                ReportValidationError(ValidationMessages.InvalidJob1, changeRequest.JobNumber);
            }
        }

        private void ValidateMetaData(PJDBaseChangeRequestDTO changeRequest)
        {
            // Status is skipped because ValidateChangeRequestStatus already checks it against its
            // fixed list.
            string[] ignoredProperties = { nameof(PJDBaseChangeRequestDTO.Status) };
            foreach (var propertyInfo in changeRequest.GetType().GetProperties())
            {
                // Non-string properties are skipped, so only string fields reach IsFieldValid.
                if (ignoredProperties.Contains(propertyInfo.Name) || propertyInfo.PropertyType != typeof(string))
                {
                    continue;
                }

                var propertyValue = propertyInfo.GetValue(changeRequest);
                var crDetailPropertyInfo = GetCRDetailPropertyInfo(propertyInfo);
                // A null property value becomes a null string; the error names the mapped entity
                // property, so a bad ContractItem is reported as Contract_Item.
                if (!IsFieldValid(crDetailPropertyInfo, propertyValue as string))
                {
                    ReportValidationError(ValidationMessages.InvalidGeneric, crDetailPropertyInfo.Name);
                }
            }
        }

        /// <summary>
        /// IsFieldValid uses the property info but looks for metadata on PJChangeRequest Detail.
        /// (Not the entity on this service it self.)Some property names are the same in PJDBaseChangeRequestDTO but the metadata is only for PJChangeRequestDetail properties.
        /// This method will return a PropertyInfo for looking up the correct metadata from the comparison table below.
        /// </summary>
        private PropertyInfo GetCRDetailPropertyInfo(PropertyInfo dtoProperty)
        {
            // The table is rebuilt on every call. It pairs each DTO property with the entity
            // property whose metadata governs it; all the contact fields share
            // ABContact.Contact_ID, and NoticeDate and Date both map to the entity's Date.
            var metadataComparison = new System.Collections.Generic.Dictionary<PropertyInfo, PropertyInfo>
                {
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Contract)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Contract)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.ContractItem)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Contract_Item)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.CrMisc)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Cr_Misc)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.CrMiscAmount)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Cr_Misc_Amount)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.CrMiscDate)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Cr_Misc_Date)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.CrMiscList)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Cr_Misc_List)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.CrMiscText)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Cr_Misc_Text)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.ChangeRequestIndex)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Change_Request_Index)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.ChangeRequestNumber)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Number)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Date)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Date)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Description)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Description)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Extra)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Extra)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.JobNumber)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Job)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.NoticeCompletedDate)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Completed_On)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.NoticeDate)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Date)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.PricingMethod)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Pricing_Method)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Reason)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Reason)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.ResponseDue)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Response_Due_Date)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.ScheduleImpact)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Schedule_Impact)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Scope)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Scope)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Sequence)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Sequence)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Source)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Source_Type)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.SourceNumber)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Source_Type_Number)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO. SpecSection)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Spec_Section)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.StartedOn)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Start_On_Date)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Status)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Status)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.Urgency)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Urgency)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.WorkOrder)), typeof(PJChangeRequest).GetProperty(nameof(PJChangeRequest.Work_Order)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.CrMiscContact)), typeof(ABContact).GetProperty(nameof(ABContact.Contact_ID)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.FromContact)), typeof(ABContact).GetProperty(nameof(ABContact.Contact_ID)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.InitiatedByContact)), typeof(ABContact).GetProperty(nameof(ABContact.Contact_ID)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.NoticeGivenByContact)), typeof(ABContact).GetProperty(nameof(ABContact.Contact_ID)) },
                    { typeof(PJDBaseChangeRequestDTO).GetProperty(nameof(PJDBaseChangeRequestDTO.ToContact)), typeof(ABContact).GetProperty(nameof(ABContact.Contact_ID)) }
                };
            PropertyInfo crDetailProperty = null;
            // A property missing from the table falls back to itself, so IsFieldValid receives the
            // DTO property unchanged.
            if (metadataComparison.ContainsKey(dtoProperty))
            {
                crDetailProperty = metadataComparison[dtoProperty];
            }
            else
            {
                crDetailProperty = dtoProperty;
            }

            return crDetailProperty;
        }

        private void ValidateContacts(PJDBaseChangeRequestDTO changeRequest)
        {
            // The To and From contacts are checked before the CC contacts, so an error in either
            // of them is the one reported.
            ValidateToContact(changeRequest);
            ValidateFromContact(changeRequest);
            ValidateCCContacts(changeRequest);
        }

        private void ValidateCCContacts(PJDBaseChangeRequestDTO changeRequest)
        {
            // A null CC list is skipped; each entry gets the same Guid and existence checks, and
            // the message names CCContacts rather than the entry's position.
            if (changeRequest.CCContacts != null)
            {
                foreach (string ccContactId in changeRequest.CCContacts)
                {
                    ValidateContact(ccContactId, ValidationMessages.InvalidContact, nameof(changeRequest.CCContacts));
                }
            }
        }

        private void ValidateFromContact(PJDBaseChangeRequestDTO changeRequest)
        {
            ValidateContact(
                changeRequest.FromContact,
                ValidationMessages.InvalidContact,
                nameof(changeRequest.FromContact));
        }

        private void ValidateToContact(PJDBaseChangeRequestDTO changeRequest)
        {
            ValidateContact(
                changeRequest.ToContact,
                ValidationMessages.InvalidContact,
                nameof(changeRequest.ToContact));
        }

        private void ValidateContact(string contactId, string format, string arg)
        {
            // Null or empty contact ids count as not given and skip both checks.
            if (!string.IsNullOrEmpty(contactId))
            {
                // The Guid format check comes before the lookup, so a malformed id such as "abc"
                // on FromContact is reported with FromContact and abc, without calling the contact
                // service.
                ValidateContactValid(contactId, format, arg);
                ValidateContactExistInDatabase(contactId);
            }
        }

        private void ValidateContactExistInDatabase(string contactId)
        {
            // A well-formed Guid with no matching contact is reported with the id.
            if (_abContactService.Get(contactId) == null)
            {
                ReportValidationError(ValidationMessages.ContactNotFound, contactId);
            }
        }

        private void ValidateContactValid(string contactId, string format, string arg)
        {
            // The parsed Guid is discarded; only whether the parse succeeds matters.
            if (!Guid.TryParse(contactId, out Guid contactGuid))
            {
                ReportValidationError(format, arg, contactId);
            }
        }

        private void ValidateSource(PJDBaseChangeRequestDTO changeRequest)
        {
            // The custom list is fetched by the fixed id 614, and its Item2 holds the source
            // values that Source must match.
            var customList = _customDescriptionService.GetCustomListWithDefault(614);

            // A missing list raises InvalidOperationException rather than a ValidationException,
            // so callers that catch only validation errors will not catch it.
            if (customList?.Item2 == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.UnableToRetrieveCustomDescription, 614));
            }

            if (!customList.Item2.Contains(changeRequest.Source))
            {
                ReportValidationError(ValidationMessages.InvalidSource, changeRequest.Source);
            }
        }

        private void ValidateChangeRequestNumber(double changeRequestIndex, string jobNumber, string changeRequestNumber)
        {
            // An empty number, or one equal to the stored record's number, skips the duplicate
            // search; for example, resaving "CR-7" unchanged makes no job-wide query.
            if (string.IsNullOrEmpty(changeRequestNumber) || !IsChangeRequestNumberChanged(changeRequestIndex, changeRequestNumber))
            {
                return;
            }

            PJJob changeRequestJob = _pjJobRepository.GetPJJob(jobNumber);

            // All of the job's change requests are fetched in number order and compared
            // case-insensitively, so "cr-7" clashes with an existing "CR-7". A null result counts
            // as no clash through the == true comparison.
            if (_pjChangeRequestRepository.Get(changeRequestJob.JobIndex, PJChangeRequestSortOptionsByJob.NumberAscending, int.MaxValue, 0)?.Any(changeRequest => changeRequest.Number.Equals(changeRequestNumber, StringComparison.OrdinalIgnoreCase)) == true)
            {
                ReportValidationError(ValidationMessages.CRNumberAlreadyExist, changeRequestNumber);
            }
        }

        private bool IsChangeRequestNumberChanged(double changeRequestIndex, string changeRequestNumber)
        {
            var currentChangeRequest = _pjChangeRequestRepository.Get(new PJChangeRequestKey { Change_Request_Index = changeRequestIndex });
            // The != comparison on strings is ordinal and case-sensitive.
            return changeRequestNumber != currentChangeRequest.Number;
        }

        private void ReportValidationError(string format, params object[] args)
        {
            // Every failure ends here: the message is formatted with the invariant culture, passed
            // through custom descriptions and thrown, so Validate never reports more than one
            // error per call.
            throw new ValidationException(string.Format(CultureInfo.InvariantCulture, format, args)
                .ApplyCustomDescriptions(_customDescriptionService));
        }
    }
}
