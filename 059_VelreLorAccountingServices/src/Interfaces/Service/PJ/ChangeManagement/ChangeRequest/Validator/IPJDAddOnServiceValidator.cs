/*
 * Contract for checking add-on line requests before delete or save. The delete check returns the
 * owning PJChangeRequest, and UserFacingErrorMessage turns a message into a shown one.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDAddOnServiceValidator
    {
        PJChangeRequest ValidateDeleteAddOnGridLineRequest(PJCRDeleteAddOnDTO request);

        void ValidateSaveAddOnGridLineRequest(PJDCRAddOnGridLineDTO request);

        string UserFacingErrorMessage(string message);
    }
}
