/*
 * Checks an extras lookup request: the job must be given and must exist, and extras must not be
 * ruled out either by the cost control settings record or by the job's own Extras setting.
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
    /// JCM Extras Lookup Service Validator class.
    /// </summary>
    public class JCMExtrasLookUpServiceValidator : IJCMExtrasLookUpServiceValidator
    {
        private readonly IJCCostControlSettingsRepository _jcSettingsRepository;
        private readonly IJCMJobRepository _jobRepository;

        public JCMExtrasLookUpServiceValidator(IJCCostControlSettingsRepository jcSettingsRepository, IJCMJobRepository jobRepository)
        {
            _jcSettingsRepository = jcSettingsRepository;
            _jobRepository = jobRepository;
        }

        public void ValidateList(TimeEntryExtrasRequestDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            if (string.IsNullOrEmpty(dto.Job))
            {
                throw new ValidationException(ValidationMessages.JobIsRequiredInExtras);
            }

            var jcmJob = _jobRepository.Get(new JCMJobKey { Job = dto.Job });
            if (jcmJob == null)
            {
                throw new ValidationException(ValidationMessages.JobDoesNotExist);
            }

            // Either source alone is enough to reject. If the settings record with key 0 or the
            // job has Extras equal to value 1 of JCM_Track_Extras, the request fails even when the
            // other allows extras. The settings record is read on every call, after the job
            // lookup.
            if (((JCM_Track_Extras)_jcSettingsRepository.Get(0).Track_Extras).Equals((JCM_Track_Extras)1) || ((JCM_Track_Extras)jcmJob.Extras).Equals((JCM_Track_Extras)1))
            {
                throw new ValidationException(ValidationMessages.JobNotConfiguredToTrackExtras);
            }
        }
    }
}
