/*
 * Writes a saved change request's to, reply-to and cc contacts as document contacts. Each is
 * rewritten only when it differs from what is stored, ignoring case. A single contact is replaced
 * by removing it and adding the new one. The cc list is cleared and written again in the given
 * order, and the contacts' names are kept on the request's Cc field.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Writes the to, reply-to (from) and cc contacts of a saved change request tab as its document contacts.
    /// </summary>
    public class PJDCRChangeRequestContactService : IPJDCRChangeRequestContactService
    {
        private readonly IPJDocumentContactRepository _pjDocumentContactRepository;
        private readonly IPJContactService _pjContactService;

        public PJDCRChangeRequestContactService(IPJDocumentContactRepository pjDocumentContactRepository, IPJContactService pjContactService)
        {
            _pjDocumentContactRepository = pjDocumentContactRepository ?? throw new ArgumentNullException(nameof(pjDocumentContactRepository));
            _pjContactService = pjContactService ?? throw new ArgumentNullException(nameof(pjContactService));
        }

        public void UpdateContact(IEnumerable<PJDocumentContact> contacts, PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest, short contactType)
        {
            // Contact number 1 is the to contact, 2 the reply-to, stored with the from usage.
            var usage = contactType == PJDisplayContactNumberEnum.ToContact ? (short)PJContactUsage.To : (short)PJContactUsage.From;
            // The new ID comes from the request's to or from contact, according to the contact
            // number.
            var newId = contactType == PJDisplayContactNumberEnum.ToContact ? changeRequestToSave.ToContact : changeRequestToSave.FromContact;
            var current = contacts?.FirstOrDefault(c => c.Contact_Usage == usage);
            // The same ID in any case, such as "ab1" against "AB1", leaves the stored contact
            // untouched.
            if (current != null && string.Equals(current.Contact_ID, newId, StringComparison.OrdinalIgnoreCase)) return;
            if (current != null)
            {
                _pjDocumentContactRepository.Remove(current.PrimaryKey);
            }
            // An empty new ID only clears the old contact.
            if (!string.IsNullOrEmpty(newId))
            {
                Add(savedChangeRequest, newId, usage, PJDisplayContactSequenceEnum.ChangeOrderRequestSite);
            }
        }

        public void UpdateCcContacts(IEnumerable<PJDocumentContact> contacts, PJDBaseChangeRequestDTO changeRequestToSave, PJChangeRequest savedChangeRequest)
        {
            // Blank IDs are dropped before comparing and writing.
            var newIds = (changeRequestToSave.CCContacts ?? Enumerable.Empty<string>()).Where(id => !string.IsNullOrEmpty(id)).ToList();
            // The stored cc contacts are reread from the repository rather than taken from the
            // contacts argument, and are ordered by display sequence for the comparison.
            var currentIds = _pjDocumentContactRepository.GetContactsByChangeRequest(savedChangeRequest.Change_Request_Index)
                .Where(c => c.Document_Type == PJDocumentContactDocumentTypesEnum.ChangeRequest && c.Contact_Usage == (short)PJContactUsage.CC)
                .OrderBy(c => c.Display_Sequence).Select(c => c.Contact_ID).ToList();
            // The lists must match in both order and content, ignoring case. Reordering the same
            // contacts therefore counts as a change and rewrites the list.
            if (currentIds.SequenceEqual(newIds, StringComparer.OrdinalIgnoreCase)) return;

            // The cc list is written again in the order given, numbered from 1, and its names kept on the request.
            _pjDocumentContactRepository.RemoveMany(savedChangeRequest.Change_Request_Index, (short)PJContactUsage.CC);
            uint sequence = 1;
            foreach (var id in newIds)
            {
                Add(savedChangeRequest, id, (short)PJContactUsage.CC, sequence++);
            }
            // The names are joined with ", " in the same order as the new IDs.
            savedChangeRequest.Cc = string.Join(", ", newIds.Select(id => _pjContactService.GetContactByGuid(id).ABContact.Contact_name));
        }

        /// <summary>
        /// The contact is keyed to the change request itself, so Document_Index and
        /// Change_Request_Index both take its index.
        /// </summary>
        private void Add(PJChangeRequest changeRequest, string contactId, short usage, uint sequence)
        {
            _pjDocumentContactRepository.Add(new PJDocumentContact
            {
                Document_Index = changeRequest.Change_Request_Index,
                Contact_Usage = usage,
                Display_Sequence = sequence,
                Contact_ID = contactId,
                Document_Type = PJDocumentContactDocumentTypesEnum.ChangeRequest,
                Job_Index = changeRequest.Job_Index,
                Change_Request_Index = changeRequest.Change_Request_Index
            });
        }
    }
}
