using System;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Services
{
    /// <summary>
    /// RFI lists and counts read from SQL once the request is validated.
    /// </summary>
    public class PJRFISQLService : IPJRFISQLService
    {
        private readonly IPJRFISQLRepository _repository;
        private readonly IPJRFISQLServiceValidator _validator;

        public PJRFISQLService(IPJRFISQLRepository repository, IPJRFISQLServiceValidator validator)
        {
            _repository = repository;
            _validator = validator;
        }

        public RFI_List.EnhancedList GetRFIList(RFIListDTO request)
        {
            var errors = _validator.ValidateGet(request);
            if (errors.Any())
                throw new ArgumentException(string.Join("\r\n", errors));
            return _repository.GetRFIList(request);
        }

        public long GetRFICount(PJRFICountDTO pjRFICountDTO)
        {
            var errors = _validator.ValidateCount(pjRFICountDTO);
            if (errors.Any())
                throw new ArgumentException(string.Join("\r\n", errors));
            return _repository.GetRFICount(pjRFICountDTO);
        }
    }
}
