using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AccountingServices.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// This class handles all the Services related to PJ Change Requests.
    /// </summary>
    public class PJDChangeRequestService : PJDChangeRequestServiceBase, IPJDChangeRequestService
    {
        /// <summary>
        /// The PJChangeRequest repository.
        /// </summary>
        private readonly Lazy<IPJChangeRequestRepository> _pJChangeRequestRepository;

        /// <summary>
        /// The PJChangeRequestDetail repository.
        /// </summary>
        private readonly Lazy<IPJChangeRequestDetailRepository> _pJChangeRequestDetailRepository;

        /// <summary>
        /// The PJDocumentContact service.
        /// </summary>
        private readonly Lazy<IPJDocumentContactService> _pJDocumentContactService;

        /// <summary>
        /// The Addon repository.
        /// </summary>
        private readonly Lazy<IPJDAddOnRepository> _pjdAddonRepository;

        /// <summary>
        /// The PJChangeRequestTotals repository.
        /// </summary>
        private readonly Lazy<IPJChangeRequestTotalRepository> _pjChangeRequestTotalsRepository;

        /// <summary>
        /// The PJCommitmentCODetail repository.
        /// </summary>
        private readonly Lazy<IPJCommitmentCoDetailRepository> _pjCommitmentCoDetailRepository;

        /// <summary>
        /// The PJRFI repository.
        /// </summary>
        private readonly Lazy<IPJRFIRepository> _pjRFIRepository;

        /// <summary>
        /// The pj job repository.
        /// </summary>
        private readonly Lazy<IPJJobRepository> _pjJobRepository;

        /// <summary>
        /// The JCM Job repository.
        /// </summary>
        private readonly Lazy<IJCMJobRepository> _jcmJobRepository;

        /// <summary>
        /// The custom description service.
        /// </summary>
        private readonly ICustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pJChangeRequestRepository">Lazy load pj change request repository</param>
        /// <param name="pJChangeRequestDetailRepository">Lazy load pj change request detail repository</param>
        /// <param name="pJDocumentContactService">Lazy load pj document contact service</param>
        /// <param name="pjdAddonRepository">Lazy load pjd add on repository</param>
        /// <param name="pjChangeRequestTotalsRepository">Lazy load pj CR totals repository</param>
        /// <param name="pjCommitmentCoDetailRepository">Lazy load Commitment CO Detail Repository</param>
        /// <param name="pjRFIRepository"> Lazy load PJRFI Repository</param>
        /// <param name="pjJobRepository">Lazy load Job Repository object</param>
        /// <param name="jcmJobRepository">Lazy load JCM Job Repository object</param>
        /// <param name="customDescriptionService">Custom descriptions service object.</param>
        public PJDChangeRequestService(
            Lazy<IPJChangeRequestRepository> pJChangeRequestRepository,
            Lazy<IPJChangeRequestDetailRepository> pJChangeRequestDetailRepository,
            Lazy<IPJDocumentContactService> pJDocumentContactService,
            Lazy<IPJDAddOnRepository> pjdAddonRepository,
            Lazy<IPJChangeRequestTotalRepository> pjChangeRequestTotalsRepository,
            Lazy<IPJCommitmentCoDetailRepository> pjCommitmentCoDetailRepository,
            Lazy<IPJRFIRepository> pjRFIRepository,
            Lazy<IPJJobRepository> pjJobRepository,
            Lazy<IJCMJobRepository> jcmJobRepository,
            ICustomDescriptionService customDescriptionService)
        {
            _pJChangeRequestRepository = pJChangeRequestRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestRepository));
            _pJChangeRequestDetailRepository = pJChangeRequestDetailRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestDetailRepository));
            _pJDocumentContactService = pJDocumentContactService ?? throw new ArgumentNullException(nameof(pJDocumentContactService));
            _pjdAddonRepository = pjdAddonRepository ?? throw new ArgumentNullException(nameof(pjdAddonRepository));
            _pjChangeRequestTotalsRepository = pjChangeRequestTotalsRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestTotalsRepository));
            _pjCommitmentCoDetailRepository = pjCommitmentCoDetailRepository ?? throw new ArgumentNullException(nameof(pjCommitmentCoDetailRepository));
            _pjRFIRepository = pjRFIRepository ?? throw new ArgumentNullException(nameof(pjRFIRepository));
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            _jcmJobRepository = jcmJobRepository ?? throw new ArgumentNullException(nameof(jcmJobRepository));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
        }

        /// <summary>
        /// Gets a PJ Change Request by the unique identifier.
        /// </summary>
        /// <param name="crIndex">The unique identifier.</param>
        /// <returns>The PJ Change Request.</returns>
        public PJChangeRequestFull Get(long crIndex)
        {
            // The key is built before the range check so the validation error can carry it in
            // ErrorInfo as "RecordKey".
            var crKey = new PJChangeRequestKey { Change_Request_Index = crIndex };

            // Zero and negative indexes are rejected before any repository call; index 1 is the
            // smallest accepted value.
            if (crIndex < 1)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.ChangeRequestInvalidIndex, "[650I]", crIndex).ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.NullOrEmptyKey)
                { ErrorInfo = { { "RecordKey", crKey } } };
            }

            // A missing header ends the call here, so details, add-ons, totals and contacts are
            // only read for a request that exists.
            var crEntity = _pJChangeRequestRepository.Value.Get(crKey);
            if (crEntity == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.GenericNotExist, "[650I]", crIndex).ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.EntityNotExisting)
                { ErrorInfo = { { "RecordKey", crKey } } };
            }

            // Details, add-ons and totals are fetched without null checks; whatever the
            // repositories return is placed in the result as is.
            var crDetailList = _pJChangeRequestDetailRepository.Value.GetByChangeRequestIndex(crIndex);
            var changeRequestAddOns = _pjdAddonRepository.Value.GetAddOnList(crIndex);
            var crTotalsEntity = _pjChangeRequestTotalsRepository.Value.Get(
                new PJChangeRequestTotalKey { Change_Request_Index = crIndex });

            var pjChangeRequestFull = new PJChangeRequestFull
            {
                PJChangeRequest = crEntity,
                PJChangeRequestDetails = GetFullDetails(crDetailList),
                Addons = changeRequestAddOns,
                PJChangeRequestTotal = crTotalsEntity
            };

            // Contacts are retrieved under the main change request usage and then sorted into
            // slots by each entry's own usage.
            var documentContacts = _pJDocumentContactService.Value.Retrieve(crIndex, PJDocumentContactUsage.dcmChangeRequestMain);
            var ccContacts = new List<PJDocumentContactEntry>();
            foreach (var contact in documentContacts)
            {
                // Only CC contacts are collected; for To, From, Initiated By, Proceed Approval By
                // and Misc, a later entry of the same usage overwrites an earlier one, so only the
                // last is kept. Usages not listed here are dropped.
                switch (contact.ContactUsage)
                {
                    case PJDocumentContactUsage.dcmChangeRequestCC:
                        ccContacts.Add(contact);
                        break;
                    case PJDocumentContactUsage.dcmChangeRequestTo:
                        pjChangeRequestFull.ToContact = contact;
                        break;
                    case PJDocumentContactUsage.dcmChangeRequestFrom:
                        pjChangeRequestFull.FromContact = contact;
                        break;
                    case PJDocumentContactUsage.dcmChangeRequestInitiateBy_JBUser:
                        pjChangeRequestFull.InitiatedByContact = contact;
                        break;
                    case PJDocumentContactUsage.dcmChangeRequestProceedApprovalBy_JBUser:
                        pjChangeRequestFull.ProceedApprovalByContact = contact;
                        break;
                    case PJDocumentContactUsage.dcmChangeRequestMisc:
                        pjChangeRequestFull.CrMiscContact = contact;
                        break;
                }
            }

            // CcContacts is always set, to an empty list when no CC contacts exist, so callers
            // need not test it for null.
            pjChangeRequestFull.CcContacts = ccContacts;

            return pjChangeRequestFull;
        }

        /// <summary>
        ///     Gets a list of PJ Change Requests.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <param name="sortField">The options to sort with.</param>
        /// <param name="take">The top clause. Null to use the default value.</param>
        /// <param name="skip">The bypass clause.</param>
        /// <returns>List of PJChangeRequest.</returns>
        public IEnumerable<PJChangeRequest> GetList(string job, PJChangeRequestSortOptionsByJob sortField, int? take, int skip)
        {
            // The job text is resolved to an index by the base class, which is given both job
            // repositories lazily so only the ones it uses are created.
            var jobIndex = GetJobIndexFromJob(
                job,
                () => _pjJobRepository.Value,
                () => _jcmJobRepository.Value,
                _customDescriptionService);

            return _pJChangeRequestRepository.Value.Get(jobIndex, sortField, take, skip);
        }

        /// <summary>
        /// Gets a list of PJ Change Requests by job index.
        /// </summary>
        /// <param name="job">The Job Index</param>
        /// <param name="sortField">The options to sort with.</param>
        /// <param name="take">The top clause. Null to use the default value.</param>
        /// <param name="skip">The bypass clause.</param>
        /// <returns>List of PJChangeRequest.</returns>
        public IEnumerable<PJChangeRequest> GetList(long job, PJChangeRequestSortOptionsByJob sortField, int? take, int skip)
        {
            // Job indexes below 1 are rejected; the message names the field as "JobIndex" rather
            // than repeating the value.
            if (job < 1)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidGeneric, "JobIndex"),
                    (int)AccountingErrors.NullOrEmptyKey)
                { ErrorInfo = { { "RecordKey", job } } };
            }

            return _pJChangeRequestRepository.Value.Get(job, sortField, take, skip);
        }

        /// <summary>
        /// Removes a PJ Change Request and sub entities.
        /// </summary>
        /// <param name="crIndex">The unique identifier of the record to remove.</param>
        /// <param name="dateTimeStamp">The expected timestamp in order to validate against the actual for concurrency.</param>
        /// <returns>The removed record's unique identifier.</returns>
        public long Remove(
            long crIndex,
            DateTime dateTimeStamp)
        {
            var crKey = new PJChangeRequestKey { Change_Request_Index = crIndex };

            // Same index rule as Get: values below 1 fail before the record is read.
            if (crIndex < 1)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.ChangeRequestInvalidIndex, "[650I]", crIndex).ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.NullOrEmptyKey)
                { ErrorInfo = { { "RecordKey", crKey } } };
            }

            var changeRequest = _pJChangeRequestRepository.Value.Get(crKey);

            if (changeRequest == null)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.GenericNotExist, "[650I]", crIndex).ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.EntityNotExisting)
                { ErrorInfo = { { "RecordKey", crKey } } };
            }

            // Business rules are checked before the timestamp, so a request that may not be
            // deleted reports those errors even when the caller's timestamp is stale.
            ValidateCrFieldsForRemove(changeRequest);
            // The stored timestamp must equal the caller's exactly; any change since the caller
            // read the record blocks the delete.
            ValidateConcurrency(changeRequest.DateTimeStamp, dateTimeStamp, crKey);

            // The header, totals, add-ons and contacts are removed in sequence with no rollback
            // here, so a failure partway leaves the earlier removals in place unless a surrounding
            // transaction covers this call.
            _pJChangeRequestRepository.Value.Remove(crKey);

            _pjChangeRequestTotalsRepository.Value.Remove(
                new PJChangeRequestTotalKey
                {
                    Change_Request_Index = crIndex
                });

            _pjdAddonRepository.Value.RemoveMany(crIndex);

            // Contacts of the request itself are keyed by the change request index.
            _pJDocumentContactService.Value.Delete(crIndex);

            // The removed detail rows are kept because their indexes are needed afterwards to
            // delete detail contacts and to clear commitment CO links.
            var pjChangeRequestDetailRemovedEntityList = _pJChangeRequestDetailRepository.Value.RemoveMany(crIndex);
            foreach (var pJChangeRequestDetailEntity in pjChangeRequestDetailRemovedEntityList)
            {
                // Detail contacts are keyed by each detail's own index, not by the change request
                // index.
                _pJDocumentContactService.Value.Delete(pJChangeRequestDetailEntity.Change_Request_Detail_Index);
            }

            // Links are cleared after the rows are removed, using the detail list and header
            // object still held in memory.
            ClearChangeRequestIndexFromCommitmentCODetail(pjChangeRequestDetailRemovedEntityList);
            ClearChangeRequestIndexFromRFI(changeRequest);

            return crIndex;
        }

        /// <summary>
        /// Validates concurrency.
        /// </summary>
        /// <param name="expectedDateTime">The expected date time.</param>
        /// <param name="actualDateTime">The actual date time.</param>
        /// <param name="changeRequestKey">The Change Request key.</param>
        private void ValidateConcurrency(DateTime expectedDateTime, DateTime actualDateTime, PJChangeRequestKey changeRequestKey)
        {
            // Compared with Equals, so the two DateTime values must match to the tick.
            if (!expectedDateTime.Equals(actualDateTime))
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyGeneric, "[650]").ApplyCustomDescriptions(_customDescriptionService),
                    (int)AccountingErrors.ConcurrencyError)
                {
                    ErrorInfo =
                        {
                            { "RecordKey", changeRequestKey },
                            { "ExpectedDateTimeStamp", expectedDateTime },
                            { "ActualDateTimeStamp", actualDateTime }
                        }
                };
            }
        }

        /// <summary>
        /// Validate if Fields are allowed to be removed.
        /// </summary>
        /// <param name="changeRequest">CR Object</param>
        private void ValidateCrFieldsForRemove(PJChangeRequest changeRequest)
        {
            // All failing rules are gathered so the caller receives every reason in one exception
            // rather than only the first.
            var errors = new List<string>();
            // Deletion requires the estimate to be pending and never sent; a send date alone
            // blocks it even while the status is still pending.
            if (changeRequest.Estimate_Status != (int)PJCRStatus.Pending ||
                changeRequest.Estimate_Send_Date != null)
            {
                errors.Add(ValidationMessages.ChangeRequestEstimatesUpdatedCannotDelete.ApplyCustomDescriptions(_customDescriptionService));
            }

            if (changeRequest.Status != (int)PJCRStatus.Pending)
            {
                errors.Add(ValidationMessages.ChangeRequestRevenueStatusCannotDelete.ApplyCustomDescriptions(_customDescriptionService));
            }

            // A non-zero Change_Order_Index means the request is linked to a change order; zero
            // means unlinked.
            if (changeRequest.Change_Order_Index != 0)
            {
                errors.Add(ValidationMessages.ChangeRequestLinkedToChangeOrder.ApplyCustomDescriptions(_customDescriptionService));
            }

            if (errors.Count > 0)
            {
                throw new ServiceValidationException(
                    string.Empty,
                    string.Empty,
                    errors,
                    (int)AccountingErrors.ValidationError);
            }
        }

        /// <summary>
        ///     Clear Change Request Index and Change Request Detail Index field from Commitment CO Detail
        /// </summary>
        /// <param name="pjChangeRequestDetailRemovedEntityList">
        ///     The pj change request detail removed entity list.
        /// </param>
        private void ClearChangeRequestIndexFromCommitmentCODetail(
            IList<PJChangeRequestDetail> pjChangeRequestDetailRemovedEntityList)
        {
            foreach (var pJChangeRequestDetailEntity in pjChangeRequestDetailRemovedEntityList)
            {
                // Zero marks a detail with no commitment CO link, so no lookup is made for it.
                if (pJChangeRequestDetailEntity.Commitment_CO_Detail_Index != 0)
                {

                    //Update Commitment CO Detail
                    var commitmentCODetailEntity = _pjCommitmentCoDetailRepository.Value.Get(
                        pJChangeRequestDetailEntity.Commitment_CO_Detail_Index);
                    // A linked commitment CO detail that no longer exists is skipped without
                    // error.
                    if (commitmentCODetailEntity != null)
                    {
                        // Both the request index and the detail index are reset to 0, the value
                        // that means unlinked.
                        commitmentCODetailEntity.ChangeRequestIndex = 0;
                        commitmentCODetailEntity.ChangeRequestDetlIndex = 0;
                        _pjCommitmentCoDetailRepository.Value.Update(commitmentCODetailEntity);
                    }
                }
            }
        }

         /// <summary>
        ///     Clear Change Request Index  from RFI
        /// </summary>
        /// <param name="pjChangeRequestRemovedEntity">
        ///     The pjChangeRequestRemovedEntity.
        /// </param>
        private void ClearChangeRequestIndexFromRFI(
            PJChangeRequest pjChangeRequestRemovedEntity)
        {
            //Update Change Request Index
                if (pjChangeRequestRemovedEntity.RFI_Index != 0)
                {
                    // Only the single RFI referenced by the header is cleared; a missing RFI is
                    // skipped without error.
                    var rFIEntity = _pjRFIRepository.Value.Get(pjChangeRequestRemovedEntity.RFI_Index);

                    if (rFIEntity != null)
                    {
                        rFIEntity.Change_Request_Index = 0;
                        _pjRFIRepository.Value.Update(rFIEntity);
                    }
                }
        }

        /// <summary>
        ///     Retrieves the list of Change Request Details mapped to PJChangeRequestDetailFull structure.
        /// </summary>
        /// <param name="details">The details.</param>
        /// <returns>The list of Change Request Details.</returns>
        private IEnumerable<PJChangeRequestDetailFull> GetFullDetails(
            IEnumerable<PJChangeRequestDetail> details)
        {
            // A null detail list gives a null result rather than an empty list, so callers must
            // handle both.
            if (details == null)
            {
                return null;
            }

            var listCRDetailsFull = new List<PJChangeRequestDetailFull>();
            foreach (var pjChangeRequestDetail in details)
            {
                // Each detail costs one contact lookup, so the number of calls grows with the
                // number of details.
                var detailsDocumentContacts =
                    _pJDocumentContactService.Value.Retrieve(
                        pjChangeRequestDetail.Change_Request_Detail_Index,
                        PJDocumentContactUsage.dcmChangeRequestDetailMain);

                // Vendor and CdMiscContact take the first matching contact and stay null when the
                // lookup returns null or has no match.
                listCRDetailsFull.Add(
                    new PJChangeRequestDetailFull
                    {
                        PJChangeRequestDetail = pjChangeRequestDetail,
                        Vendor = detailsDocumentContacts?.FirstOrDefault(c => c.ContactUsage == PJDocumentContactUsage.dcmChangeRequestDetailVendor),
                        CdMiscContact = detailsDocumentContacts?.FirstOrDefault(c => c.ContactUsage == PJDocumentContactUsage.dcmChangeRequestDetailMisc)
                    });
            }

            return listCRDetailsFull;
        }
    }
}
