/*
 * Generic contract: one Validate call per DTO type, returning nothing.
 */
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IValidator<TDto>
    {
        void Validate(TDto dto);
    }
}
