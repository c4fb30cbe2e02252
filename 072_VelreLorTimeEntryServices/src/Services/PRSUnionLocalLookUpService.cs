/*
 * Serves a paged union local lookup. The request goes through the validator first. Every union
 * local is then fetched, mapped and counted, optionally narrowed to one union ID, and finally
 * sorted and paged by the request's settings.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using System.Linq;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRSUnionLocalLookUpService : IPRSUnionLocalLookUpService
    {
        private readonly IPRSUnionLocalLookUpDataMapper _dataMapper;
        private readonly IPRSUnionLocalRepository _repository;
        private readonly IPRSUnionLocalLookUpServiceValidator _validator;

        public PRSUnionLocalLookUpService(IPRSUnionLocalLookUpDataMapper dataMapper, IPRSUnionLocalRepository repository,IPRSUnionLocalLookUpServiceValidator validator)
        {
            _dataMapper = dataMapper;
            _repository = repository;
            _validator = validator;
        }

        public LookupResponse<TimeEntryUnionLocalResponseDTO> GetPRSUnionLocals(TimeEntryUnionLocalRequestDTO dto)
        {
            // Validation comes first, ahead of any repository read or mapping.
            _validator.ValidateList(dto);

            var data = new LookupResponse<TimeEntryUnionLocalResponseDTO>();

            var unionLocalList = _repository.GetAll();

            data.List = _dataMapper.MapToList(unionLocalList).ToList();
            data.TotalRowCount = unionLocalList.Count();

            // A null or empty Union_ID leaves the list unfiltered. A value keeps only the locals
            // whose union ID equals it ignoring case, with no partial matches.
            if (!string.IsNullOrEmpty(dto.Union_ID))
            {
                data.List = data.List.Where(x => dto.Union_ID.Equals(x.Union_ID, System.StringComparison.InvariantCultureIgnoreCase))?.ToList();
            }

            data.List = data.List.ApplySorting(dto);
            data.List = data.List.ApplyPaging(dto);
            return data;
        }
    }
}
