/*
 * Checks requests to read, delete or edit a project change request before the service acts on
 * them, and throws a ValidationException or ItemNotFoundException at the first rule that fails.
 * ValidateCRDetailTabDto is the main path. It checks the DTO's own fields first, then loads the
 * stored change request and its job settings, and runs the contract, contract item and extra
 * checks against them. It returns the loaded entity to the caller. Every check reports failure
 * through ReportValidationError, which always throws, so each later step can assume the earlier
 * ones passed and that loaded objects are not null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.PJ.ChangeManagement.ChangeRequest;
using VelreLor.AccountingServices.Properties;
using VelreLor.Mobile.RolesProviderService;
using JCMExtraListForPJF = VelreLor.AccountingCore.Entities.JCMExtraListForPJF;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJChangeRequestFullServiceValidator :
        PJCRValidator<PJChangeRequest, PJChangeRequestKey>,IPJChangeRequestFullServiceValidator
    {
        /// <summary>
        /// Number placed in the "[650I]" token that ApplyCustomDescriptions turns into the field
        /// label used in index error messages.
        /// </summary>
        private const int ChangeRequestCustomDescriptionId = 650;

        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJDCRChangeRequestTabRepository _pjdCRChangeRequestTabRepository;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly ICNActiveContractItemRepository _cncContractItemRepository;
        private readonly IJCMJobRepository _jcmJobRepository;
        private readonly IJCExtraService _jcExtraService;
        private readonly IABContactService _abContactService;
        private readonly IRolesProviderService _rolesProviderService;

        /// <summary>
        /// The metadata dictionary and change request repository also go to the base validator,
        /// which supplies MetadataDict, IsFieldValid and IsIndexValid used below.
        /// </summary>
        public PJChangeRequestFullServiceValidator(IPJChangeRequestRepository pjChangeRequestRepository,
            IPJDCRChangeRequestTabRepository pjdCRChangeRequestTabRepository,
            ICustomDescriptionService customDescriptionService,
            ICNActiveContractItemRepository cnContractItemRepository,
            IJCMJobRepository jcmJobRepository,
            IJCExtraService jcExtraService,
            IABContactService abContactService,
            IMetadataDictionary metadataDictionary,
            IRolesProviderService rolesProviderService)
            : base(metadataDictionary, pjChangeRequestRepository)
        {
            _pjChangeRequestRepository = pjChangeRequestRepository;
            _pjdCRChangeRequestTabRepository = pjdCRChangeRequestTabRepository;
            _customDescriptionService = customDescriptionService;
            _cncContractItemRepository = cnContractItemRepository;
            _jcmJobRepository = jcmJobRepository;
            _jcExtraService = jcExtraService;
            _abContactService = abContactService;
            _rolesProviderService = rolesProviderService;
        }

        /// <summary>
        /// Throws a ValidationException when index is below 1, so 0, negatives and 0.5 fail. Throws
        /// an ItemNotFoundException when no change request tab row has that index. The range check
        /// runs first, so the repository is never queried with an index below 1.
        /// </summary>
        public void Exist(double index)
        {
            if (index < 1)
            {
                var fieldName = ("[" + ChangeRequestCustomDescriptionId + "I]").ApplyCustomDescriptions(_customDescriptionService);
                throw new ValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, fieldName));
            }
            var key = new PJDCRChangeRequestTabKey
            {
                Change_Request_Index = index
            };

            if (!_pjdCRChangeRequestTabRepository.Exists(key))
            {
                var fieldName = ("[" + ChangeRequestCustomDescriptionId + "I]").ApplyCustomDescriptions(_customDescriptionService);
                throw new ItemNotFoundException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist,
                        fieldName));
            }
        }

        /// <summary>
        /// Checks only the range: any index of 1 or more passes without a lookup, so a missing
        /// change request is not detected here.
        /// </summary>
        public void ValidateGet(double changeRequestIndex)
        {
            if (changeRequestIndex < 1)
            {
                var fieldName = ("[" + ChangeRequestCustomDescriptionId + "I]").ApplyCustomDescriptions(_customDescriptionService);
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.ChangeRequestInvalidIndex, fieldName, changeRequestIndex));
            }
        }

        /// <summary>
        /// Rejects a null DTO and an invalid index, then refuses to delete a change request linked
        /// to a change order. A change request that is not found passes, as does one whose
        /// Change_Order_Index is 0 or less.
        /// </summary>
        public void ValidateChangeRequestDelete(PJDChangeRequestDeleteDTO entity)
        {
            ValidateDto(entity);
            ValidateChangeRequestIndex(entity.ChangeRequestIndex);
            var crEntity = _pjChangeRequestRepository.Get(new PJChangeRequestKey
            {
                Change_Request_Index = entity.ChangeRequestIndex
            });
            if (crEntity != null && crEntity.Change_Order_Index > 0)
            {
                ReportValidationError(ValidationMessages.ChangeRequestLinkedToChangeOrder);
            }
        }

        /// <summary>
        /// The order matters. The DTO-only checks run before any repository read. GetChangeRequest
        /// and GetJCJobSettings throw instead of returning null, so the later checks can
        /// dereference crEntity and jcJobSettings. The returned entity is the stored one, not
        /// updated from the DTO.
        /// </summary>
        public PJChangeRequest ValidateCRDetailTabDto(PJDCRDetailTabDTO detailTabDto)
        {
            ValidateDto(detailTabDto);
            ValidateChangeRequestIndex(detailTabDto.Change_Request_Index);
            ValidateContact(detailTabDto);
            ValidateMetaData(detailTabDto);
            var crEntity = GetChangeRequest(detailTabDto);
            ValidateChangeRequestTimeStamp(crEntity, detailTabDto.DateTimeStamp);
            ValidateChangeRequestStatus(crEntity);
            var jcJobSettings = GetJCJobSettings(crEntity);
            ValidateContract(detailTabDto.Contract, crEntity, jcJobSettings);
            ValidateContractItem(detailTabDto, crEntity);
            ValidateExtra(detailTabDto, crEntity, jcJobSettings);
            return crEntity;
        }

        /// <summary>
        /// Optimistic concurrency check: the stamp sent with the DTO must equal the stored one
        /// exactly. The message names the request by Number, or by its index when Number is empty.
        /// </summary>
        private void ValidateChangeRequestTimeStamp(PJChangeRequest crEntity,DateTime crTimeStamp)
        {
            if (crEntity.DateTimeStamp != crTimeStamp)
            {
                ReportValidationError(ValidationMessages.CRConcurrencyError, string.IsNullOrEmpty(crEntity.Number)
                    ? crEntity.Change_Request_Index.ToString(CultureInfo.InvariantCulture)
                    : crEntity.Number);
            }
        }

        /// <summary>
        /// Each contact is optional. A value that is set must parse as a GUID and must exist, and
        /// each call passes its own template so the message says which field failed.
        /// </summary>
        private void ValidateContact(PJDCRDetailTabDTO detailTabDto)
        {
            ValidateContact(detailTabDto.InitiatedBy, ValidationMessages.InvalidInitiatedBy);
            ValidateContact(detailTabDto.GivenBy, ValidationMessages.InvalidGivenBy);
            ValidateContact(detailTabDto.Cr_Misc_Contact, ValidationMessages.InvalidCrMiscContact);
        }


        /// <summary>
        /// Only the three approved states need the extra role. Any other status passes without a
        /// permission check.
        /// </summary>
        private void ValidateChangeRequestStatus(PJChangeRequest crEntity)
        {
            var approvedStatuses = new[] { (short)ChangeRequestState.Approved, (short)ChangeRequestState.ApprovedReleased,
                    (short)ChangeRequestState.ApprovedUnreleased };
            if (approvedStatuses.Contains(crEntity.Status))
            {
                if (!_rolesProviderService.AuthorizeForCurrentUser("PJ > Allow Editing of Approved Change Requests"))
                {
                    ReportValidationError(ValidationMessages.CREditPermissionError, crEntity.Number,
                        GetChangeRequestApprovedStatusDesc(crEntity.Status));
                }
            }
        }

        /// <summary>
        /// Uses reflection over the DTO's public properties and checks only string properties that
        /// have a metadata entry, passing each value to the base IsFieldValid. "Job" is skipped by
        /// name. The first failing property is reported by its property name.
        /// </summary>
        private void ValidateMetaData(PJDCRDetailTabDTO detailTabDto)
        {
            var lineItemProperties = new[] { "Job" };
            var properties = detailTabDto.GetType().GetProperties();
            foreach (var propInfo in properties)
            {
                if (MetadataDict.ContainsKey(propInfo) && propInfo.PropertyType == typeof(string) &&
                    !lineItemProperties.Contains(propInfo.Name) &&
                    !IsFieldValid(propInfo, propInfo.GetValue(detailTabDto) as string))
                {
                    ReportValidationError(ValidationMessages.InvalidGeneric, propInfo.Name);
                }
            }
        }
        /// <summary>
        /// Reads the settings for the stored change request's job, not a job from the DTO. A
        /// missing row throws, so callers never receive null.
        /// </summary>
        private JCMJob GetJCJobSettings(PJChangeRequest crEntity)
        {
            var jcJobSettings = _jcmJobRepository.Get(new JCMJobKey
            {
                Job = crEntity.Job
            });
            if (jcJobSettings == null)
            {
                ReportValidationError(ValidationMessages.JCJobSettingsReadError);
            }
            return jcJobSettings;
        }


        private PJChangeRequest GetChangeRequest(PJDCRDetailTabDTO detailTabDto)
        {
            var crEntity = _pjChangeRequestRepository.Get(new PJChangeRequestKey
            {
                Change_Request_Index = detailTabDto.Change_Request_Index
            });
            if (crEntity == null)
            {
                ReportValidationError(ValidationMessages.ChangeRequestNotFound, detailTabDto.Change_Request_Index);
            }

            return crEntity;
        }

        /// <summary>
        /// Runs only when an extra is given. Tracking must be enabled for the job before the extra
        /// is checked against the job's extra list.
        /// </summary>
        private void ValidateExtra(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, JCMJob jcJobSettings)
        {
            if (!string.IsNullOrEmpty(detailTabDto.Extra))
            {
                ValidateExtraTracking(detailTabDto, crEntity, jcJobSettings);
                ValidateExtraMatchesJob(detailTabDto, crEntity);
            }
        }

        private void ValidateExtraMatchesJob(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity)
        {
            if (!IsExtraMatchesJob(detailTabDto, crEntity))
            {
                ReportValidationError(ValidationMessages.ExtraNotValidForJob, detailTabDto.Extra,
                    crEntity.Job);
            }
        }
        /// <summary>
        /// Gets the job's extra list from the extra service and matches on exact Extra string
        /// equality.
        /// </summary>
        private bool IsExtraMatchesJob(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity)
        {
            var extra =
                            _jcExtraService.GetListForPJFByJob(crEntity.Job)
                                .FirstOrDefault(e => e.Extra == detailTabDto.Extra);
            return extra != null;
        }

        private void ValidateExtraTracking(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity, JCMJob jcJobSettings)
        {
            if (!IsExtrasTrackingEnabled(jcJobSettings))
            {
                ReportValidationError(ValidationMessages.ExtrasTrackingNotEnabled, crEntity.Job,
                    detailTabDto.Extra);
            }
        }

        /// <summary>
        /// Runs only when a contract item is given. A contract must also be given, and this is
        /// checked before the fetch. The item list is read once and shared by the three checks,
        /// which run in this order: linked, billing type, status.
        /// </summary>
        private void ValidateContractItem(PJDCRDetailTabDTO detailTabDto,
            PJChangeRequest crEntity)
        {
            if (!string.IsNullOrEmpty(detailTabDto.Contract_Item))
            {
                ValidateCRLinkedToContract(detailTabDto, crEntity);
                var contractItems = GetContractItems(detailTabDto);
                ValidateContractItemLinkedToJob(detailTabDto, crEntity, contractItems);
                ValidateContractItemBillingType(detailTabDto, crEntity, contractItems);
                ValidateContractItemStatus(detailTabDto, crEntity, contractItems);
            }
        }

        private IEnumerable<CNActiveContractItem> GetContractItems(PJDCRDetailTabDTO detailTabDto)
        {
            return _cncContractItemRepository.GetByContract(detailTabDto.Contract);
        }

        private void ValidateContractItemStatus(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity,
            IEnumerable<CNActiveContractItem> contractItems)
        {
            if (!IsContractItemApproved(detailTabDto, crEntity, contractItems))
            {
                ReportValidationError(ValidationMessages.ContractItemNotApproved, detailTabDto.Contract_Item);
            }
        }

        private void ValidateContractItemBillingType(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity,
            IEnumerable<CNActiveContractItem> contractItems)
        {
            // Unlike the other two checks, this one fails when its helper returns true.
            if (IsContractItemBillingTypeUnitPrice(detailTabDto, crEntity, contractItems))
            {
                ReportValidationError(ValidationMessages.ContractItemBillingTypeIncorrect, detailTabDto.Contract_Item);
            }
        }

        private void ValidateContractItemLinkedToJob(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity,
            IEnumerable<CNActiveContractItem> contractItems)
        {
            if (!IsContractItemLinkedToJob(detailTabDto, crEntity, contractItems))
            {
                ReportValidationError(ValidationMessages.ContractItemNotLinkedToJob, detailTabDto.Contract_Item,
                    crEntity.Job);
            }
        }

        /// <summary>
        /// Each of these three helpers finds the item that matches both the DTO's Contract_Item and
        /// the stored job. Approved here means the matching item has Status 3. Because the link
        /// check runs first, this helper and the billing helper always find a match.
        /// </summary>
        private bool IsContractItemApproved(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity,
            IEnumerable<CNActiveContractItem> contractItems)
        {
            var cnContractItem =
                            contractItems.FirstOrDefault(
                                ci => ci.Contract_Item == detailTabDto.Contract_Item && ci.Job == crEntity.Job);

            return cnContractItem != null && cnContractItem.Status == 3;
        }

        /// <summary>
        /// Returns true, which makes the check fail, when the matching item's Billing_Type is 3.
        /// </summary>
        private bool IsContractItemBillingTypeUnitPrice(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity,
            IEnumerable<CNActiveContractItem> contractItems)
        {
            var cnContractItem =
                            contractItems.FirstOrDefault(
                                ci => ci.Contract_Item == detailTabDto.Contract_Item && ci.Job == crEntity.Job);

            return cnContractItem != null && cnContractItem.Billing_Type == 3;
        }

        private bool IsContractItemLinkedToJob(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity,
            IEnumerable<CNActiveContractItem> contractItems)
        {
            var cnContractItem =
                                contractItems.FirstOrDefault(
                                    ci => ci.Contract_Item == detailTabDto.Contract_Item && ci.Job == crEntity.Job);
            return cnContractItem != null;
        }

        /// <summary>
        /// Called only when Contract_Item is set, so a contract item without a contract is
        /// rejected, with the request's Number in the message.
        /// </summary>
        private void ValidateCRLinkedToContract(PJDCRDetailTabDTO detailTabDto, PJChangeRequest crEntity)
        {
            if (string.IsNullOrEmpty(detailTabDto.Contract))
            {
                ReportValidationError(ValidationMessages.ChangeRequestNotLinkedToContract, crEntity.Number);
            }
        }

        /// <summary>
        /// The job link, billing method and change management checks run only when a contract is
        /// given. The change order check always runs, because clearing the contract is also a
        /// change.
        /// </summary>
        private void ValidateContract(string contract, PJChangeRequest crEntity, JCMJob jcJobSettings)
        {
            if (!string.IsNullOrEmpty(contract))
            {
                ValidateContractLinkToJob(contract, crEntity.Job);
                ValidateContractJobBillingMethod(jcJobSettings, crEntity.Job);
                ValidateContractUsesPJChangeManagementMethod(jcJobSettings, contract);
            }
            ValidateCRLinkedToCO(contract,crEntity);
        }

        /// <summary>
        /// Once the request is linked to a change order, any change to the contract is refused,
        /// including clearing it. Example: stored Contract "C1", DTO contract "C2" and
        /// Change_Order_Index 4 give an error. The same values with Change_Order_Index 0 pass.
        /// </summary>
        private void ValidateCRLinkedToCO(string contract, PJChangeRequest crEntity)
        {
            if (contract != crEntity.Contract && crEntity.Change_Order_Index != 0)
            {
                ReportValidationError(ValidationMessages.CannotUpdateContractAsCRLinkedToCO, crEntity.Number);
            }
        }

        private void ValidateContractUsesPJChangeManagementMethod(JCMJob jcJobSettings, string contract)
        {
            if (!IsContractUsesPJChangeManagementMethod(jcJobSettings))
            {
                ReportValidationError(ValidationMessages.ContractUsesJCChangeManagement, contract);
            }
        }

        private void ValidateContractJobBillingMethod(JCMJob jcJobSettings, string job)
        {
            if (IsContractJobUsesBillingMethodQuickBill(jcJobSettings))
            {
                ReportValidationError(ValidationMessages.ContractJobUsesBillingMethodQuickBill, job);
            }
        }

        /// <summary>
        /// Reads the job flag directly. False makes ValidateContractUsesPJChangeManagementMethod
        /// report an error.
        /// </summary>
        private bool IsContractUsesPJChangeManagementMethod(JCMJob jcJobSettings)
        {
            return jcJobSettings.Use_PJ_Change_Management;
        }

        /// <summary>
        /// Tracking counts as enabled only when Extras equals 2. Any other value makes
        /// ValidateExtraTracking fail.
        /// </summary>
        private bool IsExtrasTrackingEnabled(JCMJob jcJobSettings)
        {
            return jcJobSettings.Extras == 2;
        }

        /// <summary>
        /// A Billing_Method of 1 is the value ValidateContractJobBillingMethod rejects. Other
        /// values pass.
        /// </summary>
        private bool IsContractJobUsesBillingMethodQuickBill(JCMJob jcJobSettings)
        {
            return jcJobSettings.Billing_Method == 1;
        }

        private void ValidateContractLinkToJob(string contract, string job)
        {
            if (!IsContractLinkedToAJob(contract, job))
            {
                ReportValidationError(ValidationMessages.ContractNotLinkedToJob, contract, job);
            }
        }

        /// <summary>
        /// A contract counts as linked when at least one of its contract items carries the given
        /// job. A null item list counts as not linked.
        /// </summary>
        private bool IsContractLinkedToAJob(string contract, string job)
        {
            var contractItems = _cncContractItemRepository.GetByContract(contract);
            if (contractItems == null)
            {
                return false;
            }
            return contractItems.Any(ci => ci.Job == job);
        }

        /// <summary>
        /// Null or empty means the contact is not set, and it is skipped. A failed GUID parse
        /// throws before the lookup, so Get is only called with a well-formed GUID string.
        /// </summary>
        private void ValidateContact(string contactId, string format)
        {
            if (!string.IsNullOrEmpty(contactId))
            {
                Guid contactGuid;
                if (!Guid.TryParse(contactId, out contactGuid))
                {
                    ReportValidationError(format, contactId);
                }
                if (_abContactService.Get(contactId) == null)
                {
                    ReportValidationError(ValidationMessages.ContactNotFound, contactId);
                }
            }
        }

        /// <summary>
        /// T is the argument's static type, so the message names the declared DTO type.
        /// </summary>
        private void ValidateDto<T>(T dto)
        {
            if (dto == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture,
                    ValidationMessages.NullInvalid, typeof(T).Name));
            }
        }

        /// <summary>
        /// Passes the range rule to the base IsIndexValid, handing it the PropertyInfo of
        /// PJChangeRequest.Change_Request_Index together with the value.
        /// </summary>
        private void ValidateChangeRequestIndex(double changeRequestIndex)
        {
            if (!IsIndexValid(typeof(PJChangeRequest).GetProperty("Change_Request_Index"), changeRequestIndex))
            {
                ReportValidationError(ValidationMessages.ChangeRequestIndexInvalid, changeRequestIndex);
            }
        }

        /// <summary>
        /// Always throws. It formats the template with the invariant culture, then replaces custom
        /// description tokens in the finished text, so tokens that come from args are replaced too.
        /// Callers rely on it never returning.
        /// </summary>
        private void ReportValidationError(string format, params object[] args)
        {
            throw new ValidationException(string.Format(CultureInfo.InvariantCulture, format, args).ApplyCustomDescriptions(_customDescriptionService));
        }

        /// <summary>
        /// Called only for approved statuses, so the default case covers plain Approved.
        /// </summary>
        private string GetChangeRequestApprovedStatusDesc(short status)
        {
            switch (status)
            {
                case (short)ChangeRequestState.ApprovedUnreleased:
                    return "Approvd./Not released";
                case (short)ChangeRequestState.ApprovedReleased:
                    return "Approved/Released";
                default:
                    return "Approved";
            }
        }
    }
}
