namespace VelreLor.TimeEntryServices.Validators
{
    using System;
    using AccountingCore.DTO;
    using AccountingCore.Models;
    using Interfaces.Validators;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Represents the lookup service validator for the PRS Union Class entity.
    /// </summary>
    public class PRSUnionClassLookUpServiceValidator : IPRSUnionClassLookUpServiceValidator
    {
        /// <summary>
        /// Validates the parameters for the Time Entry PRSUnionClass lookup.
        /// </summary>
        /// <param name="dto">The time entry PRSUnionClass request parameters.</param>
        /// <exception cref="ArgumentNullException">The model is null</exception>
        /// <exception cref="ValidationException">The Union ID model property is null or empty</exception>
        /// <exception cref="ValidationException">The Union Local model property is null or empty</exception>
        public void ValidateList(TimeEntryUnionClassRequestDTO dto)
        {
            // Union class lookups need both the union ID and the union local; they are checked in
            // that order, so a request missing both reports only the union ID.
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            if (string.IsNullOrEmpty(dto.Union_ID))
            {
                throw new ValidationException(ValidationMessages.UnionIDRequired);
            }

            if (string.IsNullOrEmpty(dto.Union_Local))
            {
                throw new ValidationException(ValidationMessages.UnionLocalRequired);
            }
        }
    }
}
