/*
 * Checks a category lookup request before it runs. It rejects a null request, then a missing Job
 * or Cost_Code, and only then queries the repositories: the job first, then the extra when one is
 * given, then the cost code. Each check throws on its first failure, so later lookups never run
 * once one fails.
 */
namespace VelreLor.TimeEntryServices.Validators
{
    using System;

    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Interfaces;
    using VelreLor.AccountingCore.Models;
    using VelreLor.AccountingCore.DTO;
    using Interfaces.Validators;
    using VelreLor.AccountingCore.Properties;

    /// <summary>
    /// Category Lookup Service Validator class.
    /// </summary>
    public class JCMCategoriesLookUpServiceValidator : IJCMCategoriesLookUpServiceValidator
    {
        private readonly IJCMJobRepository _jcmJobRepository;
        private readonly IJCMCostCodeRepository _jcmCostCodeRepository;
        private readonly IJCMExtraRepository _jcmExtraRepository;

        public JCMCategoriesLookUpServiceValidator(IJCMJobRepository jcmJobRepository, IJCMCostCodeRepository jcmCostCodeRepository, IJCMExtraRepository jcmExtraRepository)
        {
            _jcmJobRepository = jcmJobRepository;
            _jcmCostCodeRepository = jcmCostCodeRepository;
            _jcmExtraRepository = jcmExtraRepository;
        }

        public void ValidateList(TimeEntryCategoryRequestDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(ValidationMessages.PassedArgumentNull);
            }

            if (string.IsNullOrEmpty(dto.Job))
            {
                throw new ValidationException(ValidationMessages.JobIsRequiredInCategories);
            }

            if (string.IsNullOrEmpty(dto.Cost_Code))
            {
                throw new ValidationException(ValidationMessages.CostCodeIsRequiredInCategories);
            }

            // The job lookup comes before the extra and cost code lookups, so an unknown job is
            // reported as such rather than as a missing extra or cost code.
            var jcmJob = _jcmJobRepository.Get(new JCMJobKey { Job = dto.Job });
            if (jcmJob == null)
            {
                throw new ValidationException(ValidationMessages.JobDoesNotExist);
            }

            if (!string.IsNullOrEmpty(dto.Extra))
            {
                var jcmExtra = _jcmExtraRepository.Get(new JCMExtraKey { Job = dto.Job, Extra = dto.Extra });
                if (jcmExtra == null)
                {
                    throw new ValidationException(ValidationMessages.ExtraDoesNotExist);
                }
            }

            // The key is built from whatever Extra holds, including null or empty, so a request
            // without an extra searches for the cost code under that bare value.
            var jcmCostCode = _jcmCostCodeRepository.Get(new JCMCostCodeKey { Job = dto.Job, Extra = dto.Extra, CostCode = dto.Cost_Code });
            if (jcmCostCode == null)
            {
                throw new ValidationException(ValidationMessages.CostCodeDoesNotExist);
            }
        }
    }
}
