using System.Collections.Generic;
using Sage.Data.MetaData;
using VelreLor.AccountingCore.Entities;
using VelreLor.Accounting.Domain;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IARCustomerGLSubsetService contains methods that validate and specifically gather data from the 
    /// subset of AR Customer records needed for General Ledger.  Care should be used 
    /// the data used is data needed for AR and may not match data present in the AB.
    /// </summary>
    public interface IARCustomerGLSubsetService
    {
        /// <summary>
        /// Returns all customers; the list can be passed to DoesCustomerExist.
        /// </summary>
        IEnumerable<ARCustomerGLSubset> GetAllCustomers();

        /// <summary>
        /// Returns the customer fields needed for card payments.
        /// </summary>
        IEnumerable<ARCustomerFieldsForSPS> GetAllARCustomerDetail();
        
        /// <summary>
        /// The key is passed by ref, so callers must expect it to change.
        /// </summary>
        bool GetCustomerForSPSByKey(ref string key, IPaymentsObject payment);

        /// <summary>
        /// The customer id is passed by ref, so callers must expect it to change.
        /// </summary>
        bool DoesCustomerExist(IEnumerable<ARCustomerGLSubset> customers, ref string customer);

        /// <summary>
        /// Find customer record on the database and attempt to lock that customer.  Will return true if successful
        /// and false if not.
        /// </summary>
        /// <returns>Success or failure, True or False</returns>
        bool LockCustomer(string customer);

        /// <summary>
        /// Takes no customer, so it releases whichever customer LockCustomer locked.
        /// </summary>
        bool UnlockCustomer();
    }
}
