/*
 * Lists jobs for time entry with no field filtering. All jobs are read, mapped and counted, then
 * sorted and paged from the request. Unlike the other lookup services here, its constructor
 * rejects null dependencies.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;

namespace VelreLor.TimeEntryServices.Services
{
    public class JCMJobLookUpService : IJCMJobLookUpService
    {
        private readonly IJCMJobRepository _repository;
        private readonly IJCMJobLookUpDataMapper _lookUpDataMapper;

        public JCMJobLookUpService(IJCMJobLookUpDataMapper jcmJobLookUpDataMapper, IJCMJobRepository jcmJobRepository)
        {
            // Throwing ArgumentNullException at construction makes a missing mapper or repository
            // fail at once rather than at the first GetList call.
            _lookUpDataMapper = jcmJobLookUpDataMapper ?? throw new ArgumentNullException(nameof(jcmJobLookUpDataMapper));
            _repository = jcmJobRepository ?? throw new ArgumentNullException(nameof(jcmJobRepository));
        }

        public LookupResponse<TimeEntryJobResponseDTO> GetList(TimeEntryJobRequestDTO dto)
        {
            var response = new LookupResponse<TimeEntryJobResponseDTO>();
            var jcmJobs = _repository.GetAll();
            response.List = _lookUpDataMapper.MapToList(jcmJobs);
            // With no filter, TotalRowCount is simply the repository row count before paging.
            response.TotalRowCount = jcmJobs.Count();
            response.List = response.List.ApplySorting(dto);
            response.List = response.List.ApplyPaging(dto);
            return response;
        }
    }
}
