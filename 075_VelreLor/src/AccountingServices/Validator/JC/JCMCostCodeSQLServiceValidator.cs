/*
 * Validates a cost code list request against SQL, throwing a ValidationException at the first
 * failure. The job must exist according to the job repository, and a given extra must belong to
 * that job according to the extra repository. Both repositories come in through the constructor
 * and are only read.
 */
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks that the job of a cost code list request exists and, where an extra is given, that the job has it.
    /// </summary>
    public class JCMCostCodeSQLServiceValidator : IJCMCostCodeSQLServiceValidator
    {
        private readonly IJCMExtraSQLRepository _extraRepository;
        private readonly IJCMJobSQLRepository _jobRepository;

        public JCMCostCodeSQLServiceValidator(IJCMExtraSQLRepository extraRepository, IJCMJobSQLRepository jobRepository)
        {
            _extraRepository = extraRepository;
            _jobRepository = jobRepository;
        }

        public void ValidateJobExtraForCostCode(JCMCostCodeListForPJFDTO request)
        {
            if (request == null)
                throw new ValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture,
                    ValidationMessages.NullInvalid, nameof(JCMCostCodeListForPJFDTO)));
            // With no job the request passes unless an extra is named, since an extra can't be
            // checked without its job. For example, a blank Job with Extra "01" throws, while both
            // blank simply returns.
            if (string.IsNullOrWhiteSpace(request.Job))
            {
                if (!string.IsNullOrWhiteSpace(request.Extra))
                    throw new ValidationException(string.Empty, string.Empty, ValidationMessages.JobNotProvidedForExtra);
                return;
            }
            // The job is looked up before the extra, so an unknown job reports JobDoesNotExist and
            // no extra lookup is made.
            if (!_jobRepository.Exists(request.Job))
                throw new ValidationException(string.Empty, string.Empty, ValidationMessages.JobDoesNotExist);
            // The short-circuit skips the extra query when no extra is given.
            if (!string.IsNullOrWhiteSpace(request.Extra)
                && !_extraRepository.CheckIfJobExtraExists(new JCJobDTO { Job = request.Job, Extra = request.Extra }))
                throw new ValidationException(string.Empty, string.Empty, ValidationMessages.ExtraNotValidForJob);
        }
    }
}
