using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks a commitment change order detail search: given, for a commitment change order, with valid paging and sort direction.
    /// </summary>
    public class PJDCommitmentChangeOrderDetailSQLServiceValidator : IPJDCommitmentChangeOrderDetailSQLServiceValidator
    {
        public void ValidateSearch(PJDCommitmentChangeOrderDetailListSearchDTO dto)
        {
            if (dto == null)
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.NullInvalid, nameof(PJDCommitmentChangeOrderDetailListSearchDTO));
            if (dto.commitmentCOIndex <= 0)
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.Invalid, "Commitment CO Index");
            PJDCommitmentChangeOrderSQLServiceValidator.ValidatePaging(dto.Skip, dto.Take, dto.SortDirection);
        }
    }
}
