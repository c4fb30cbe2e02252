using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJFREquipmentRepository extends IEnhancedRepository for use with PJFREquipment object
    /// </summary>
    public interface IPJFREquipmentRepository : IEnhancedRepository<PJFREquipment, PJFREquipmentKey>
    {
        /// <summary>
        /// Returns all equipment rows of one field report.
        /// </summary>
        IEnumerable<PJFREquipment> GetListByFieldReport(double fieldReportIndex);
        /// <summary>
        /// Removes every equipment row of the field report.
        /// </summary>
        void RemoveAllByFieldReport(double fieldReportIndex);
    }
}
