using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// A repository to query the PJJobList view
    /// </summary>
    public interface IPJJobListRepository : IRepository<PJJobList, double>
    {
        /// <summary>
        /// Gets all PJJoblist objects.
        /// </summary>
        /// <returns>All PJJoblist objects.</returns>
        IEnumerable<PJJobList> GetAllPJJobList();

        /// <summary>
        /// Returns true if the Job given exists.
        /// </summary>
        /// <param name="job">The name of the job to search for.</param>
        /// <returns>True if the job exists, false otherwise.</returns>
        bool PJJobExists(string job);
    }
}
