using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service handling Price and Cost Section saving operation
    /// </summary>
    public interface IPJDCRPriceCostSectionService
    {
        /// <summary>
        /// Returns errors rather than throwing.
        /// </summary>
        IEnumerable<ErrorDTO> SavePriceCostSection(PJCRSavePriceCostSectionDTO request);
    }
}
