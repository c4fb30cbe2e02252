/*
 * Validation attribute that demands a value only while a named bool flag on the same object is
 * true, such as JcJob for a new field report.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.DppApi.DTO.Validators
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ValueRequiredIf : ValidationAttribute
    {
        private string _otherPropertyName;

        public ValueRequiredIf(string otherPropertyName)
        {
            // A blank flag name throws when the attribute instance is constructed, which happens
            // when the attribute is read through reflection.
            if (string.IsNullOrWhiteSpace(otherPropertyName))
            {
                throw new ArgumentNullException("otherPropertyName");
            }

            _otherPropertyName = otherPropertyName;
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Fails only when the flag is true and the value is unset. For example,
            // IsNewFieldReport true with JcJob null or empty fails.
            if (ValidationHelper.IsFalse(_otherPropertyName, validationContext) || ValidationHelper.HasValue(value))
            {
                return ValidationResult.Success; //No error as either the property has value or we're setting another property to false.
            }

            string errorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, ValidatorMessages.ValidationResultValueRequiredIfTrue, validationContext.DisplayName, _otherPropertyName);
            return new ValidationResult(string.IsNullOrWhiteSpace(ErrorMessage) ? errorMessage : ErrorMessage, new[] { validationContext.MemberName });
        }
    }
}
