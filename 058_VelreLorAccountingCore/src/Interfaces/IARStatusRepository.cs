using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AR status (invoice) repository offering lookup by key, add and update, plus a list of the
    /// open invoices for one customer; it has no remove.
    /// </summary>
    public interface IARStatusRepository
    {
        /// <summary>
        /// This Function will retrieve an ARStatus entity with key to find
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>        
        ARStatus Get(ARStatusKey key);

        /// <summary>
        /// This function gets all the open invoices for a specific customer
        /// </summary>
        /// <param name="customer"></param>
        /// <returns></returns>
        IEnumerable<ARStatus> GetAllOpenInvoicesForCustomer(string customer);

        /// <summary>
        /// This function updates an Entity in the data set
        /// </summary>
        /// <param name="entity"></param>
        void Update(ARStatus entity);

        /// <summary>
        /// This function adds an Entity to the data set
        /// </summary>
        /// <param name="entity"></param>
        void Add(ARStatus entity);
    }
}
