using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Project contacts: the address book contact, with the document contact row that ties it to a document.
    /// </summary>
    public class PJContactService : IPJContactService
    {
        private readonly IABContactRepository _abContactRepository;
        private readonly IPJDocumentContactRepository _documentContactRepository;

        public PJContactService(IABContactRepository abContactRepository, IPJDocumentContactRepository documentContactRepository)
        {
            _abContactRepository = abContactRepository ?? throw new ArgumentNullException(nameof(abContactRepository));
            _documentContactRepository = documentContactRepository ?? throw new ArgumentNullException(nameof(documentContactRepository));
        }

        /// <summary>
        /// The contact with a new document contact row naming it, or null when no such contact is in the address book.
        /// </summary>
        public PJContact GetContactByGuid(string contactId)
        {
            if (string.IsNullOrWhiteSpace(contactId)) return null;
            var contact = _abContactRepository.Get(new ABContactKey { Contact_ID = contactId });
            return contact == null ? null : new PJContact { ABContact = contact, PJDocumentContact = new PJDocumentContact { Contact_ID = contactId } };
        }

        public IEnumerable<PJContact> GetContactsForRFI(double rfiIndex)
        {
            return _documentContactRepository.GetContactsByRFI(rfiIndex)
                .Select(dc => new PJContact { ABContact = _abContactRepository.Get(new ABContactKey { Contact_ID = dc.Contact_ID }), PJDocumentContact = dc })
                .ToList();
        }
    }
}
