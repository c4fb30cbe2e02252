/*
 * Declares checks for address book input: a job contact advanced search DTO, a contact id, and a
 * search DTO with its view type.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.AB.Interfaces
{
    public interface IAddressBookSQLServiceValidator
    {
        void ValidateAdvancedSearch(JCLAdvancedSearchDTO dto);

        void ValidateContactId(string contact_Id);

        void ValidateSearchRequest(AdvancedSearchDTO dto, string ABViewType);
    }
}
