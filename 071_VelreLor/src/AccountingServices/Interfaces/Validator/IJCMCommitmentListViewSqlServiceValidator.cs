/*
 * Validates DTOs for commitment advanced search and commitment item search. Both methods return
 * void, so neither yields a list of messages.
 */
using VelreLor.AccountingCore.DTO;


namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IJCMCommitmentListViewSQLServiceValidator
    {
        void ValidateAdvancedSearch(JCMCommitmentAdvancedSearchDTO dto);

        void ValidateCommitmentItemSearch(JCMCommitmentItemSearchDTO dto);
    }
}
