/*
 * Serves a paged department lookup that can be narrowed to one department name. All departments
 * are fetched, mapped and counted, then filtered when a name is given, and finally sorted and
 * paged by the request.
 */
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using System.Linq;
using VelreLor.TimeEntryServices.Helper;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRSDepartmentLookUpService : IPRSDepartmentLookUpService
    {
        private readonly IPRSDepartmentRepository _repository;
        private readonly IPRSDepartmentLookUpDataMapper _dataMapper;

        public PRSDepartmentLookUpService(IPRSDepartmentRepository repository, IPRSDepartmentLookUpDataMapper dataMapper)
        {
            _repository = repository;
            _dataMapper = dataMapper;
        }

        public LookupResponse<TimeEntryDepartmentResponseDTO> GetList(TimeEntryDepartmentRequestDTO dto)
        {
            var data = new LookupResponse<TimeEntryDepartmentResponseDTO>();

            IEnumerable<PRSDepartment> departmentList = _repository.GetAll();

            // ToList materialises the mapped departments, so the later filter and count run over
            // one fixed list.
            data.List = _dataMapper.MapToList(departmentList).ToList();
            // TotalRowCount counts every department before paging below; the department filter
            // narrows it to the matches.
            data.TotalRowCount = departmentList.Count();

            // A null or empty Department applies no filter. Otherwise the match is on the whole
            // string and ignores case, so "sales" keeps "Sales" but not "Sales East", and the
            // total is recounted from the matches.
            if (!string.IsNullOrEmpty(dto.Department))
            {
                data.List = data.List.Where(x => dto.Department.Equals(x.Department, System.StringComparison.InvariantCultureIgnoreCase))?.ToList();
                data.TotalRowCount = data.List.Count();
            }

            data.List = data.List.ApplySorting(dto);
            data.List = data.List.ApplyPaging(dto);
            return data;
        }
    }
}
