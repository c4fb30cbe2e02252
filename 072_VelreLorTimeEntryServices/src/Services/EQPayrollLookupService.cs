/*
 * Returns the equipment list for payroll time-entry lookups. Every equipment row is mapped to a
 * DTO, optionally narrowed to one Status, then sorted and paged from the request. TotalRowCount
 * counts all repository rows, not those left after the status filter.
 */
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;

namespace VelreLor.TimeEntryServices.Services
{
    public class EQPayrollLookupService : IEQPayrollLookupService
    {
        private readonly IEQMEquipmentLookUpDataMapper _lookUpDataMapper;
        private readonly IEQEquipmentRepository _repository;
        public EQPayrollLookupService(IEQEquipmentRepository repository, IEQMEquipmentLookUpDataMapper lookUpDataMapper)
        {
            _lookUpDataMapper = lookUpDataMapper;
            _repository = repository;
        }

        public LookupResponse<TimeEntryEquipmentResponseDTO> GetList(TimeEntryEquipmentRequestDTO dto)
        {
            var returnObj = new LookupResponse<TimeEntryEquipmentResponseDTO>();
            var equipmentList = _repository.GetAll();
            returnObj.List = _lookUpDataMapper.MapToList(equipmentList).ToList();
            returnObj.TotalRowCount = equipmentList.Count();

            // Skipped when Status is null or empty. The comparison ignores case under the
            // invariant culture, so "active" keeps a row whose Status is "ACTIVE". A row with a
            // null Status never matches, and calling Equals on dto.Status avoids a null reference.
            if (!string.IsNullOrEmpty(dto.Status))
            {
                returnObj.List = returnObj.List.Where(x => dto.Status.Equals(x.Status, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            }

            returnObj.List = returnObj.List.ApplySorting(dto);
            returnObj.List = returnObj.List.ApplyPaging(dto);
            return returnObj;
        }
    }
}
