using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJFREventRepository extends IEnhancedRepository for use with PJFREvent object
    /// </summary>
    public interface IPJFREventRepository : IEnhancedRepository<PJFREvent, PJFREventKey>
    {
        // Place any extension methods for the PJFREvent object in this interface file.
        IEnumerable<PJFREvent> GetListByFieldReport(double fieldReportIndex);
        /// <summary>
        /// Removes every event of the field report, the counterpart of GetListByFieldReport above.
        /// </summary>
        void RemoveAllByFieldReport(double fieldReportIndex);
    }
}
