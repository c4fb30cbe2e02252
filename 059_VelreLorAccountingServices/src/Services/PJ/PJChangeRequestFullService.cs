/*
 * Each read checks that the change request exists and loads one flat view of it by index. It
 * copies that view into a DTO by matching property names, then fills the fields that need
 * conversion or other tables: status text, job name, change order number, and contact IDs by
 * usage. The detail-tab save gets the change request entity from the validator, writes the
 * editable fields onto it and replaces changed contacts, all in one transaction. Contacts are
 * narrowed to rows of the change request itself and picked by their usage code.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Helpers;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.Mobile.RolesProviderService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// The change request's tabs: the header (with what the user may do with it), the detail tab (read and saved,
    /// with its initiated-by, notice-given-by and miscellaneous contacts) and the change request tab; and its delete.
    /// </summary>
    public class PJChangeRequestFullService : IPJChangeRequestFullService
    {
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJDCRHeaderRepository _pjdCRHeaderRepository;
        private readonly IPJDCRDetailTabRepository _pjdCRDetailTabRepository;
        private readonly IPJDCRChangeRequestTabRepository _pjdCRChangeRequestTabRepository;
        private readonly IPJChangeOrderRepository _pjChangeOrderRepository;
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IJCMJobRepository _jcmJobRepository;
        private readonly IPJChangeRequestFullServiceValidator _validator;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IRolesProviderService _rolesProviderService;
        /// <summary>
        /// Creates the transaction that the detail save and the delete each run in.
        /// </summary>
        private readonly IPervasiveTransactionFactory _pervasiveTransactionFactory;

        /// <summary>
        /// Every dependency is required, so a null one fails here rather than at first use.
        /// </summary>
        public PJChangeRequestFullService(IPJChangeRequestRepository pjChangeRequestRepository, IPJDCRHeaderRepository pjdCRHeaderRepository,
            IPJDCRDetailTabRepository pjdCRDetailTabRepository, IPJDCRChangeRequestTabRepository pjdCRChangeRequestTabRepository,
            IPJChangeOrderRepository pjChangeOrderRepository, IPJDocumentContactRepository pjDocumentContactRepository, IJCMJobRepository jcmJobRepository,
            IPJChangeRequestFullServiceValidator validator, ICustomDescriptionService customDescriptionService, IRolesProviderService rolesProviderService,
            IPervasiveTransactionFactory pervasiveTransactionFactory)
        {
            _pjChangeRequestRepository = pjChangeRequestRepository ?? throw new ArgumentNullException(nameof(pjChangeRequestRepository));
            _pjdCRHeaderRepository = pjdCRHeaderRepository ?? throw new ArgumentNullException(nameof(pjdCRHeaderRepository));
            _pjdCRDetailTabRepository = pjdCRDetailTabRepository ?? throw new ArgumentNullException(nameof(pjdCRDetailTabRepository));
            _pjdCRChangeRequestTabRepository = pjdCRChangeRequestTabRepository ?? throw new ArgumentNullException(nameof(pjdCRChangeRequestTabRepository));
            _pjChangeOrderRepository = pjChangeOrderRepository ?? throw new ArgumentNullException(nameof(pjChangeOrderRepository));
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _jcmJobRepository = jcmJobRepository ?? throw new ArgumentNullException(nameof(jcmJobRepository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
            _customDescriptionService = customDescriptionService ?? throw new ArgumentNullException(nameof(customDescriptionService));
            _rolesProviderService = rolesProviderService ?? throw new ArgumentNullException(nameof(rolesProviderService));
            _pervasiveTransactionFactory = pervasiveTransactionFactory ?? throw new ArgumentNullException(nameof(pervasiveTransactionFactory));
        }

        public PJDCRHeaderDTO GetCRHeader(double index)
        {
            _validator.Exist(index);
            var header = _pjdCRHeaderRepository.Get(new PJDCRHeaderKey { Change_Request_Index = index });
            // The view's Status is a short and the DTO's is text, so CopyOf skips it for the type
            // mismatch, and it is set just after.
            var dto = CopyOf<PJDCRHeaderDTO>(header);
            dto.Status = StatusText(header.Status);
            // The invariant culture keeps this text independent of the server's culture settings.
            dto.Estimate_Status = header.Estimate_Status.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // A job code with no job row leaves Job_Name null instead of failing.
            dto.Job_Name = _jcmJobRepository.Get(new JCMJobKey { Job = header.Job })?.Description;
            // Approved, Complete and Invoiced all count as approved; any other status gives false.
            dto.CRStatusApproved = header.Status == PJChangeRequest.PJCRStatus_Approved || header.Status == PJChangeRequest.PJCRStatus_Complete
                || header.Status == PJChangeRequest.PJCRStatus_Invoiced;
            // Granted by the named role for the current user, whatever the change request's own
            // state.
            dto.AllowApprovedCREditing = _rolesProviderService.AuthorizeForCurrentUser("PJ > Allow Editing of Approved Change Requests");
            // Any send date, whatever its value, counts as sent to job cost.
            dto.EstimatesSentToJobCost = header.Estimate_Send_Date.HasValue;
            // An index of zero or below means no linked change order.
            dto.CRLinkedToChangeOrder = header.Change_Order_Index > 0;
            return dto;
        }

        public PJDCRDetailTabDTO GetCRDetailTab(double index)
        {
            _validator.Exist(index);
            var tab = _pjdCRDetailTabRepository.Get(new PJDCRDetailTabKey { Change_Request_Index = index });
            var dto = CopyOf<PJDCRDetailTabDTO>(tab);
            dto.Status = StatusText(tab.Status);
            // The change order is fetched only when one is linked; a linked index with no stored
            // order also gives a null number.
            dto.ChangeOrderNumber = tab.Change_Order_Index > 0 ? _pjChangeOrderRepository.Get(tab.Change_Order_Index)?.Number : null;
            // One contacts read serves all three usages; where several rows share a usage, the
            // first one returned wins.
            var contacts = Contacts(index);
            dto.InitiatedBy = ContactId(contacts, PJContactUsage.InitiatedBy);
            dto.GivenBy = ContactId(contacts, PJContactUsage.NoticeGivenBy);
            dto.Cr_Misc_Contact = ContactId(contacts, PJContactUsage.Miscellaneous);
            return dto;
        }

        public double SaveCRDetailTab(PJDCRDetailTabDTO detailTabDto)
        {
            // The validator both checks the DTO and returns the stored change request the fields
            // are copied onto, so fields not listed below keep their stored values.
            var changeRequest = _validator.ValidateCRDetailTabDto(detailTabDto);
            // Commit is the last step inside the using, so an exception in the update or any
            // contact change leaves the transaction uncommitted.
            using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                changeRequest.Contract = detailTabDto.Contract;
                changeRequest.Contract_Item = detailTabDto.Contract_Item;
                changeRequest.Extra = detailTabDto.Extra;
                changeRequest.Response_Due_Date = detailTabDto.Response_Due_Date;
                changeRequest.Urgency = detailTabDto.Urgency;
                changeRequest.Start_On_Date = detailTabDto.Start_On_Date;
                changeRequest.Internal = detailTabDto.Internal;
                changeRequest.Proceed_or_Approval_Date = detailTabDto.Proceed_or_Approval_Date;
                changeRequest.Completed_On = detailTabDto.Completed_On;
                changeRequest.Reason = detailTabDto.Reason;
                changeRequest.Spec_Section = detailTabDto.Spec_Section;
                changeRequest.Work_Order = detailTabDto.Work_Order;
                changeRequest.Cr_Misc = detailTabDto.Cr_Misc;
                changeRequest.Cr_Misc_Date = detailTabDto.Cr_Misc_Date;
                changeRequest.Cr_Misc_Text = detailTabDto.Cr_Misc_Text;
                changeRequest.Cr_Misc_List = detailTabDto.Cr_Misc_List;
                changeRequest.Cr_Misc_Amount = detailTabDto.Cr_Misc_Amount;
                _pjChangeRequestRepository.Update(changeRequest);

                // Contacts are read once, after the update. Each usage below touches only its own
                // row, so the three calls do not depend on each other's changes.
                var contacts = Contacts(changeRequest.Change_Request_Index);
                SetContact(changeRequest, contacts, PJContactUsage.InitiatedBy, detailTabDto.InitiatedBy);
                SetContact(changeRequest, contacts, PJContactUsage.NoticeGivenBy, detailTabDto.GivenBy);
                SetContact(changeRequest, contacts, PJContactUsage.Miscellaneous, detailTabDto.Cr_Misc_Contact);
                transaction.Commit();
            }
            return changeRequest.Change_Request_Index;
        }

        public PJDCRChangeRequestTabDTO GetCRChangeRequestTabData(double index)
        {
            _validator.Exist(index);
            var tab = _pjdCRChangeRequestTabRepository.Get(new PJDCRChangeRequestTabKey { Change_Request_Index = index });
            var dto = CopyOf<PJDCRChangeRequestTabDTO>(tab);
            dto.Status = StatusText(tab.Status);
            var contacts = Contacts(index);
            dto.ToContact = ContactId(contacts, PJContactUsage.To);
            dto.FromContact = ContactId(contacts, PJContactUsage.From);
            // Unlike To and From, CC may hold several rows; their IDs come back in
            // Display_Sequence order, so rows with sequences 3, 1, 2 return the IDs of 1, 2, 3.
            dto.CCContacts = contacts.Where(c => c.Contact_Usage == (short)PJContactUsage.CC).OrderBy(c => c.Display_Sequence).Select(c => c.Contact_ID).ToList();
            return dto;
        }

        public void DeleteChangeRequest(PJDChangeRequestDeleteDTO request)
        {
            // The validator runs before any transaction is opened.
            _validator.ValidateChangeRequestDelete(request);
            using (var transaction = _pervasiveTransactionFactory.CreateTransaction())
            {
                _pjChangeRequestRepository.Remove(request);
                transaction.Commit();
            }
        }

        private string StatusText(short status)
        {
            // Turns the numeric status into its display text through the change request status
            // table, with the custom description service passed along.
            return NumberDescriptionHelper.ChangeRequestStatus.GetValue(status, _customDescriptionService);
        }

        /// <summary>
        /// A null result from the repository is read as no contacts. The list is materialized so
        /// callers can scan it several times without querying again.
        /// </summary>
        private List<PJDocumentContact> Contacts(double changeRequestIndex)
        {
            // The change request's own contacts, not those of its lines.
            return (_pjDocumentContactRepository.GetContactsByChangeRequest(changeRequestIndex) ?? Enumerable.Empty<PJDocumentContact>())
                .Where(c => c.Document_Type == PJDocumentContactDocumentTypesEnum.ChangeRequest && c.Document_Index == changeRequestIndex).ToList();
        }

        private static string ContactId(IEnumerable<PJDocumentContact> contacts, PJContactUsage usage)
        {
            // Null when no row has the usage; with several, the first in repository order.
            return contacts.FirstOrDefault(c => c.Contact_Usage == (short)usage)?.Contact_ID;
        }

        private void SetContact(PJChangeRequest changeRequest, IEnumerable<PJDocumentContact> contacts, PJContactUsage usage, string contactId)
        {
            // Only the first row of the usage is considered, matching ContactId.
            var current = contacts.FirstOrDefault(c => c.Contact_Usage == (short)usage);
            // IDs are compared ignoring case, so changing only the case, such as abc to ABC,
            // writes nothing.
            if (current != null && string.Equals(current.Contact_ID, contactId, StringComparison.OrdinalIgnoreCase)) return;
            // A different ID, including an empty one, removes the current row first, so this
            // method leaves at most one row per usage that it manages.
            if (current != null)
            {
                _pjDocumentContactRepository.Remove(current.PrimaryKey);
            }
            // An empty or null ID stops after the removal, which is how a contact is cleared;
            // otherwise a new row is added with display sequence 1 and tied to the change request
            // and its job. For current abc and new xyz, abc is removed and xyz added; with no
            // current row and an empty ID, nothing happens.
            if (!string.IsNullOrEmpty(contactId))
            {
                _pjDocumentContactRepository.Add(new PJDocumentContact
                {
                    Document_Index = changeRequest.Change_Request_Index,
                    Contact_Usage = (short)usage,
                    Display_Sequence = 1,
                    Contact_ID = contactId,
                    Document_Type = PJDocumentContactDocumentTypesEnum.ChangeRequest,
                    Job_Index = changeRequest.Job_Index,
                    Change_Request_Index = changeRequest.Change_Request_Index
                });
            }
        }

        /// <summary>
        /// A DTO holding the entity's values under the same names and types.
        /// </summary>
        private static T CopyOf<T>(object entity) where T : new()
        {
            var dto = new T();
            // Only settable, non-indexed DTO properties are filled; a DTO property with no
            // same-named source property keeps its default.
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var source = entity.GetType().GetProperty(property.Name);
                // The source is looked up on the entity's runtime type, and a value is copied only
                // when its type fits the target, so a short source into a string target is skipped
                // rather than converted.
                if (source != null && property.PropertyType.IsAssignableFrom(source.PropertyType))
                {
                    property.SetValue(dto, source.GetValue(entity));
                }
            }
            return dto;
        }
    }
}
