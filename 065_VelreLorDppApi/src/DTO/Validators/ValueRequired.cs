/*
 * Required check that uses HasValue instead of the base RequiredAttribute rule. As a result, zero
 * numbers and default dates fail, while whitespace-only strings and any bool pass.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.DppApi.DTO.Validators
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ValueRequired : RequiredAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (ValidationHelper.HasValue(value))
            {
                return ValidationResult.Success; //No error as property has a value.
            }

            string errorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidatorMessages.ValidationResultValueRequired, validationContext.DisplayName);
            // A caller-supplied ErrorMessage wins over the formatted default, and the error is
            // tied to the member name.
            return new ValidationResult(string.IsNullOrWhiteSpace(ErrorMessage) ? errorMessage : ErrorMessage, new[] { validationContext.MemberName });
        }
    }
}
