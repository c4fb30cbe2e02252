using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository for address book persons; besides the inherited key lookup, Get takes the contact
    /// id as a string.
    /// </summary>
    public interface IABPersonRepository : IEnhancedRepository<ABPerson, ABPersonKey>
    {
        /// <summary>
        /// This function retrieves a particular ABPerson entity, given its primary key
        /// </summary>
        /// <param name="contact_id">The Contact primary key value</param>
        ABPerson Get(string contact_id);

    }
}
