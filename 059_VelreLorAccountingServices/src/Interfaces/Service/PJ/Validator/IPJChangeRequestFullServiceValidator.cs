/*
 * Contract for change request checks: existence and fetch by index, delete through a DTO, and the
 * detail tab DTO, whose check returns the PJChangeRequest.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJChangeRequestFullServiceValidator
    {
        void Exist(double index);

        void ValidateGet(double changeRequestIndex);

        void ValidateChangeRequestDelete(PJDChangeRequestDeleteDTO entity);

        PJChangeRequest ValidateCRDetailTabDto(PJDCRDetailTabDTO detailTabDto);
    }
}
