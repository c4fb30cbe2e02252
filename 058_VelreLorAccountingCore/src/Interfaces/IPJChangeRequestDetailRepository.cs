/*
 * Extends the enhanced change request detail repository with lookup and bulk removal by the parent
 * change request index, either for all of its details or for a listed subset.
 */
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJChangeRequestDetailRepository extends IEnhancedRepository for use with PJChangeRequestDetail object
    /// </summary>
    public interface IPJChangeRequestDetailRepository : IEnhancedRepository<PJChangeRequestDetail, PJChangeRequestDetailKey>
    {
        IEnumerable<PJChangeRequestDetail> GetByChangeRequestIndex(double changeRequestIndex);
        IList<PJChangeRequestDetail> RemoveMany(double changeRequestIndex);
        /// <summary>
        /// This overload limits removal to the listed detail indexes within that change request.
        /// </summary>
        void RemoveMany(double changeRequestIndex, IEnumerable<double> changeRequestDetailIndexes);
    }
}
