/*
 * Validates a search DTO for commitment change order details; returns void.
 */
using VelreLor.AccountingCore.DTO;


namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IPJDCommitmentChangeOrderDetailSQLServiceValidator
    {
        void ValidateSearch(PJDCommitmentChangeOrderDetailListSearchDTO dto);
    }
}
