/*
 * Both searches are checked the same way, by throwing. A null DTO raises a ValidationException
 * built by the shared Invalid helper on PJDCommitmentChangeOrderSQLServiceValidator. Otherwise
 * skip, take and sort direction go through that class's ValidatePaging, which throws at the first
 * bad value.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks commitment searches: given, with valid paging and sort direction.
    /// </summary>
    public class JCMCommitmentListViewSQLServiceValidator : IJCMCommitmentListViewSQLServiceValidator
    {
        public void ValidateAdvancedSearch(JCMCommitmentAdvancedSearchDTO dto)
        {
            if (dto == null)
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.NullInvalid, nameof(JCMCommitmentAdvancedSearchDTO));
            // Paging rules live in one helper, so a change to ValidatePaging changes both searches
            // here.
            PJDCommitmentChangeOrderSQLServiceValidator.ValidatePaging(dto.Skip, dto.Take, dto.SortDirection);
        }

        public void ValidateCommitmentItemSearch(JCMCommitmentItemSearchDTO dto)
        {
            if (dto == null)
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.NullInvalid, nameof(JCMCommitmentItemSearchDTO));
            PJDCommitmentChangeOrderSQLServiceValidator.ValidatePaging(dto.Skip, dto.Take, dto.SortDirection);
        }
    }
}
