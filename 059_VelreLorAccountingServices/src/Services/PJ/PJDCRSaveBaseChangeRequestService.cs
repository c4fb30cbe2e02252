/*
 * Creates a new base change request for a job and returns its index. The request is checked first,
 * then all reads and writes run inside one transaction: the job records are loaded, the next
 * document index is taken from the key factory, and the add-on totals are worked out from the
 * job's prefill list. The request is then mapped to an entity and filled in with Draft statuses,
 * defaults and totals before it is stored. Add-on rows, a totals row and the document contacts are
 * stored next, and the contacts are also added to the job's contact group. Commit happens last,
 * and a data conflict is rethrown as a ConcurrencyException.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AccountingServices.Properties;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using Sage.Data.CRE;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Every field is a readonly collaborator set in the constructor, so a save holds no state
    /// between calls and reads all it needs from the repositories.
    /// </summary>
    public class PJDCRSaveBaseChangeRequestService : IPJDCRSaveBaseChangeRequestService
    {
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IPJContactService _pjContactService;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJChangeRequestTotalRepository _pjChangeRequestTotalRepository;
        private readonly IJCMJobRepository _jcmJobRepository;
        private readonly IPJJobRepository _pjJobRepository;
        private readonly IPJSectionedNumberService _pjSectionedNumberService;
        private readonly IPJDCRSaveBaseChangeRequestServiceValidator _pjdcrSaveBaseChangeRequestServiceValidator;
        private readonly IPJDAddOnService _pjdAddOnService;
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;
        private readonly IPJDCRCalculator _pjdCRCalculator;
        private readonly IPJJCLGroupService _pjJCLGroupService;

        /// <summary>
        /// Each dependency is required; a null argument throws ArgumentNullException naming that
        /// parameter, so a bad wiring fails when the object is built rather than partway through a
        /// save.
        /// </summary>
        public PJDCRSaveBaseChangeRequestService(
            IPJKeyFactoryRepository pJKeyFactoryRepository,
            IPJChangeRequestRepository pJChangeRequestRepository,
            IPJChangeRequestTotalRepository pJChangeRequestTotalRepository,
            IJCMJobRepository jcmJobRepository,
            IPJJobRepository pjJobRepository,
            IPJSectionedNumberService pJSectionedNumberService,
            IPJDCRSaveBaseChangeRequestServiceValidator pJDCRSaveBaseChangeRequestServiceValidator,
            IPJDAddOnService pJDAddOnService,
            IPervasiveTransactionFactory pervasiveTransactionFactory,
            IPJContactService pJContactService,
            IPJDocumentContactRepository pJDocumentContactRepository,
            ICustomDescriptionService customDescriptionService,
            IPJDCRCalculator pJDCRCalculator,
            IPJJCLGroupService pjJCLGroupService)
        {
            _pjKeyFactoryRepository = pJKeyFactoryRepository ?? throw new ArgumentNullException(nameof(pJKeyFactoryRepository));
            _pjChangeRequestRepository = pJChangeRequestRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestRepository));
            _pjChangeRequestTotalRepository = pJChangeRequestTotalRepository ?? throw new ArgumentNullException(nameof(pJChangeRequestTotalRepository));
            _jcmJobRepository = jcmJobRepository ?? throw new ArgumentNullException(nameof(jcmJobRepository));
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
            _pjSectionedNumberService = pJSectionedNumberService ?? throw new ArgumentNullException(nameof(pJSectionedNumberService));
            _pjdcrSaveBaseChangeRequestServiceValidator = pJDCRSaveBaseChangeRequestServiceValidator ?? throw new ArgumentNullException(nameof(pJDCRSaveBaseChangeRequestServiceValidator));
            _pjdAddOnService = pJDAddOnService ?? throw new ArgumentNullException(nameof(pJDAddOnService));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
            _pjContactService = pJContactService ?? throw new ArgumentNullException(nameof(pJContactService));
            _pjDocumentContactRepository = pJDocumentContactRepository ?? throw new ArgumentNullException(nameof(pJDocumentContactRepository));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _pjdCRCalculator = pJDCRCalculator ?? throw new ArgumentNullException(nameof(pJDCRCalculator));
            _pjJCLGroupService = pjJCLGroupService ?? throw new ArgumentNullException(nameof(pjJCLGroupService));
        }

        /// <summary>
        /// Returns the new Change_Request_Index, which is a double from the key factory. The null
        /// check and the validator both run before the transaction opens, so a rejected request
        /// writes nothing.
        /// </summary>
        public double SaveBaseChangeRequest(PJDBaseChangeRequestDTO request)
        {
            if (request == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request)));
            }

            var validations = _pjdcrSaveBaseChangeRequestServiceValidator.ValidateSaveBaseChangeRequest(request);

            if (validations.Any())
            {
                // Any validator message aborts the save, and every message is carried in one
                // ServiceValidationException with code InvalidOperation.
                throw new ServiceValidationException(string.Empty, string.Empty, validations.Select(e => e.Message), ResultCode.InvalidOperation);
            }

            try
            {
                // Commit is reached only after every write below succeeds; an exception before it
                // skips the commit.
                using (IPervasiveTransaction pervasiveTransaction = _pervasiveTransactionFactory.CreateTransaction())
                {
                    // jcmJob is used only for its Job number in the contact-group DTO. pjJob
                    // supplies the job index and the default To contact.
                    var jcmJob = _jcmJobRepository.Get(new JCMJobKey { Job = request.JobNumber });
                    var pjJob = _pjJobRepository.GetPJJob(request.JobNumber);
                    // The job index is parsed with the invariant culture and keys the sequence
                    // lookup, the add-on prefills, the contacts and the entity.
                    var jobIndex = Convert.ToDouble(pjJob.JobIndex, CultureInfo.InvariantCulture);

                    var pJKeyFactoryKey = new PJKeyFactoryKey
                    {
                        Name = "PJ Document",
                    };
                    // The counter row named "PJ Document" is incremented, and its LastIndex
                    // becomes the change request index and the method's return value.
                    var keyFactory = _pjKeyFactoryRepository.IncrementIndex(pJKeyFactoryKey);


                    // Builds a comma-separated list of CC display names. For example, ids whose
                    // names are Ann and Bob give "Ann, Bob", and a null list gives an empty
                    // string.
                    string ccContacts = string.Empty;
                    if (request.CCContacts != null)
                    {
                        foreach (string id in request.CCContacts)
                        {
                            ccContacts = !string.IsNullOrEmpty(ccContacts) ? ccContacts + ", " + _pjContactService.GetContactByGuid(id).ABContact.Contact_name : _pjContactService.GetContactByGuid(id).ABContact.Contact_name;
                        }
                    }

                    // The same prefills feed the price/cost totals here and the add-on rows later,
                    // so the header, the totals row and the add-on rows agree.
                    var addOnPrefills = _pjdAddOnService.GetPrefillList(jobIndex);
                    var addOnTotals = _pjdCRCalculator.CalculateAndPrefillAddOnTotals(addOnPrefills);

                    // Whatever the DTO carries, the statuses are forced to Draft and the type to
                    // CR after mapping.
                    PJChangeRequest baseChangeRequest = request.ToEntity();
                    baseChangeRequest.Actual_Revenue_Status = (short)PJChangeRequestActualRevenueStatus.Draft;
                    baseChangeRequest.Estimate_Status = (short)PJChangeRequestEstimateStatus.Draft;
                    baseChangeRequest.Preapproved_Rev_Status = (short)PJChangeRequestPreapprovedRevStatus.Draft;
                    baseChangeRequest.Prelink_Status = (short)PJChangeRequestPreapprovedRevStatus.Draft;
                    baseChangeRequest.Type = (short)PJChangeRequestType.CR;
                    baseChangeRequest.Change_Request_Index = keyFactory.LastIndex;
                    baseChangeRequest.Cc = ccContacts;
                    baseChangeRequest.Job_Index = jobIndex;
                    // One past the highest existing sequence for this job, or 1 when the job has
                    // none.
                    baseChangeRequest.Sequence = this.GetChangeRequestNextSequence(jobIndex);
                    baseChangeRequest.Total_Price = addOnTotals.Price;
                    baseChangeRequest.Total_Estimate = addOnTotals.Cost;
                    baseChangeRequest.Not_Issued_Price = addOnTotals.Price;
                    // The request's status text is turned into a numeric code through the custom
                    // descriptions; when no code is found it falls back to Draft, and the pricing
                    // method falls back to time and material.
                    baseChangeRequest.Status = NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestStatus, request.Status, _customDescriptionService) ?? (short)PJChangeRequestStatus.Draft;
                    baseChangeRequest.Pricing_Method = NumberDescriptionHelper.GetValue(NumberDescriptionHelper.ChangeRequestPricingMethod, request.PricingMethod, _customDescriptionService) ?? (short)PJDChangeRequestPricingMethod.TimeAndMaterial;
                    // The test is on the DTO's value; when it is empty the entity gets the list
                    // default, otherwise the mapped value stays.
                    if (string.IsNullOrEmpty(request.CrMiscList))
                    {
                        baseChangeRequest.Cr_Misc_List = GetCRMiscListDefault();
                    }
                    // A sort key is computed only when a number was given; a null number leaves
                    // Number_Sort_Key as it was mapped.
                    if (request.ChangeRequestNumber != null)
	                {
                        baseChangeRequest.Number_Sort_Key = _pjSectionedNumberService.SortKey(request.ChangeRequestNumber);
	                }
                    // These defaults are tested on the mapped entity. Dates get today's local date
                    // with the time part removed.
                    if (string.IsNullOrEmpty(baseChangeRequest.Reason))
                    {
                        baseChangeRequest.Reason = GetReasonListDefault();
                    }
                    if(String.IsNullOrEmpty(baseChangeRequest.Urgency))
                    {
                        baseChangeRequest.Urgency = GetUrgencyDefault();
                    }
                    if (!baseChangeRequest.Start_On_Date.HasValue)
                    {
                        baseChangeRequest.Start_On_Date = DateTime.Now.Date;
                    }
                    if (!baseChangeRequest.Date.HasValue)
                    {
                        baseChangeRequest.Date = DateTime.Now.Date;
                    }
                    if (string.IsNullOrEmpty(baseChangeRequest.Source_Type))
                    {
                        // ?.Item1 leaves Source_Type null when the service returns no default
                        // tuple.
                        baseChangeRequest.Source_Type = _customDescriptionService.GetCustomListWithDefault((int)NumberDescriptionTypeId.PJChangeRequestSourceType)?.Item1;
                    }
                    // The header is added first, and the add-on rows and the totals row that
                    // follow are keyed by its Change_Request_Index.
                    _pjChangeRequestRepository.Add(baseChangeRequest);

                    _pjdAddOnService.CreateAddOnDataFromAddOnPrefills(addOnPrefills, baseChangeRequest.Job, baseChangeRequest.Job_Index, baseChangeRequest.Change_Request_Index, baseChangeRequest.Contract, baseChangeRequest.Contract_Item, baseChangeRequest.Extra);

                    _pjChangeRequestTotalRepository.Add(new PJChangeRequestTotal
                    {
                        Change_Request_Index = baseChangeRequest.Change_Request_Index,
                        Total_Price = addOnTotals.Price,
                        Total_Cost = addOnTotals.Cost,
                        Total_Addon_Price = addOnTotals.Price,
                        Total_Addon_Cost = addOnTotals.Cost,
                    });

                    // Collects every contact id written below for the job contact group. An id
                    // used in more than one role appears more than once.
                    List<string> associatedContacts = new List<string>();

                    // An explicit To contact wins over the job default, so at most one To row is
                    // written. Only this role skips empty strings; the other roles test only for
                    // null.
                    if (!String.IsNullOrEmpty(request.ToContact))
                    {
                        AddContact(request.ToContact, baseChangeRequest.Change_Request_Index, jobIndex, (short)PJContactUsage.To);
                        associatedContacts.Add(request.ToContact);
                    }
                    else if (!string.IsNullOrEmpty(pjJob.ChangeRequestDefaultTo))
                    {
                        AddContact(pjJob.ChangeRequestDefaultTo, baseChangeRequest.Change_Request_Index, jobIndex, (short)PJContactUsage.To);
                        associatedContacts.Add(pjJob.ChangeRequestDefaultTo);
                    }

                    if (request.FromContact != null)
                    {
                        AddContact(request.FromContact, baseChangeRequest.Change_Request_Index, jobIndex, (short)PJContactUsage.From);
                        associatedContacts.Add(request.FromContact);
                    }

                    if (request.CCContacts != null)
                    {
                        // CC rows get display sequence 1, 2, 3… in list order. The other roles
                        // pass no sequence, so AddContact shows them at 1.
                        uint seq = 1;
                        request.CCContacts.ToList().ForEach(contact => {
                            AddContact(contact, baseChangeRequest.Change_Request_Index, jobIndex, (short)PJContactUsage.CC, seq++);
                            associatedContacts.Add(contact);
                        });
                    }
                    if (request.CrMiscContact != null)
                    {
                        AddContact(request.CrMiscContact, baseChangeRequest.Change_Request_Index, jobIndex, (short)PJContactUsage.Miscellaneous);
                        associatedContacts.Add(request.CrMiscContact);
                    }
                    if (request.InitiatedByContact != null)
                    {
                        AddContact(request.InitiatedByContact, baseChangeRequest.Change_Request_Index, jobIndex, (short)PJContactUsage.InitiatedBy);
                        associatedContacts.Add(request.InitiatedByContact);
                    }
                    if (request.NoticeGivenByContact != null)
                    {
                        AddContact(request.NoticeGivenByContact, baseChangeRequest.Change_Request_Index, jobIndex, (short)PJContactUsage.NoticeGivenBy);
                        associatedContacts.Add(request.NoticeGivenByContact);
                    }

                    // The job contact group is updated only when at least one contact was written,
                    // using the PJ job index and the job number.
                    if (associatedContacts.Count > 0)
                    {
                        PJJobJCLAddDTO pJJobJCLAdd = new PJJobJCLAddDTO
                        {
                            JobIndex = pjJob.JobIndex,
                            JobNumber = jcmJob.Job,
                            ABContacts = associatedContacts
                        };
                        
                        _pjJCLGroupService.AddContactsToJob(pJJobJCLAdd);
                    }

                    pervasiveTransaction.Commit();

                    return baseChangeRequest.Change_Request_Index;
                }
            }
            catch (Sage.Data.CRE.DataConflictWithObjectException conflictException)
            {
                throw new ConcurrencyException(conflictException.Message);
            }
        }

        /// <summary>
        /// Writes one document-contact row for the change request, with both Document_Index and
        /// Change_Request_Index set to its index. A seq of 0 (the default) is stored as 1, while
        /// seq 3 stays 3.
        /// </summary>
        private void AddContact(string contactID, double changeRequestIndex, double jobIndex, short contactUsage, uint seq = 0)
        {
            PJDocumentContact documentContact = new PJDocumentContact
            {
                Document_Index = changeRequestIndex,
                Contact_Usage = contactUsage,
                Display_Sequence = (seq == 0 ? 1 : seq),
                Contact_ID = contactID,
                Document_Type = (short)PJContactDocumentType.ChangeRequest,
                Job_Index = jobIndex,
                Change_Request_Index = changeRequestIndex
            };

            _pjDocumentContactRepository.Add(documentContact);
        }

        /// <summary>
        /// For example, existing sequences 1, 2 and 5 give 6, and an empty result gives 1.
        /// </summary>
        private double GetChangeRequestNextSequence(double jobIndex)
        {
            var changeRequests = this._pjChangeRequestRepository.GetByJobIndexAndSequence(jobIndex);
            if (changeRequests.Any())
            {
                return changeRequests.Max(o => o.Sequence) + 1.0f;
            }
            else
            {
                return 1.0f;
            }
        }

        /// <summary>
        /// Takes the first element of the CR misc list default tuple, or null when the service
        /// returns none.
        /// </summary>
        private string GetCRMiscListDefault() {
            return _customDescriptionService.GetCustomListWithDefault((int)NumberDescriptionTypeId.CRMiscList)?.Item1;
        }

        /// <summary>
        /// Default reason from the reason list; null when no default tuple comes back.
        /// </summary>
        private string GetReasonListDefault()
        {
            return _customDescriptionService.GetCustomListWithDefault((int)NumberDescriptionTypeId.PJCORReason)?.Item1;
        }

        /// <summary>
        /// Default urgency from the urgency list; null when no default tuple comes back.
        /// </summary>
        private string GetUrgencyDefault()
        {
            return _customDescriptionService.GetCustomListWithDefault((int)NumberDescriptionTypeId.PJCRORUrgency)?.Item1;
        }
    }
}
