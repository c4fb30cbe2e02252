/*
 * Contract whose one method checks a category request DTO and returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    public interface IJCMCategoriesLookUpServiceValidator
    {
        void ValidateList(TimeEntryCategoryRequestDTO dto);
    }
}
