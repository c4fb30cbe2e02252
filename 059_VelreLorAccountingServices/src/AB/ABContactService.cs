/*
 * Reads and saves address book contacts together with their company, person, address and trade
 * records. The save methods first store the contact itself, which fixes its id and type. They then
 * stamp that id on each child record, store each child through one add-or-update helper, and
 * finally reload the whole contact through Get. The company, address and trade repositories are
 * Lazy, so each is created only when a call first uses it.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.AB.Interfaces;

namespace VelreLor.AccountingServices.AB
{
    /// <summary>
    /// Reads address book contacts, with their company and person records, through the contact,
    /// company and person repositories. The company repository is only resolved for company contacts.
    /// </summary>
    public class ABContactService : IABContactService
    {
        private readonly IABContactRepository _abContactRepository;
        private readonly Lazy<IABCompanyRepository> _abCompanyRepository;
        private readonly IABPersonRepository _abPersonRepository;

        private readonly Lazy<IABCompanyPersonAddressRepository> _abAddressRepository;
        private readonly Lazy<IABCompanyTradeRepository> _abTradeRepository;

        public ABContactService(IABContactRepository abContactRepository, Lazy<IABCompanyRepository> abCompanyRepository, IABPersonRepository abPersonRepository,
            Lazy<IABCompanyPersonAddressRepository> abAddressRepository, Lazy<IABCompanyTradeRepository> abTradeRepository)
        {
            _abContactRepository = abContactRepository;
            _abCompanyRepository = abCompanyRepository;
            _abPersonRepository = abPersonRepository;
            _abAddressRepository = abAddressRepository;
            _abTradeRepository = abTradeRepository;
        }

        public ABContactFull Get(string contactId)
        {
            // A null or empty id returns null before any repository is called; an unknown id also
            // ends in null.
            var contact = string.IsNullOrEmpty(contactId) ? null : _abContactRepository.Get(contactId);
            if (contact == null)
            {
                return null;
            }

            // The person record is fetched for every contact, but the company record only when
            // Type equals Company, so reading a person contact never creates the company
            // repository.
            return new ABContactFull
            {
                ABContact = contact,
                ABCompany = contact.Type == (short)AccountingCore.DTO.Enum.ABContactType.Company ? _abCompanyRepository.Value.Get(contactId) : null,
                ABPerson = _abPersonRepository.Get(contactId)
            };
        }

        public ABContactFull SaveCompany(ABContactFull company)
        {
            var contactId = SaveContact(company, AccountingCore.DTO.Enum.ABContactType.Company);
            // ABCompany must not be null here. Its id is set after SaveContact because a new
            // contact gets its id only there.
            company.ABCompany.Contact_ID = contactId;
            Save(_abCompanyRepository.Value, company.ABCompany);
            // A null trade list counts as empty, and the trade repository is created only when the
            // list has at least one item; SaveAddresses treats addresses the same way.
            foreach (var trade in company.ABCompanyTradeList ?? Enumerable.Empty<ABCompanyTrade>())
            {
                trade.Company_Contact_ID = contactId;
                Save(_abTradeRepository.Value, trade);
            }
            SaveAddresses(company, contactId);
            // The result is reloaded from the repositories, not taken from the object passed in.
            return Get(contactId);
        }

        public ABContactFull SavePerson(ABContactFull person)
        {
            var contactId = SaveContact(person, AccountingCore.DTO.Enum.ABContactType.Person);
            person.ABPerson.Contact_ID = contactId;
            Save(_abPersonRepository, person.ABPerson);
            SaveAddresses(person, contactId);
            return Get(contactId);
        }

        /// <summary>
        /// Stores the contact record under its id, or under a new upper-case GUID when it has none, and returns the id.
        /// </summary>
        private string SaveContact(ABContactFull full, AccountingCore.DTO.Enum.ABContactType type)
        {
            var contact = full.ABContact;
            // A contact with an empty id gets a new upper-case, hyphenated 36-character GUID. A
            // non-empty id is kept, so that contact is updated.
            if (string.IsNullOrEmpty(contact.Contact_ID))
            {
                contact.Contact_ID = Guid.NewGuid().ToString().ToUpper();
            }
            // The type is always overwritten with the caller's choice, so saving a stored company
            // contact through SavePerson turns it into a person.
            contact.Type = (short)type;
            Save(_abContactRepository, contact);
            return contact.Contact_ID;
        }

        private void SaveAddresses(ABContactFull full, string contactId)
        {
            foreach (var address in full.ABCompanyPersonAddress ?? Enumerable.Empty<ABCompanyPersonAddress>())
            {
                address.Contact_ID = contactId;
                Save(_abAddressRepository.Value, address);
            }
        }

        private static void Save<TEntity, TKey>(IEnhancedRepository<TEntity, TKey> repository, TEntity entity) where TEntity : IEntityBase<TKey>
        {
            // Exists is checked on PrimaryKey, read after the caller has set the contact id.
            if (repository.Exists(entity.PrimaryKey))
            {
                repository.Update(entity);
            }
            else
            {
                repository.Add(entity);
            }
        }
    }
}
