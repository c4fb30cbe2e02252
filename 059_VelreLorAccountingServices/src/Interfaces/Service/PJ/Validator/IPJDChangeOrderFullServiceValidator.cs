/*
 * Contract for change order checks: one before fetching by index, one before saving a DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJDChangeOrderFullServiceValidator
    {
        void ValidateGet(double coIndex);

        void ValidateSave(PJDChangeOrderSaveDTO dto);
    }
}
