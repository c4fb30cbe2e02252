/*
 * Validates a spec section list request, reads the job's spec sections by job index, and returns
 * only each section's code and description.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// Lists the spec sections of a job once the request is validated.
    /// </summary>
    public class PJSpecSectionSQLService : IPJSpecSectionSQLService
    {
        private readonly IPJSpecSectionSQLRepository _repository;
        private readonly IPJSpecSectionSQLServiceValidator _validator;

        public PJSpecSectionSQLService(IPJSpecSectionSQLRepository repository, IPJSpecSectionSQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public IEnumerable<PJSpecSectionForList> GetList(JobSpecSectionListDTO request)
        {
            SQLServiceErrors.ThrowIfAny(_validator.ValidateGet(request));
            // The rows are projected to PJSpecSectionForList and copied into a list here. The
            // caller gets a finished list rather than a query that would run again each time it is
            // enumerated.
            return _repository.GetListByJobIndex(request)
                .Select(s => new PJSpecSectionForList { SpecSection = s.Spec_Section, Description = s.Description }).ToList();
        }
    }
}
