/*
 * Returns messages for a job key. A blank key yields InvalidJob without touching the repository;
 * otherwise the repository is asked whether the job has settings. An empty list means the job
 * passed.
 */
using System.Collections.Generic;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Validator
{
    /// <summary>
    /// Checks that a job is given and has settings in SQL.
    /// </summary>
    public class JCMJobSQLServiceValidator : IJCMJobSQLServiceValidator
    {
        private readonly IJCMJobSQLRepository _repository;

        public JCMJobSQLServiceValidator(IJCMJobSQLRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<string> ValidateJobSettingsExist(string key)
        {
            var errors = new List<string>();
            // The else keeps a blank key from reaching the query, so at most one message is
            // returned.
            if (string.IsNullOrWhiteSpace(key))
                errors.Add(ValidationMessages.InvalidJob);
            else if (!_repository.CheckIfJobSettingsExist(key))
                errors.Add(ValidationMessages.JobDoesNotExist);
            return errors;
        }
    }
}
