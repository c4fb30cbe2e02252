/*
 * Job lookups read from the repository. The settings and search reads first check the request, and
 * any validator errors are turned into one ArgumentException by SQLServiceErrors.ThrowIfAny. The
 * existence checks run no validator. GetRFIDefaultSettings is built on GetJobSettings(string), so
 * it gets the same validation and throws in the same way when that check fails.
 */
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// PJ jobs and their settings read from SQL: existence checks, settings, RFI defaults and searches.
    /// </summary>
    public class PJMJobSQLService : IPJMJobSQLService
    {
        private readonly IPJMJobSQLRepository _repository;
        private readonly IPJJobSQLServiceValidator _validator;

        public PJMJobSQLService(IPJMJobSQLRepository repository, IPJJobSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public bool CheckIfJobExist(double jobIndex)
        {
            // The index overload runs no check of its own and leaves the answer entirely to the
            // repository.
            return _repository.CheckIfJobExist(jobIndex);
        }

        public bool CheckIfJobExist(string job)
        {
            // A null, empty or whitespace job returns false without a repository call. For
            // example, "  " gives false.
            return !string.IsNullOrWhiteSpace(job) && _repository.CheckIfJobExist(job);
        }

        /// <summary>
        /// The job's RFI days to respond (0 when unset) and default "to" contact.
        /// </summary>
        public PJJobRFISettings GetRFIDefaultSettings(string jobId)
        {
            var settings = GetJobSettings(jobId);
            // A job with no RFI_Days_to_Respond gets 0 days. RFI_Default_To is copied as it is,
            // including null.
            return new PJJobRFISettings { RFIDaysToRespond = settings.RFI_Days_to_Respond ?? 0, RFIDefaultTo = settings.RFI_Default_To };
        }

        public PJM_MASTER__JOB_SETTINGS GetJobSettings(string job)
        {
            // If the validator reports that the settings are missing, ThrowIfAny throws before the
            // repository is read.
            SQLServiceErrors.ThrowIfAny(_validator.ValidateJobSettingsExist(job));
            return _repository.GetJobSettings(job);
        }

        public PJM_MASTER__JOB_SETTINGS GetJobSettings(double jobIndex)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateJobSettingsExist(jobIndex));
            return _repository.GetJobSettings(jobIndex);
        }

        public PJM_MASTER__JOB_SETTINGS.EnhancedList Search(JobSearchDTO criteria)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateSearch(criteria));
            return _repository.Search(criteria);
        }

        public PJJobAdvancedSearch.EnhancedList JobAdvancedSearch(JobAdvancedSearchDTO searchDTO)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateAdvancedSearch(searchDTO));
            return _repository.JobAdvancedSearch(searchDTO);
        }
    }
}
