using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository of ARCustomerAddress records, as ARCustomerAddressRepository implements it.
    /// </summary>
    public interface IARCustomerAddressRepository : IRepository<ARCustomerAddress, string>
    {
        /// <summary>
        /// The customer address whose AB company is the given one, or null.
        /// </summary>
        ARCustomerAddress GetCustomerFromABContact(string abCompanyGuid);
    }
}
