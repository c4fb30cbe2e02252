/*
 * Contract whose one method checks a cost code request DTO and returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    public interface IJCMCostCodeLookUpServiceValidator
    {
        void ValidateList(TimeEntryCostCodeRequestDTO dto);

    }
}
