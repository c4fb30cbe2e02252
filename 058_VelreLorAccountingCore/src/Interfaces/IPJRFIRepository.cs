using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// RFIs can be reached by the composite key, by the numeric index or by an RFI number key.
    /// </summary>
    public interface IPJRFIRepository : IEnhancedRepository<PJRFI, PJRFIKey>
    {
        /// <summary>
        /// Gets the PJRFI object from the repository for the given rfiIndex
        /// </summary>
        /// <param name="rfiIndex">The rfiIndex for the PJRFI</param>
        /// <returns>the PJRFI for the given index</returns>
        PJRFI Get(double rfiIndex);

        /// <summary>
        /// Removes by the numeric index instead of by the composite key.
        /// </summary>
        void Remove(double rfiIndex);

        /// <summary>
        /// Returns one RFI for the number key; GetList below returns every match for the same kind
        /// of key.
        /// </summary>
        PJRFI Get(PJRFINumberKey key);

        /// <summary>
        /// Returns at most take RFIs from the start.
        /// </summary>
        IEnumerable<PJRFI> Get(int take);

        IEnumerable<PJRFI> GetList(PJRFINumberKey key);

        /// <summary>
        /// Returns up to take RFIs, starting from key.
        /// </summary>
        IEnumerable<PJRFI> Get(PJRFINumberKey key, int take);

        /// <summary>
        /// A null take places no cap on the count; skip rows are skipped first, then the rest are
        /// ordered by sortKey in sortDirection.
        /// </summary>
        IEnumerable<PJRFI> GetAll(int? take, int skip, SortDirection sortDirection, PJRFISortOptions sortKey);
    }
}
