/*
 * Validates field report reads, using the PJ job service for job existence and the field report
 * repository for report existence. Count, list and unsent-to-payroll requests return message lists
 * through the private ValidateJob, and the list request adds the shared paging check. The field
 * report index checks throw a ValidationException built by
 * PJDCommitmentChangeOrderSQLServiceValidator.Invalid. ValidateFRIDExists calls ValidateGet first,
 * so a non-positive index throws without a repository read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.DTO;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks field report reads: the field report exists, and list, count and unsent-to-payroll
    /// requests name an existing job and valid paging.
    /// </summary>
    public class PJFieldReportSQLServiceValidator : IPJFieldReportSQLServiceValidator
    {
        private readonly IPJMJobSQLService _jobService;
        private readonly IPJFieldReportSQLRepository _repository;

        public PJFieldReportSQLServiceValidator(IPJMJobSQLService jobService, IPJFieldReportSQLRepository repository)
        {
            _jobService = jobService;
            _repository = repository;
        }

        public IEnumerable<string> ValidateCount(PJFieldReportCountDTO request)
        {
            // A null request returns one message at once instead of running the job check.
            if (request == null)
                return new[] { string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFieldReportCountDTO)) };
            return ValidateJob(request.Job);
        }

        /// <summary>
        /// The repository's read throws when no field report has this index.
        /// </summary>
        public void ValidateFRIDExists(double FRID)
        {
            ValidateGet(FRID);
            // The fetched report is discarded; all that matters is whether the read throws
            // InvalidOperationException, which is turned into FieldReportDoesNotExist. Other
            // exception types pass through unchanged.
            try
            {
                _repository.GetFieldReport(FRID);
            }
            catch (InvalidOperationException)
            {
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.FieldReportDoesNotExist, nameof(FRID));
            }
        }

        public void ValidateGet(double FRID)
        {
            // This failure also uses FieldReportDoesNotExist, so indexes such as 0 or -3 read as a
            // missing report.
            if (FRID <= 0)
                throw PJDCommitmentChangeOrderSQLServiceValidator.Invalid(ValidationMessages.FieldReportDoesNotExist, nameof(FRID));
        }

        public IEnumerable<string> ValidateRequest(FieldReportListDTO request)
        {
            if (request == null)
                return new[] { string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(FieldReportListDTO)) };
            // The job messages are copied into a new list so paging errors can be appended. A
            // blank job with take -1 returns two messages.
            var errors = new List<string>(ValidateJob(request.Job));
            PJMJobSQLServiceValidator.AddPagingErrors(errors, request.Skip, request.Take);
            return errors;
        }

        public IEnumerable<string> ValidateUnsentToPayrollRequest(string job)
        {
            return ValidateJob(job);
        }

        private IEnumerable<string> ValidateJob(string job)
        {
            var errors = new List<string>();
            // The else skips the service call for a blank job, so at most one message comes back.
            if (string.IsNullOrWhiteSpace(job))
                errors.Add(ValidationMessages.InvalidJob);
            else if (!_jobService.CheckIfJobExist(job))
                errors.Add(ValidationMessages.JobDoesNotExist);
            return errors;
        }
    }
}
