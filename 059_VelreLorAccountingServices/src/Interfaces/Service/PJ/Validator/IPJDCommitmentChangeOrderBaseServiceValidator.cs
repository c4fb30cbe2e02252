/*
 * Contract with a single check for a commitment change order save DTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJDCommitmentChangeOrderBaseServiceValidator
    {
        void ValidateSave(PJDCommitmentChangeOrderSaveDTO dto);
    }
}
