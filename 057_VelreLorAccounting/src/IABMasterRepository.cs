using System.Collections.Generic;

using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Repository used for direct interface with AB Flat Files
    /// </summary>
    public interface IABMasterRepository
    {
        // Flat File Data Access

        // AB Flat File Get methods

        IEnumerable<IABContact> GetABContactsbyContactName(string contactName, bool bIncludeInactive);

        int GetABContactCount();    // used for optimization of certain cases rather than using extra Linq operator

        /// <summary>
        /// All three lookups take the contact's GUID as a string, not a name.
        /// </summary>
        IABContact GetABContact(string abContactGUID);
        
        /// <summary>
        /// Same GUID as GetABContact, returned as the company form of the contact.
        /// </summary>
        IABCompany GetABCompany(string abContactGUID);
        
        IABPerson GetABPerson(string abContactGUID);
    }
}
