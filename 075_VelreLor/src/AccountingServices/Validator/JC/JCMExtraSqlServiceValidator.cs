/*
 * Two ValidateGet overloads that collect messages rather than throw. One accepts any non-null
 * extra list DTO without looking at its fields. The other requires a job that is not null, empty
 * or whitespace. An empty list means the input passed.
 */
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks an extra list request: it is given, or its job is.
    /// </summary>
    public class JCMExtraSqlServiceValidator : IJCMExtraSqlServiceValidator
    {
        public IEnumerable<string> ValidateGet(JCMExtraListDTO key)
        {
            var errors = new List<string>();
            if (key == null)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(JCMExtraListDTO)));
            return errors;
        }

        public IEnumerable<string> ValidateGet(string job)
        {
            var errors = new List<string>();
            if (string.IsNullOrWhiteSpace(job))
                errors.Add(ValidationMessages.InvalidJob);
            return errors;
        }
    }
}
