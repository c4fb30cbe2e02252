/*
 * Declares address book lookups: person, company and combined contact searches driven by an
 * AdvancedSearchDTO, a contact view row by id, and a job contact advanced search.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.ALLAREL.dbo;
namespace VelreLor.AccountingServices.AB.Interfaces
{
    public interface IAddressBookSQLService
    {
        PersonContactReturn SearchPersonContacts(AdvancedSearchDTO dto);

        CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO dto);

        ABM_MASTER__CONTACT_VIEW GetContactById(string contact_id);
        
        PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO dto);

        JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO dto);
    }
}
