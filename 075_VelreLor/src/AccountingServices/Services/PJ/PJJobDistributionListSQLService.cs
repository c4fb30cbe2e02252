/*
 * Checks a job distribution list request and then lists the job's distribution lists from the
 * repository.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists the distribution lists of a job once the request is validated.
    /// </summary>
    public class PJJobDistributionListSQLService : IPJJobDistributionListSQLService
    {
        private readonly IPJJobDistributionListSQLRepository _repository;
        private readonly IPJJobDistributionListSQLServiceValidator _validator;

        public PJJobDistributionListSQLService(IPJJobDistributionListSQLRepository repository, IPJJobDistributionListSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO dto)
        {
            // The validator also hands back a job index through this out variable, but the method
            // doesn't use it; the original dto goes to the repository. Any validator errors become
            // one ArgumentException through ThrowIfAny before the read.
            double jobIndex;
            SQLServiceErrors.ThrowIfAny(_validator.ValidateRequest(dto, out jobIndex));
            return _repository.GetListOfDLsByJob(dto);
        }
    }
}
