using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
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
                throw Invalid(ValidationMessages.NullInvalid, nameof(JCMCommitmentAdvancedSearchDTO));
            ValidatePaging(dto.Skip, dto.Take, dto.SortDirection);
        }

        public void ValidateCommitmentItemSearch(JCMCommitmentItemSearchDTO dto)
        {
            if (dto == null)
                throw Invalid(ValidationMessages.NullInvalid, nameof(JCMCommitmentItemSearchDTO));
            ValidatePaging(dto.Skip, dto.Take, dto.SortDirection);
        }

        private static void ValidatePaging(int skip, int take, SortDirection sortDirection)
        {
            if (skip < 0)
                throw Invalid(ValidationMessages.Invalid, "Skip");
            if (take < 0)
                throw Invalid(ValidationMessages.Invalid, "Take");
            if (sortDirection != SortDirection.Ascending && sortDirection != SortDirection.Descending)
                throw Invalid(ValidationMessages.Invalid, "Sort Direction");
        }

        private static ValidationException Invalid(string message, string name)
        {
            return new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, message, name));
        }
    }
}
