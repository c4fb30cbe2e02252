using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.AB.Interfaces
{
    /// <summary>
    /// Address book contact lookup by contact id, with its company and person records, and the quick add of a company or person contact.
    /// </summary>
    public interface IABContactService
    {
        ABContactFull Get(string contactId);

        /// <summary>
        /// Adds or updates a company contact with its company record, addresses and trades; returns it as stored.
        /// </summary>
        ABContactFull SaveCompany(ABContactFull company);

        /// <summary>
        /// Adds or updates a person contact with its person record and addresses; returns it as stored.
        /// </summary>
        ABContactFull SavePerson(ABContactFull person);
    }
}
