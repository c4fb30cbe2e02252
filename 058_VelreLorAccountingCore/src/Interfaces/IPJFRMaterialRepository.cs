/*
 * Material rows of a field report: generic repository operations plus listing and bulk removal by
 * the report's double index.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRMaterialRepository : IEnhancedRepository<PJFRMaterial, PJFRMaterialKey>
    {
        IEnumerable<PJFRMaterial> GetListByFieldReport(double fieldReportIndex);

        void RemoveAllByFieldReport(double fieldReportIndex);
    }
}
