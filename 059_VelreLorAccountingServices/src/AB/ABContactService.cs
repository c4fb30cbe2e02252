using System;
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

        public ABContactService(IABContactRepository abContactRepository, Lazy<IABCompanyRepository> abCompanyRepository, IABPersonRepository abPersonRepository)
        {
            _abContactRepository = abContactRepository;
            _abCompanyRepository = abCompanyRepository;
            _abPersonRepository = abPersonRepository;
        }

        public ABContactFull Get(string contactId)
        {
            var contact = string.IsNullOrEmpty(contactId) ? null : _abContactRepository.Get(contactId);
            if (contact == null)
            {
                return null;
            }

            return new ABContactFull
            {
                ABContact = contact,
                ABCompany = contact.Type == (short)AccountingCore.DTO.Enum.ABContactType.Company ? _abCompanyRepository.Value.Get(contactId) : null,
                ABPerson = _abPersonRepository.Get(contactId)
            };
        }
    }
}
