using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists the extras of a job once the request is validated, and tells whether an extra may be added to a job.
    /// </summary>
    public class JCMExtraSQLService : IJCMExtraSQLService
    {
        private readonly IJCMExtraSQLRepository _repository;
        private readonly IJCMJobSQLRepository _jobRepository;
        private readonly IJCMExtraSqlServiceValidator _validator;

        public JCMExtraSQLService(IJCMExtraSQLRepository repository, IJCMJobSQLRepository jobRepository, IJCMExtraSqlServiceValidator validator)
        {
            _repository = repository;
            _jobRepository = jobRepository;
            _validator = validator;
        }

        public IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(JCMExtraListDTO request)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateGet(request));
            return _repository.GetListByJobId(request);
        }

        public IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(string jcJob)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateGet(jcJob));
            return _repository.GetListByJobId(jcJob);
        }

        /// <summary>
        /// True when the job exists and does not have the extra yet.
        /// </summary>
        public bool ValidateJobAndNewExtra(string jcJob, string extra)
        {
            return _jobRepository.Exists(jcJob)
                && !_repository.CheckIfJobExtraExists(new JCJobDTO { Job = jcJob, Extra = extra });
        }
    }
}
