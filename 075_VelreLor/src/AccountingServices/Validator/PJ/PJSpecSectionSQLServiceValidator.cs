/*
 * Collects messages for a spec section list request. Every check after the null test runs, so
 * several messages can come back at once.
 */
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks a spec section list request: given, for a job, with valid paging.
    /// </summary>
    public class PJSpecSectionSQLServiceValidator : IPJSpecSectionSQLServiceValidator
    {
        public IEnumerable<string> ValidateGet(JobSpecSectionListDTO key)
        {
            var errors = new List<string>();
            if (key == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(JobSpecSectionListDTO)));
                return errors;
            }
            // A missing index and one of 0 or less both give InvalidJob. The comparison on a
            // nullable int is false when there is no value, hence the separate HasValue test.
            if (!key.JobIndex.HasValue || key.JobIndex <= 0)
                errors.Add(ValidationMessages.InvalidJob);
            // Zero is allowed for skip and take; only negative values add a message.
            if (key.Skip < 0)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Skip"));
            if (key.Take < 0)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Take"));
            return errors;
        }
    }
}
