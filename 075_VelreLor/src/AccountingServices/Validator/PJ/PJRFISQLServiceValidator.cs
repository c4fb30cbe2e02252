/*
 * Collects messages for RFI list and count requests, which share a job index check that asks the
 * PJ job service only when an index is given. The list request adds the shared paging check from
 * PJMJobSQLServiceValidator; the count request has no paging.
 */
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks RFI list and count requests: given, for an existing job when one is named, with valid
    /// paging.
    /// </summary>
    public class PJRFISQLServiceValidator : IPJRFISQLServiceValidator
    {
        private readonly IPJMJobSQLService _jobService;

        public PJRFISQLServiceValidator(IPJMJobSQLService jobService)
        {
            _jobService = jobService;
        }

        public IEnumerable<string> ValidateGet(RFIListDTO request)
        {
            if (request == null)
                return new[] { string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(RFIListDTO)) };
            // The job messages are copied into a list so paging errors can be appended after them.
            var errors = new List<string>(ValidateJobIndex(request.JobIndex));
            PJMJobSQLServiceValidator.AddPagingErrors(errors, request.Skip, request.Take);
            return errors;
        }

        public IEnumerable<string> ValidateCount(PJRFICountDTO request)
        {
            if (request == null)
                return new[] { string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJRFICountDTO)) };
            return ValidateJobIndex(request.JobIndex);
        }

        /// <summary>
        /// No job index means all jobs.
        /// </summary>
        private IEnumerable<string> ValidateJobIndex(int? jobIndex)
        {
            var errors = new List<string>();
            // A given index of 0 or less is not range checked and goes to the service as it is.
            if (jobIndex.HasValue && !_jobService.CheckIfJobExist(jobIndex.Value))
                errors.Add(ValidationMessages.JobDoesNotExist);
            return errors;
        }
    }
}
