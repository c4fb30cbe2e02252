/*
 * Declares the add validation of contract items for its callers.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.CN.Interfaces
{
    public interface ICNContractItemServiceValidator
    {
        void ValidateForAdd(CNContractItemForAdd contractItemToAdd);
    }
}
