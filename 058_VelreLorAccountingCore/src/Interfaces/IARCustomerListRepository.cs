/*
 * Extends the non-generic IRepository with one query returning every ARCustomerList record, with
 * no key, filter or page size.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IARCustomerListRepository : IRepository
    {
        /// <summary>
        /// Retrieves all ARCustomerList
        /// </summary>
        /// <returns>ARCustomerList</returns>
        IEnumerable<ARCustomerList> GetAllARCustomerList();
    }
}
