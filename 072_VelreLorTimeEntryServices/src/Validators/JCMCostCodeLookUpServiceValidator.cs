/*
 * Checks a cost code lookup request: the job must be given and must exist. When an extra is named,
 * the job's Extras setting must not be value 1 of JCM_Track_Extras, and the extra must exist for
 * that job. The cost code itself is not checked here.
 */
namespace VelreLor.TimeEntryServices.Validators
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingCore.Enums.JC;
    using VelreLor.AccountingCore.DTO;
    using Interfaces.Validators;
    using VelreLor.AccountingCore.Properties;

    using System;

    /// <summary>
    /// JCM Cost Code Lookup Service Validator class.
    /// </summary>
    public class JCMCostCodeLookUpServiceValidator : IJCMCostCodeLookUpServiceValidator
    {
        private readonly IJCMJobRepository _repository;
        /// <summary>
        /// Lazy, so the extra repository is only created when a request names an extra on a job
        /// that passes the tracking check.
        /// </summary>
        private readonly Lazy<IJCMExtraRepository> _extraRepository;

        public JCMCostCodeLookUpServiceValidator(IJCMJobRepository repository, Lazy<IJCMExtraRepository> extraRepository)
        {
            _repository = repository;
            _extraRepository = extraRepository;
        }

        public void ValidateList(TimeEntryCostCodeRequestDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            if (string.IsNullOrEmpty(dto.Job))
            {
                throw new ValidationException(ValidationMessages.JobIsRequiredInCostCodes);
            }

            var jcmJob = this._repository.Get(new JCMJobKey { Job = dto.Job });
            if (jcmJob == null)
            {
                throw new ValidationException(ValidationMessages.JobDoesNotExist);
            }

            if (!string.IsNullOrEmpty(dto.Extra))
            {
                // The tracking check runs before the extra lookup, so an extra on such a job is
                // rejected without touching the extra repository.
                if (((JCM_Track_Extras)jcmJob.Extras).Equals((JCM_Track_Extras)1))
                {
                    throw new ValidationException(ValidationMessages.ExtraSpecifiedNotTrackedOnJob);
                }

                var jcmExtra = this._extraRepository.Value.Get(new JCMExtraKey { Extra = dto.Extra, Job = dto.Job });
                if (jcmExtra == null)
                {
                    throw new ValidationException(ValidationMessages.ExtraDoesNotExist);
                }
            }
        }
    }
}
