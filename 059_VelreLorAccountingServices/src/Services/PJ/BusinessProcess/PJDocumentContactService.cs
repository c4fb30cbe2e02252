/*
 * Reads, removes and replaces the contacts of documents of the helper's type. Retrieve is the
 * base: it reads the document's contacts for that type and filters them by usage when the helper
 * accepts the usage. Delete removes whatever Retrieve returns. AssociateContacts checks the whole
 * request, deletes the usage's current contacts, and then adds the entries the helper builds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Reads and replaces the contacts of one document type; the document type helper decides which
    /// usages and how many contacts that type takes.
    /// </summary>
    public class PJDocumentContactService : IPJDocumentContactService
    {
        private readonly IPJDocumentContactRepository _documentContactRepository;
        private readonly IDocumentTypeHelper _documentTypeHelper;
        private readonly IABContactRepository _abContactRepository;

        public PJDocumentContactService(IPJDocumentContactRepository documentContactRepository, IDocumentTypeHelper documentTypeHelper, IABContactRepository abContactRepository)
        {
            _documentContactRepository = documentContactRepository ?? throw new ArgumentNullException(nameof(documentContactRepository));
            _documentTypeHelper = documentTypeHelper ?? throw new ArgumentNullException(nameof(documentTypeHelper));
            _abContactRepository = abContactRepository ?? throw new ArgumentNullException(nameof(abContactRepository));
        }

        public void Delete(double documentIndex)
        {
            // For a helper that does not accept Default as a usage, Retrieve applies no filter and
            // every contact of the document is removed.
            Delete(documentIndex, PJDocumentContactUsage.Default);
        }

        public void Delete(double documentIndex, PJDocumentContactUsage contactUsage)
        {
            foreach (var contact in Retrieve(documentIndex, contactUsage))
            {
                // Each removal uses the key of the entry after it is turned back into a stored
                // contact.
                _documentContactRepository.Remove(contact.ToPJDocumentContact().PrimaryKey);
            }
        }

        /// <summary>
        /// A usage that is no contact slot of this document type (Default, or the type's main usage)
        /// gives all the document's contacts.
        /// </summary>
        public IEnumerable<PJDocumentContactEntry> Retrieve(double documentIndex, PJDocumentContactUsage contactUsage = PJDocumentContactUsage.Default)
        {
            // A null list from the repository is read as empty, and rows are limited to the
            // helper's document type number.
            var contacts = (_documentContactRepository.GetList(documentIndex, (short)_documentTypeHelper.Type) ?? Enumerable.Empty<AccountingCore.Entities.PJDocumentContact>())
                .Select(contact => new PJDocumentContactEntry(contact));
            // A usage the helper rejects gives all the document's contacts instead of none.
            if (_documentTypeHelper.IsContactUsageValidForType(contactUsage))
            {
                contacts = contacts.Where(contact => contact.ContactUsage == contactUsage);
            }

            // ToList builds the list up front, so Delete's removals run over a finished list
            // rather than a live query.
            return contacts.ToList();
        }

        public void AssociateContacts(double documentIndex, PJDocumentContactUsage contactUsage, IReadOnlyCollection<Guid> contactIndexes, double pjJobIndex)
        {
            // A null collection counts as zero, which can clear a usage when the helper allows a
            // count of zero.
            var count = contactIndexes?.Count ?? 0;
            // With the change request helper, two To contacts give a count of 2 and fail here,
            // while any number of CC contacts passes.
            if (!_documentTypeHelper.IsQuantityValidForUsageAndType(count, contactUsage))
            {
                throw new ValidationException(ValidationMessages.InvalidContactUsage);
            }

            if (!_documentTypeHelper.DoesIndexExist(documentIndex))
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidDocument, documentIndex));
            }

            // Every contact is checked by its text form before anything changes, so one unknown
            // contact leaves the document's existing contacts in place.
            if (contactIndexes != null && contactIndexes.Any(contactId => !_abContactRepository.Exists(contactId.ToString())))
            {
                throw new ValidationException(ValidationMessages.ContactDoesNotExist);
            }

            // Only this usage's current contacts are removed, and only after every check passes;
            // contacts of other usages stay.
            Delete(documentIndex, contactUsage);
            // The helper builds the entries from the document, usage, contacts and job index; a
            // null result adds nothing.
            var entries = _documentTypeHelper.CreateDocumentContactEntries(documentIndex, contactUsage, contactIndexes, pjJobIndex);
            foreach (var entry in entries ?? Enumerable.Empty<PJDocumentContactEntry>())
            {
                _documentContactRepository.Add(entry.ToPJDocumentContact());
            }
        }
    }
}
