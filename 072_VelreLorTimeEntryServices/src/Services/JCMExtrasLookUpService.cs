/*
 * Returns job extras for time entry. After the request is validated, every extra row is mapped,
 * optionally limited to one Job, then sorted and paged according to the request. TotalRowCount
 * reflects every row from the repository, counted before the Job filter.
 */
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;

namespace VelreLor.TimeEntryServices.Services
{
    public class JCMExtrasLookUpService : IJCMExtrasLookUpService
    {
        private readonly IJCMExtraRepository _repository;
        private readonly IJCMExtrasLookUpServiceValidator _validator;
        private readonly IJCMExtrasLookUpDataMapper _dataMapper;

        public JCMExtrasLookUpService(IJCMExtraRepository repository, IJCMExtrasLookUpServiceValidator validator, IJCMExtrasLookUpDataMapper dataMapper)
        {
            _dataMapper = dataMapper;
            _repository = repository;
            _validator = validator;
        }

        public LookupResponse<TimeEntryExtrasResponseDTO> GetJCMExtras(TimeEntryExtrasRequestDTO dto)
        {
            // The validator's return, if any, is not used here, so it can only stop the lookup by
            // throwing.
            _validator.ValidateList(dto);

            var response = new LookupResponse<TimeEntryExtrasResponseDTO>();
            var extraList = _repository.GetAll();

            response.List = _dataMapper.MapToList(extraList).ToList();
            response.TotalRowCount = extraList.Count();

            // A null or empty Job skips filtering. Otherwise Job is matched ignoring case, so
            // "j-10" keeps "J-10" rows, and rows with a null Job drop out.
            if(!string.IsNullOrEmpty(dto.Job))
            {
                response.List = response.List.Where(x => dto.Job.Equals(x.Job, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            }

            response.List = response.List.ApplySorting(dto);
            response.List = response.List.ApplyPaging(dto);
            return response;
        }
    }
}
