/*
 * Serves a paged union class lookup after passing the request to the validator. The validator is
 * called before the repository is read. Union classes are then fetched, mapped and counted,
 * optionally narrowed by union ID and by union local, and finally sorted and paged by the
 * request's settings.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using System.Linq;

namespace VelreLor.TimeEntryServices.Services
{
    public class PRSUnionClassLookUpService : IPRSUnionClassLookUpService
    {
        private readonly IPRSUnionClassLookUpDataMapper _dataMapper;
        private readonly IPRSUnionClassRepository _repository;
        private readonly IPRSUnionClassLookUpServiceValidator _validator;

        public PRSUnionClassLookUpService(IPRSUnionClassLookUpDataMapper dataMapper, IPRSUnionClassRepository repository, IPRSUnionClassLookUpServiceValidator validator)
        {
            _dataMapper = dataMapper;
            _repository = repository;
            _validator = validator;
        }

        public LookupResponse<TimeEntryUnionClassResponseDTO> GetPRSUnionClasses(TimeEntryUnionClassRequestDTO dto)
        {
            _validator.ValidateList(dto);

            var data = new LookupResponse<TimeEntryUnionClassResponseDTO>();

            var unionClassList = _repository.GetAll();

            data.List = _dataMapper.MapToList(unionClassList).ToList();
            data.TotalRowCount = unionClassList.Count();

            // Each filter runs only when its value is non-empty, and it compares whole values
            // ignoring case. The two filters chain, so when both are set only classes matching the
            // union ID and the union local together remain. A filter left null or empty is
            // skipped.
            if (!string.IsNullOrEmpty(dto.Union_ID))
            {
                data.List = data.List.Where(x => dto.Union_ID.Equals(x.Union_ID, System.StringComparison.InvariantCultureIgnoreCase))?.ToList();
            }
            if (!string.IsNullOrEmpty(dto.Union_Local))
            {
                data.List = data.List.Where(x => dto.Union_Local.Equals(x.Union_Local, System.StringComparison.InvariantCultureIgnoreCase))?.ToList();
            }

            data.List = data.List.ApplySorting(dto);
            data.List = data.List.ApplyPaging(dto);
            return data;
        }
    }
}
