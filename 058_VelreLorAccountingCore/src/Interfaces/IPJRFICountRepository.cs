using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Keyed by the numeric RFI index, which also serves as the paging start bound.
    /// </summary>
    public interface IPJRFICountRepository : IRepository<PJRFICount, double>
    {
        /// <summary>
        /// Retrieves every PJRFICount object defined.
        /// </summary>
        /// <returns>Every PJRFICount object</returns>
        IEnumerable<PJRFICount> Get();

        /// <summary>
        /// Retrieves every PJRFICount defined after (and including) the given key
        /// </summary>
        /// <param name="key">The rfiIndex to create a minimum bound for PJRFICounts</param>
        /// <returns></returns>
        IEnumerable<PJRFICount> Get(double key, int take);
    }
}
