/*
 * Inserts or updates the address-book records tied to one company GUID: the company, its contact,
 * one address of a given type, and the names of its group members. Each record is fetched by ID.
 * If none exists, a new one is built; otherwise the stored one is changed. It is then queued as an
 * add or an update in the caller's EntityContainer. Nothing is saved here, so the caller must
 * persist the container afterwards.
 */
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using System;

namespace VelreLor.AcctgInfrastructure.Services
{
    internal class ABContactService
    {
        private readonly ABCompanyRepository _abCompanyRepository;
        private readonly ABContactRepository _abContactRepository;
        private readonly ABAddressRepository _abAddressRepository;
        private readonly ABGroupMemberRepository _abGroupMemberRepository;

        /// <summary>
        /// The interface arguments are cast to the concrete repository classes, so passing any
        /// other implementation throws InvalidCastException.
        /// </summary>
        public ABContactService(
            IABCompanyRepository abCompanyRepository,
            IABContactRepository abContactRepository,
            IABAddressRepository abAddressRepository,
            IABGroupMemberRepository abGroupMemberRepository)
        {
            _abCompanyRepository = (ABCompanyRepository)abCompanyRepository;
            _abContactRepository = (ABContactRepository)abContactRepository;
            _abAddressRepository = (ABAddressRepository)abAddressRepository;
            _abGroupMemberRepository = (ABGroupMemberRepository)abGroupMemberRepository;
        }

        public void UpdateContact(ABCompany associatedCompany, short contactType, ABAddress existingAddress, Guid abCompanyID, ref EntityContainer entities)
        {
            // The ID is stored in upper case so that a newly added company carries the same ID
            // form as the contact and address created below.
            associatedCompany.Contact_ID = abCompanyID.ToString().ToUpper();

            var company = _abCompanyRepository.Get(abCompanyID.ToString());
            var addingCompany = false;
            if (company == null)
            {
                addingCompany = true;
                // When no company is stored, the caller's object itself is queued for adding, so
                // the field copies that follow assign its values to itself.
                company = associatedCompany;
            }
            company.Company_Name = associatedCompany.Company_Name;
            company.Primary_Fax = associatedCompany.Primary_Fax;
            company.Primary_Phone = associatedCompany.Primary_Phone;
            company.Email_Address = associatedCompany.Email_Address;
            if (addingCompany)
            {
                entities.AddEntity(company, _abCompanyRepository);
            }
            else
            {
                entities.UpdateEntity(company, _abCompanyRepository);
            }

            var contact = _abContactRepository.Get(abCompanyID.ToString().ToUpper());
            var addingContact = false;
            if (contact == null)
            {
                addingContact = true;
                // A new contact takes the contactType passed in and starts active; an existing
                // contact keeps its stored type and inactive flag.
                contact = new ABContact
                {
                    Contact_ID = abCompanyID.ToString().ToUpper(),
                    Type = contactType,
                    Inactive = false
                };
            }
            // For example, the name "Acme" with location "East" gives "Acme (East)", and an empty
            // location gives just "Acme".
            contact.Contact_name = associatedCompany.Company_Name + AppendixInParens(associatedCompany.Location);
            if (addingContact)
            {
                entities.AddEntity(contact, _abContactRepository);
            }
            else
            {
                entities.UpdateEntity(contact, _abContactRepository);
            }

            // The key uses the address type of existingAddress, so only that one address type is
            // read or written, and existingAddress must not be null.
            var address = _abAddressRepository.Get(new ABAddressKey
            {
                ContactID = abCompanyID.ToString(),
                AddressType = existingAddress.AddressType
            });

            var addingAddress = false;
            if (address == null)
            {
                addingAddress = true;
                address = new ABAddress { ContactID = abCompanyID.ToString().ToUpper(), AddressType = existingAddress.AddressType };
            }
            // Every field is overwritten, including Address3, Address4 and Country, even when the
            // incoming values are null.
            address.Address1 = existingAddress.Address1;
            address.Address2 = existingAddress.Address2;
            address.Address3 = existingAddress.Address3;
            address.Address4 = existingAddress.Address4;
            address.City = existingAddress.City;
            address.State = existingAddress.State;
            address.PostalCode = existingAddress.PostalCode;
            address.Country = existingAddress.Country;
            if (addingAddress)
            {
                entities.AddEntity(address, _abAddressRepository);
            }
            else
            {
                entities.UpdateEntity(address, _abAddressRepository);
            }

            var groupMembers = _abGroupMemberRepository.GetByContactID(abCompanyID);

            foreach (var abGroupMember in groupMembers)
            {
                // A member whose name already equals the company name plus location is left as it is,
                // so only out-of-date members are queued for update.
                if (abGroupMember.Contact_Name != associatedCompany.Company_Name + AppendixInParens(associatedCompany.Location))
                {
                    abGroupMember.Contact_Name = associatedCompany.Company_Name + AppendixInParens(associatedCompany.Location);
                    entities.UpdateEntity(abGroupMember, _abGroupMemberRepository);
                }
            }
        }

        /// <summary>
        /// Returns " (x)" for a non-empty value x, and an empty string for null or empty, so no
        /// stray parentheses are added.
        /// </summary>
        private string AppendixInParens(string appendix)
        {
            if (!string.IsNullOrEmpty(appendix))
            {
                return " (" + appendix + ")";
            }
            return string.Empty;
        }

    }
}
