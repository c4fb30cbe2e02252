using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Stand-alone vendor contract with no base repository, so it exposes only add, get by key and
    /// a lookup that goes through the address book company id.
    /// </summary>
    public interface IAPVendorRepository
    {
        /// <summary>
        /// This function will add an entity
        /// </summary>
        /// <param name="entity"></param>
        void Add(APVendor entity);

        /// <summary>
        /// This function will retrieve an entity
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        APVendor Get(string key);

        /// <summary>
        /// This function will retrieve an entity from ABcontact fields
        /// </summary>
        /// <param name="abCompanyGuid"></param>
        /// <returns></returns>
        APVendor GetVendorFromABContact(string abCompanyGuid);
    }
}
