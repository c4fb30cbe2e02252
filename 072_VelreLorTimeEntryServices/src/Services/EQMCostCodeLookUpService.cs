/*
 * Builds a lookup of equipment cost-code memo rows for time entry. It reads every memo row from
 * the repository, maps the rows to response DTOs, optionally keeps one equipment value, then sorts
 * and pages by the request. TotalRowCount is taken from the full repository result before the
 * equipment filter, so it can exceed the length of the filtered list.
 */
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;

namespace VelreLor.TimeEntryServices.Services
{
    public class EQMCostCodeLookUpService : IEQMCostCodeLookUpService
    {
        private readonly IEQMCostCodeLookUpDataMapper _lookUpDataMapper;
        private readonly IEQMCostCodeMemoRepository _eqmCostCodeMemoRepository;

        public EQMCostCodeLookUpService(IEQMCostCodeMemoRepository eqmCostCodeMemoRepository, IEQMCostCodeLookUpDataMapper lookUpDataMapper)
        {
            _eqmCostCodeMemoRepository = eqmCostCodeMemoRepository;
            _lookUpDataMapper = lookUpDataMapper;
        }

        public LookupResponse<TimeEntryEQCostCodeResponseDTO> GetList(TimeEntryEQCostCodeRequestDTO dto)
        {
            var response = new LookupResponse<TimeEntryEQCostCodeResponseDTO>();
            // The whole set is read here, and the next two lines use this same result for both the
            // mapped list and the count.
            var eqmCostCodeMemo = _eqmCostCodeMemoRepository.GetAll();
            response.List = _lookUpDataMapper.MapToList(eqmCostCodeMemo);
            response.TotalRowCount = eqmCostCodeMemo.Count();

            // A null or empty Equipment leaves the list unfiltered.
            if (!string.IsNullOrEmpty(dto.Equipment))
            {
                // Compares upper-cased copies, so "ab" matches "AB". A row with a null Equipment
                // does not match.
                response.List = response.List.Where(x => x.Equipment != null && x.Equipment.ToUpperInvariant().Equals(dto.Equipment.ToUpperInvariant())).ToList();
            }

            // Sorting runs before paging, and both take their settings from the request dto, so
            // the page is cut from the already ordered list.
            response.List = response.List.ApplySorting(dto);
            response.List = response.List.ApplyPaging(dto);
            return response;
        }
    }
}
