using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service handling Change Request GridLines(PricingGridLine in this case) operation
    /// </summary>
    public interface IPJDCRGridLineService
    {
        /// <summary>
        /// Saves one pricing line taken from the DTO.
        /// </summary>
        void SavePricingGridLine(PJDCRPricingGridLineDTO request);

        /// <summary>
        /// Delete the PricingGridLine provided by contractItem, costCode and PhaseCode
        /// </summary>
        void DeletePricingGridLine(PJCRDeleteDetailDTO request);

        /// <summary>
        /// Builds an unsaved pricing line with defaults for the change request.
        /// </summary>
        PJDCRPricingGridLineDTO NewPricingGridLine(double changeRequestIndex);

        void UpdateDocumentContacts(IList<PJChangeRequestDetail> pjCRDetailList, PJDCRPricingGridLineDTO pricingLineDTO);

        /// <summary>
        /// Recomputes totals from the old and new detail lists plus the add-ons, then saves them.
        /// </summary>
        void CalculateTotalsAndSave(PJChangeRequest pjChangeRequestEntity, IEnumerable<PJChangeRequestDetail> pjCRDetailList, IEnumerable<PJChangeRequestDetail> originalDetailList, IEnumerable<PJDAddOn> pjCRAddOnList, PJChangeRequestTotal pjCRTotal);
    }
}
