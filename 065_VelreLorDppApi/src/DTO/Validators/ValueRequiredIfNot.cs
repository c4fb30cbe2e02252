/*
 * Validation attribute that demands a value while a named bool flag is false or null. When paired
 * with ValueNotAllowedIf on the same flag, a property must be set for edits and unset for new
 * records.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.DppApi.DTO.Validators
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ValueRequiredIfNot : ValidationAttribute
    {
        private string _otherPropertyName;

        public ValueRequiredIfNot(string otherPropertyName)
        {
            // Blank flag names are rejected up front instead of failing later inside IsTrue.
            if (string.IsNullOrWhiteSpace(otherPropertyName))
            {
                throw new ArgumentNullException("otherPropertyName");
            }

            _otherPropertyName = otherPropertyName;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Passes when the flag is true or the value is set. For example, IsNewObservation
            // false with Index 0 fails.
            if (ValidationHelper.IsTrue(_otherPropertyName, validationContext) || ValidationHelper.HasValue(value))
            {
                return ValidationResult.Success; //No error as either the other property is true or the current property has a value
            }

            string errorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidatorMessages.ValidationResultValueRequiredIfFalse, validationContext.DisplayName, _otherPropertyName);
            return new ValidationResult(string.IsNullOrWhiteSpace(ErrorMessage) ? errorMessage : ErrorMessage, new[] { validationContext.MemberName });
        }
    }
}
