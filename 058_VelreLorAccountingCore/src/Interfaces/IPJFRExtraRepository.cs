using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJFRExtraRepository extends IEnhancedRepository for use with PJFRExtra object
    /// </summary>
    public interface IPJFRExtraRepository : IEnhancedRepository<PJFRExtra, PJFRExtraKey>
    {
        /// <summary>
        /// Returns all extras of one field report.
        /// </summary>
        IEnumerable<PJFRExtra> GetListByFieldReport(double fieldReportIndex);
        /// <summary>
        /// Removes every extra of the field report.
        /// </summary>
        void RemoveAllByFieldReport(double fieldReportIndex);
    }
}
