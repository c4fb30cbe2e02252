/*
 * Declares the validation of a change request's save DTO, beside what IPJCRValidator declares for
 * change request entities.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDCRSaveChangeRequestTabServiceValidator : IPJCRValidator<PJChangeRequest, PJChangeRequestKey>
    {
        void Validate(PJDBaseChangeRequestDTO dto);
    }
}
