/*
 * Validates PJ job keys and job searches against the PJ job repository. ValidateGet holds the
 * blank-key rule that ValidateJobExists and the string ValidateJobSettingsExist build on, and they
 * query the repository only when that rule passes. Most members return message lists;
 * ValidateJobExists instead hands its list to SQLServiceErrors.ThrowIfAny. AddPagingErrors is the
 * shared skip and take check that other PJ validators call.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks PJ job keys, that jobs and their settings exist in SQL, and job search criteria.
    /// </summary>
    public class PJMJobSQLServiceValidator : IPJJobSQLServiceValidator
    {
        private readonly IPJMJobSQLRepository _repository;

        public PJMJobSQLServiceValidator(IPJMJobSQLRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<string> ValidateGet(string key)
        {
            var errors = new List<string>();
            if (string.IsNullOrWhiteSpace(key))
                errors.Add(ValidationMessages.InvalidJob);
            return errors;
        }

        public void ValidateJobExists(string Job)
        {
            var errors = ValidateGet(Job).ToList();
            // The repository is asked only when the key passed ValidateGet, so a blank job yields
            // InvalidJob alone and never a second message.
            if (!errors.Any() && !_repository.CheckIfJobExist(Job))
                errors.Add(ValidationMessages.JobDoesNotExist);
            SQLServiceErrors.ThrowIfAny(errors);
        }

        /// <summary>
        /// The numeric overload has no range check, so 0 or a negative job goes straight to the
        /// repository.
        /// </summary>
        public IEnumerable<string> ValidateJobSettingsExist(double job)
        {
            var errors = new List<string>();
            if (!_repository.CheckIfJobSettingsExist(job))
                errors.Add(ValidationMessages.JobDoesNotExist);
            return errors;
        }

        public IEnumerable<string> ValidateJobSettingsExist(string key)
        {
            var errors = ValidateGet(key).ToList();
            if (!errors.Any() && !_repository.CheckIfJobSettingsExist(key))
                errors.Add(ValidationMessages.JobDoesNotExist);
            return errors;
        }

        public IEnumerable<string> ValidateSearch(JobSearchDTO criteria)
        {
            var errors = new List<string>();
            if (criteria == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(JobSearchDTO)));
                return errors;
            }
            // A non-null criteria is checked for paging only.
            AddPagingErrors(errors, criteria.Skip, criteria.Take);
            return errors;
        }

        /// <summary>
        /// A keyword is searched in the named columns, so it needs at least one.
        /// </summary>
        public IEnumerable<string> ValidateAdvancedSearch(JobAdvancedSearchDTO criteria)
        {
            var errors = new List<string>();
            if (criteria == null)
            {
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(JobAdvancedSearchDTO)));
                return errors;
            }
            // This uses IsNullOrEmpty, not IsNullOrWhiteSpace, so a keyword of spaces still needs
            // search columns. With no keyword, missing columns pass.
            if (!string.IsNullOrEmpty(criteria.Keyword) && (criteria.SearchColumns == null || !criteria.SearchColumns.Any()))
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, nameof(criteria.SearchColumns)));
            AddPagingErrors(errors, criteria.Skip, criteria.Take);
            return errors;
        }

        /// <summary>
        /// A negative skip or take is an error; the PJ list validators share this check.
        /// </summary>
        internal static void AddPagingErrors(List<string> errors, int skip, int take)
        {
            // Both checks run, so skip -1 and take -1 give two messages, while zero passes. These
            // messages use NotValid, whereas the throwing ValidatePaging uses Invalid.
            if (skip < 0)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, "Skip"));
            if (take < 0)
                errors.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NotValid, "Take"));
        }
    }
}
