/*
 * Validates tag list searches with null, Skip and Take checks, plus a sort direction limited to
 * Ascending or Descending. The checks run in order and the first failure throws. Each
 * ValidationException is built with two empty strings ahead of the formatted message, through a
 * three-argument constructor.
 */
using System.Globalization;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// TagValidator for the service layer
    /// </summary>
    public class TagSQLServiceValidator : ITagSQLServiceValidator
    {
        /// <summary>
        /// Validate for the Tag list
        /// </summary>
        public void ValidateGetList(TagSearchDTO dto)
        {
            if (dto == null)
            {
                // The null check comes first so the property reads below cannot dereference null.
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, "TagSearchDTO"));
            }
            // Zero is allowed for Skip and Take; only negatives throw.
            if (dto.Skip < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid, "Skip"));
            }
            if (dto.Take < 0)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid, "Take"));
            }
            // Any enum value other than the two named members, such as one cast from an integer,
            // is rejected.
            if (dto.SortDirection != SortDirection.Ascending && dto.SortDirection != SortDirection.Descending)
            {
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.Invalid, "Sort Direction"));
            }
        }
    }
}
