/*
 * Returns every union from the repository as a paged lookup with no filtering. The entities are
 * mapped to response DTOs and counted from the source, then sorted and paged by the request. So
 * TotalRowCount is the full union count while List holds one page.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using System.Linq;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRSUnionLookUpService : IPRSUnionLookUpService
    {
        private readonly IPRSUnionLookUpDataMapper _dataMapper;
        private readonly IPRSUnionRepository _repository;

        public PRSUnionLookUpService(IPRSUnionLookUpDataMapper dataMapper, IPRSUnionRepository repository)
        {
            _dataMapper = dataMapper;
            _repository = repository;
        }


        public LookupResponse<TimeEntryUnionResponseDTO> GetPRSUnions(TimeEntryUnionRequestDTO dto)
        {
            var data = new LookupResponse<TimeEntryUnionResponseDTO>();

            var unionList = _repository.GetAll();

            data.List = _dataMapper.MapToList(unionList).ToList();
            data.TotalRowCount = unionList.Count();
            data.List = data.List.ApplySorting(dto);
            data.List = data.List.ApplyPaging(dto);
            return data;
        }
    }
}
