using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AR distribution access. Add expects every field of the entity to be filled in. The invoice
    /// query can throw an IsamExceptionWrapper when the sort index file and the data file have
    /// fallen out of step, so callers should be prepared to handle it.
    /// </summary>
    public interface IARDistributionRepository
    {
        /// <summary>
        /// Function to add an ARDistribution to the System
        /// All fields of the entity must be filled in
        /// </summary>
        /// <param name="dist">ARDistribution, all fields must be filled</param>
        void Add(ARDistribution dist);

        /// <summary>
        /// Function to retrieve all ARDistribution objects for the given invoice
        /// Will throw an IsamExceptionWrapper if SortIndexFile and DataFile 
        /// are out of synch
        /// </summary>
        /// <returns>IEnumerable of every ARDistribution for the invoice</returns>        
        IEnumerable<ARDistribution> GetAllDistributionsForInvoice(ARStatusKey invoiceKey);

        /// <summary>
        /// Populates itemalpha record names, if available 
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        IList<string> GetItemAlphaList(string fieldName);
    }
}
