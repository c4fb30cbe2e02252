/*
 * Contract for pricing grid-line checks on a change request: the save request, existing lines,
 * line values, document contacts and delete requests, plus the user-facing error message.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDCRGridLineServiceValidator
    {
        void ValidateSaveRequest(PJDCRPricingGridLineDTO request);

        /// <summary>
        /// Receives the loaded change request, its totals and the current detail-line count.
        /// Callers must load these before calling.
        /// </summary>
        void ValidateExistenceConcurrencyPricingMethod(PJDCRPricingGridLineDTO request, PJChangeRequest pjCREntity, PJChangeRequestTotal pjCRTotal, int detailLineCount);

        void ValidateExistingPricingLine(PJDCRPricingGridLineDTO request, PJChangeRequestDetail pjdExistingPricingLine);

        void ValidatePricingGridLineValues(PJChangeRequestDetail pjChangeRequestDetail);

        void ValidateDeletePricingGridLineRequest(PJCRDeleteDetailDTO request);

        void ValidateDocumentContactsForPricingLine(PJDCRPricingGridLineDTO request);

        string UserFacingErrorMessage(string message);
    }
}
