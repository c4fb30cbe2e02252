/*
 * Returns every pay ID from the repository as a paged lookup with no filtering. The entities are
 * mapped to response DTOs, and the total is counted from the source before sorting and paging. So
 * TotalRowCount reports all pay IDs while List holds only the requested page.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using System.Linq;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRPayIDLookUpService : IPRPayIDLookUpService
    {
        private readonly IPRSPayRepository _repository;
        private readonly IPRSPayIdLookUpDataMapper _dataMapper;

        public PRPayIDLookUpService(IPRSPayRepository repository, IPRSPayIdLookUpDataMapper dataMapper)
        {
            _repository = repository;
            _dataMapper = dataMapper;
        }

        public LookupResponse<TimeEntryPayIdResponseDTO> GetPRSPayIds(TimeEntryPayIdRequestDTO dto)
        {
            var data = new LookupResponse<TimeEntryPayIdResponseDTO>();

            var payIdList = _repository.GetAll();

            data.List = _dataMapper.MapToList(payIdList);
            data.TotalRowCount = payIdList.Count();
            data.List = data.List.ApplySorting(dto);
            data.List = data.List.ApplyPaging(dto);
            return data;
        }
    }
}
