/*
 * Two checks of the same job and cost code fields that report failures differently. ValidateGet
 * gathers messages into a list and returns it. ValidateCheckCategory throws a ValidationException
 * at the first failure and also requires a category.
 */
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks category list and category check requests: given, with a job, a cost code and (for the check) a category.
    /// </summary>
    public class JCMCategorySqlServiceValidator : IJCMCategorySqlServiceValidator
    {
        public IEnumerable<string> ValidateGet(JCMCategoryListForPJFDTO key)
        {
            var errors = new List<string>();
            // A null key returns at once with one message, so the field checks below never
            // dereference it.
            if (key == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(JCMCategoryListForPJFDTO)));
                return errors;
            }
            if (string.IsNullOrWhiteSpace(key.Job))
                errors.Add(ValidationMessages.InvalidJob);
            // The message is formatted with the rejected value itself, which is null, empty or
            // whitespace here, so the value shows blank in the text.
            if (string.IsNullOrWhiteSpace(key.CostCode))
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.CostCodeNotValid, key.CostCode));
            return errors;
        }

        public void ValidateCheckCategory(CheckCategoryDTO request)
        {
            // Checks stop at the first failure, so a request missing both job and cost code
            // reports only the job. The two empty strings ahead of each message are left blank.
            if (request == null)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, nameof(CheckCategoryDTO)));
            if (string.IsNullOrWhiteSpace(request.Job))
                throw new ValidationException(string.Empty, string.Empty, ValidationMessages.InvalidJob);
            if (string.IsNullOrWhiteSpace(request.CostCode))
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.CostCodeNotValid, request.CostCode));
            if (string.IsNullOrWhiteSpace(request.Category))
                throw new ValidationException(string.Empty, string.Empty, ValidationMessages.CategoryRequired);
        }
    }
}
