/*
 * Sits between callers and the address book repository: each public method first passes its input
 * to the validator, which throws ValidationException on bad input, and only then forwards the same
 * input to the matching repository call and returns its result unchanged. The three contact
 * searches differ only in which view name they pass to the validator, so column checks are made
 * against that view's columns.
 */
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Repositories;
using Sage.ALLAREL.dbo;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static VelreLor.AccountingServices.AB.AddressBookSQLServiceValidator;

namespace VelreLor.AccountingServices.AB
{
    public class AddressBookSQLService : IAddressBookSQLService
    {
        private IAddressBookSQLRepository _repository;
        private IAddressBookSQLServiceValidator _validator;
        /// <summary>
        /// Both collaborators are resolved from the container once, at construction, and reused for
        /// every call.
        /// </summary>
        public AddressBookSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IAddressBookSQLRepository>();
            _validator = container.Resolve<IAddressBookSQLServiceValidator>();
        }

        public CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO dto)
        {
            // The view name passed here is the enum member's name, which the validator compares
            // against the same ToString values to choose a column set.
            _validator.ValidateSearchRequest(dto, AB_SUDA_ViewType.ABCompanyView.ToString());
            return _repository.SearchCompanyContacts(dto);
        }

        public PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO dto)
        {
            _validator.ValidateSearchRequest(dto, AB_SUDA_ViewType.ABPersonCompanyView.ToString());
            return _repository.SearchPersonCompanyContacts(dto);
        }

        public PersonContactReturn SearchPersonContacts(AdvancedSearchDTO dto)
        {
            _validator.ValidateSearchRequest(dto, AB_SUDA_ViewType.ABPersonView.ToString());
            return _repository.SearchPersonContacts(dto);
        }

        public ABM_MASTER__CONTACT_VIEW GetContactById(string contact_id)
        {
            _validator.ValidateContactId(contact_id);
            ABM_MASTER__CONTACT_VIEW result = _repository.GetContactById(contact_id);
            // A well-formed GUID that matches no contact comes back from the repository as null
            // and is turned into the same exception type as a validation failure, so callers never
            // receive null.
            if (result == null)
            {
                List<string> msgs = new List<string>{ string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Contact") };
                throw new ValidationException(string.Empty, string.Empty, msgs.ToList());
            }
            return result;
        }

        public JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO dto)
        {
            _validator.ValidateAdvancedSearch(dto);
            return _repository.AdvancedSearch(dto);
        }
    }
}
