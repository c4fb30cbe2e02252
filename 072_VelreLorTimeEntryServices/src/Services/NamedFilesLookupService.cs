/*
 * Returns named files for time entry. The request is validated, the repository receives the whole
 * dto and selects the rows, and the mapper converts them to return DTOs. No sorting, paging or row
 * count is done here.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;

namespace VelreLor.TimeEntryServices.Services
{
    public class NamedFilesLookupService : INamedFilesLookupService
    {
        private readonly INamedFilesRepository _repository;
        private readonly INamedFilesLookupDataMapper _mapper;
        private readonly INamedFilesLookupServiceValidator _validator;

        public NamedFilesLookupService(INamedFilesRepository repository, INamedFilesLookupDataMapper mapper, INamedFilesLookupServiceValidator validator)
        {
            _repository = repository;
            _mapper = mapper;
            _validator = validator;
        }

        public IEnumerable<TimeEntryNamedFileReturnDTO> GetList(TimeEntryNamedFileDTO dto)
        {
            _validator.ValidateList(dto);
            // Unlike the other lookups, selection happens in the repository from the dto rather
            // than through in-memory filters.
            var list = _repository.GetList(dto);
            return _mapper.MapToList(list);
        }
    }
}
