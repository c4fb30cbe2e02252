namespace VelreLor.TimeEntryServices.Validators
{
    using System;
    using AccountingCore.DTO;
    using AccountingCore.Models;
    using Interfaces.Validators;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Represents the lookup service validator for the PRS Union Local entity.
    /// </summary>
    public class PRSUnionLocalLookUpServiceValidator : IPRSUnionLocalLookUpServiceValidator
    {
        /// <summary>
        /// Validates the parameters for the Time Entry PRSUnionLocal lookup.
        /// </summary>
        /// <param name="dto">The time entry PRSUnionLocal request parameters.</param>
        /// <exception cref="ArgumentNullException">The model is null</exception>
        /// <exception cref="ValidationException">The Union ID model property is null or empty</exception>
        public void ValidateList(TimeEntryUnionLocalRequestDTO dto)
        {
            // Union local lookups need only the union ID; a null request is rejected first.
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }
            // An empty string fails the same as null.
            if (string.IsNullOrEmpty(dto.Union_ID))
            {
                throw new ValidationException(ValidationMessages.UnionIDRequired);
            }
        }
    }
}
