using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Exceptions;
using VelreLor.AccountingCore.Interfaces.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    /// <summary>
    /// Validates a DTO of type TDto.
    /// </summary>
    public interface IValidator<TDto>
    {
        void Validate(TDto dto);
    }
}
