/*
 * Serves RFI lists and counts, each after its own validator check. A non-empty error list becomes
 * one ArgumentException before the repository is touched.
 */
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
            SQLServiceErrors.ThrowIfAny(_validator.ValidateGet(request));
            return _repository.GetRFIList(request);
        }

        public long GetRFICount(PJRFICountDTO pjRFICountDTO)
        {
            // The count has its own check, ValidateCount, separate from the ValidateGet used for
            // the list.
            SQLServiceErrors.ThrowIfAny(_validator.ValidateCount(pjRFICountDTO));
            return _repository.GetRFICount(pjRFICountDTO);
        }
    }
}
