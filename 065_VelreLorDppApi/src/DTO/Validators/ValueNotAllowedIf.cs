/*
 * Validation attribute that rejects a value on a property while a named bool flag is true. It is
 * used for fields such as Index that a new record must leave unset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.DppApi.DTO.Validators
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ValueNotAllowedIf : ValidationAttribute
    {
        private string _otherPropertyName;

        public ValueNotAllowedIf(string otherPropertyName)
        {
            _otherPropertyName = otherPropertyName;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Passes when the flag is false or null, or when the value is unset. For example,
            // IsNewRFI true with Index 42 fails.
            if (ValidationHelper.IsFalse(_otherPropertyName, validationContext) || !ValidationHelper.HasValue(value))
            {
                return ValidationResult.Success; //No error as either the property has no value or we're not setting the appropriate value
            }

            string errorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidatorMessages.ValidationResultValueNotAllowedIfTrue, validationContext.DisplayName, _otherPropertyName);
            // A caller-supplied ErrorMessage replaces the formatted default, and the error is tied
            // to the member name.
            return new ValidationResult(string.IsNullOrWhiteSpace(ErrorMessage) ? errorMessage : ErrorMessage, new[] { validationContext.MemberName });
        }
    }
}
