/*
 * Validates a search DTO for commitment change orders; returns void.
 */
using VelreLor.AccountingCore.DTO;


namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJDCommitmentChangeOrderSQLServiceValidator
    {
        void ValidateSearch(PJDCommitmentChangeOrderListSearchDTO dto);
    }
}
