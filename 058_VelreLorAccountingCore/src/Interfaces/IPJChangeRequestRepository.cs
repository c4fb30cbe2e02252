/*
 * Extends the enhanced change request repository with lookups by RFI, by change order, and by job
 * index and sequence. It also adds a sorted, paged listing per job, last-number lookup, note
 * saving, DTO-driven removal and a read with a lock.
 */
using System.Collections.Generic;

using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJChangeRequestRepository extends IEnhancedRepository for use with PJChangeRequest object
    /// </summary>
    public interface IPJChangeRequestRepository : IEnhancedRepository<PJChangeRequest, PJChangeRequestKey>
    {
        PJChangeRequest GetByRFI(double jobIndex, double rfiIndex);
        IEnumerable<PJChangeRequest> GetListByChangeOrderIndex(double coIndex);
        PJChangeRequest GetByJobIndexAndSequence(double jobindex, double sequence);
        IEnumerable<PJChangeRequest> GetByJobIndexAndSequence(double jobindex);
        /// <summary>
        /// take is nullable and skip is an offset; together they page through one job's requests in
        /// the order chosen by sortOption.
        /// </summary>
        IEnumerable<PJChangeRequest> Get(double jobindex, PJChangeRequestSortOptionsByJob sortOption, int? take, int skip);
        string GetLastNumber(double entityIndex);
        PJDCRChangeRequestNotesSaveOutputDTO SaveNotes(PJDCRChangeRequestNotesSaveDTO notesSaveDTO);
        PJChangeRequest Remove(PJDChangeRequestDeleteDTO deleteDTO);
        PJChangeRequest GetWithLock(PJChangeRequestKey key);
    }
}
