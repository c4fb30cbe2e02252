/*
 * Looks up job cost categories for time entry. The request is validated first, then every category
 * row is mapped and narrowed by whichever of Cost_Code, Extra and Job are set, and finally sorted
 * and paged. The filters chain, so a row must match every given value to stay. TotalRowCount is
 * fixed from the unfiltered repository result before any filter runs.
 */
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;

namespace VelreLor.TimeEntryServices.Services
{
    public class JCMCategoriesLookUpService : IJCMCategoriesLookUpService
    {
        private readonly IJCMCategoriesLookUpServiceValidator _validator;
        private readonly IJCMCategoryRepository _repository;
        private readonly IJCMCategoryLookUpDataMapper _dataMapper;

        public JCMCategoriesLookUpService(IJCMCategoryRepository repository, IJCMCategoriesLookUpServiceValidator validator, IJCMCategoryLookUpDataMapper dataMapper)
        {
            _repository = repository;
            _validator = validator;
            _dataMapper = dataMapper;
        }

        public LookupResponse<TimeEntryCategoryResponseDTO> GetList(TimeEntryCategoryRequestDTO dto)
        {
            // Called before the repository read. Its return, if any, is not used, so it can only
            // stop the lookup by throwing.
            _validator.ValidateList(dto);
            var response = new LookupResponse<TimeEntryCategoryResponseDTO>();
            var categoryList = _repository.GetAll();
            response.List = _dataMapper.MapToList(categoryList).ToList();
            response.TotalRowCount = categoryList.Count();

            // Each filter is skipped for a null or empty value and compares ignoring case, and a
            // null field on a row never matches a set value. For example, Cost_Code "100" with Job
            // "J1" keeps only rows that have both.
            if (!string.IsNullOrEmpty(dto.Cost_Code))
            {
                response.List = response.List.Where(x => dto.Cost_Code.Equals(x.Cost_Code, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            }

            if (!string.IsNullOrEmpty(dto.Extra))
            {
                response.List = response.List.Where(x => dto.Extra.Equals(x.Extra, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            }

            if (!string.IsNullOrEmpty(dto.Job))
            {
                response.List = response.List.Where(x => dto.Job.Equals(x.Job, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            }

            // Sorting comes first and then paging, so each page is taken from the ordered list.
            response.List = response.List.ApplySorting(dto);
            response.List = response.List.ApplyPaging(dto);
            return response;
        }
    }
}
