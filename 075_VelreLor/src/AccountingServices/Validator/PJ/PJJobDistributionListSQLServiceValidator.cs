/*
 * Collects messages for a job distribution list request and also returns its job index through an
 * out parameter, so the caller gets the index from the same call.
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
    /// Checks a job distribution list request: given, for a job, with a valid sort direction. Hands back the job index.
    /// </summary>
    public class PJJobDistributionListSQLServiceValidator : IPJJobDistributionListSQLServiceValidator
    {
        public IEnumerable<string> ValidateRequest(PJJobDistributionListDTO request, out double jobIndex)
        {
            var errors = new List<string>();
            // The out value must be assigned on every path; a null request leaves it at 0.
            jobIndex = 0;
            if (request == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJJobDistributionListDTO)));
                return errors;
            }
            // The index is handed back even when it fails, so JobIndex -2 returns -2 together with
            // InvalidJob.
            jobIndex = request.JobIndex;
            if (jobIndex <= 0)
                errors.Add(ValidationMessages.InvalidJob);
            if (request.SortDirection != SortDirection.Ascending && request.SortDirection != SortDirection.Descending)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, "Sort Direction"));
            return errors;
        }
    }
}
