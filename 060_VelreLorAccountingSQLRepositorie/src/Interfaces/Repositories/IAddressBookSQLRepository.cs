using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Contact search repository interface.
    /// </summary>
    public interface IAddressBookSQLRepository
    {
        /// <summary>
        /// Searches the person contacts.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Person records.</returns>
        PersonContactReturn SearchPersonContacts(AdvancedSearchDTO dto);

        /// <summary>
        /// Searches the company contacts.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Company records.</returns>
        CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO dto);

        /// <summary>
        /// Searches the person company contacts.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>Integrated records.</returns>
        PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO dto);

        /// <summary>
        /// Gets the contact by id.
        /// </summary>
        /// <param name="contact_id">The contact identifier.</param>
        /// <returns>ABM_MASTER__CONTACT_VIEW</returns>
        ABM_MASTER__CONTACT_VIEW GetContactById(string contact_id);

        /// <summary>
        /// Advanced Search by Search Term.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>JobContactAdvancedList.EnhancedList</returns>
        JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO dto);
    }
}
