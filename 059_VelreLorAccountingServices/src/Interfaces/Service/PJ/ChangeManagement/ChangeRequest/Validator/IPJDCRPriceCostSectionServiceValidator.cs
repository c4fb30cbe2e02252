/*
 * Contract for checking a price-and-cost section save. Besides the error list, it hands back the
 * loaded change request, totals, details and add-ons as out values for the caller to reuse.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDCRPriceCostSectionServiceValidator
    {
        IList<ErrorDTO> ValidateSavePriceCostSection(PJCRSavePriceCostSectionDTO request, out PJChangeRequest changeRequest, out PJChangeRequestTotal total, out IEnumerable<PJChangeRequestDetail> details, out IEnumerable<PJDAddOn> addOns);
    }
}
