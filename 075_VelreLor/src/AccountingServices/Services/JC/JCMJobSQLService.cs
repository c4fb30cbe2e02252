/*
 * Reads jobs from SQL in three forms: a list of jobs with their descriptions, job address rows
 * passed straight through, and the settings of one job. Only the settings read is validated,
 * throwing through SQLServiceErrors when the validator reports errors.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Jobs, job addresses and job settings read from SQL.
    /// </summary>
    public class JCMJobSQLService : IJCMJobSQLService
    {
        private readonly IJCMJobSQLRepository _repository;
        private readonly IJCMJobSQLServiceValidator _validator;

        public JCMJobSQLService(IJCMJobSQLRepository repository, IJCMJobSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public IEnumerable<JCMJobForList> GetJobs()
        {
            // Only Job and Description are copied from each row, and ToList materializes the list
            // here.
            return _repository.GetList().Select(j => new JCMJobForList { Job = j.Job, Description = j.Description }).ToList();
        }

        public IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO jcmJobListDTO)
        {
            // There is no validation here, and the list DTO goes to the repository as given.
            return _repository.GetJobAddressList(jcmJobListDTO);
        }

        public JCM_MASTER__JOB_SETTINGS GetJobSettings(string jcJob)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateJobSettingsExist(jcJob));
            return _repository.GetJobSettings(jcJob);
        }
    }
}
