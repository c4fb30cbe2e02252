/*
 * Builds the job cost-code lookup for time entry. The request is validated and every cost code is
 * read and mapped. Rows flagged as group cost codes are dropped, optional Extra and Job filters
 * narrow the rest, and the list is sorted and paged. TotalRowCount is taken before the group-code
 * and field filters, so it includes rows that never appear in the list.
 */
using System.Linq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.TimeEntryServices.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;

namespace VelreLor.TimeEntryServices.Services
{
    public class JCMCostCodeLookUpService : IJCMCostCodeLookUpService
    {
        private readonly IJCMCostCodeRepository _repository;
        private readonly IJCMCostCodeLookUpServiceValidator _validator;
        private readonly IJCMCostCodeLookUpDataMapper _lookUpDataMapper;

        public JCMCostCodeLookUpService(IJCMCostCodeRepository repository, IJCMCostCodeLookUpServiceValidator validator, IJCMCostCodeLookUpDataMapper lookUpDataMapper)
        {
            _repository = repository;
            _validator = validator;
            _lookUpDataMapper = lookUpDataMapper;
        }

        public LookupResponse<TimeEntryCostCodeResponseDTO> GetJCMCostCode(TimeEntryCostCodeRequestDTO dto)
        {
            // The validator's return, if any, is ignored, so it stops the lookup only by throwing.
            _validator.ValidateList(dto);
            var response = new LookupResponse<TimeEntryCostCodeResponseDTO>();
            var costList = _repository.GetAll();

            response.List = _lookUpDataMapper.MapToList(costList).ToList();
            response.TotalRowCount = costList.Count();
            // Group_Cost_Code is nullable. GetValueOrDefault turns null into false, so rows with
            // true are removed while rows with false or null stay.
            response.List = response.List.Where(x => !x.Group_Cost_Code.GetValueOrDefault()).ToList();

            // The Extra and Job filters apply only when set and ignore case. They combine, so a
            // row must match both values.
            if (!string.IsNullOrEmpty(dto.Extra))
            {
                response.List = response.List.Where(x => dto.Extra.Equals(x.Extra, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            }
            if (!string.IsNullOrEmpty(dto.Job))
            {
                response.List = response.List.Where(x => dto.Job.Equals(x.Job, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            }

            response.List = response.List.ApplySorting(dto);
            response.List = response.List.ApplyPaging(dto);
            return response;
        }
    }
}
