/*
 * Builds a paged lookup of employees filtered by employment status. Every employee is fetched from
 * the repository, mapped to response DTOs, narrowed by the requested status and counted, then
 * sorted and paged by the request's settings through the shared helper extensions. A status other
 * than Active or Terminated applies no filter and keeps the whole list.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using System.Linq;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRMEmployeeLookUpService : IPRMEmployeeLookUpService
    {
        private readonly IPRMEmployeeRepository _repository;
        private readonly IPRMEmployeeLookUpDataMapper _dataMapper;

        public PRMEmployeeLookUpService(IPRMEmployeeRepository repository, IPRMEmployeeLookUpDataMapper dataMapper)
        {
            _repository = repository;
            _dataMapper = dataMapper;
        }

        public LookupResponse<TimeEntryEmployeeResponseDTO> GetListByEmployeeStatus(TimeEntryEmployeeRequestDTO dto)
        {
            var data = new LookupResponse<TimeEntryEmployeeResponseDTO>();

            var employeeList = _repository.GetAll();

            data.List = _dataMapper.MapToList(employeeList);

            switch (dto.PRMEmployeeStatus)
            {
                case PRMEmployeeStatus.Active:
                    // An employee is active when never terminated, or when rehired no earlier than
                    // the termination. A termination equal to the rehire date still counts as
                    // active because the comparison is strictly greater. When there is no rehire
                    // date that comparison is false, so the first clause alone decides.
                    data.List = data.List.Where(employee =>  (!employee.Termination_Date.HasValue || employee.Rehire_Date.HasValue) && !(employee.Termination_Date.HasValue && employee.Termination_Date > employee.Rehire_Date)).ToList();
                    break;
                case PRMEmployeeStatus.Terminated:
                    // Terminated is the exact complement of Active: terminated with no rehire, or
                    // terminated after the last rehire.
                    data.List = data.List.Where(employee => (employee.Termination_Date.HasValue && !employee.Rehire_Date.HasValue) || (employee.Termination_Date.HasValue && (employee.Termination_Date > employee.Rehire_Date))).ToList();
                    break;
            }

            // TotalRowCount counts the employees the status filter kept, before paging.
            data.TotalRowCount = data.List.Count();

            data.List = data.List.ApplySorting(dto);
            data.List = data.List.ApplyPaging(dto);
            return data;
        }
    }
}
