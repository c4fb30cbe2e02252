using System.Collections.Generic;

using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Defines a AR Repository used for direct interface with AR Flat Files
    /// </summary>
    public interface IARMasterRepository
    {
        /// <summary>
        /// Counts only active customers, unlike GetAllARCustomers.
        /// </summary>
        int GetActiveCustomerCount();

        /// <summary>
        /// Returns the GL subset for all customers, not full customer records.
        /// </summary>
        IEnumerable<ARCustomerGLSubset> GetAllARCustomers();

        /// <summary>
        /// Takes an exclusive lock on the customer record
        /// </summary>
        /// <param name="customer">Name of customer to lock</param>
        /// <returns>Boolean success</returns>
        bool LockCustomer(string customer);

        /// <summary>
        /// Unlocks a previously locked customer record
        /// </summary>
        /// <returns>Boolean success</returns>
        bool UnlockCustomer();
    };
}
