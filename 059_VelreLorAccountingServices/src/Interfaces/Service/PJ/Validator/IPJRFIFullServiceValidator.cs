/*
 * Declares void checks for existence, get, delete and save of RFI records; delete takes a DTO
 * rather than the key.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJRFIFullServiceValidator
    {
        void Exists(PJRFIKey key);
        void ValidateDelete(PJRFIDeleteDTO rfiDeleteDTO);
        void ValidateGet(PJRFIKey key);
        void ValidateSave(PJRFISave entity);
    }
}
