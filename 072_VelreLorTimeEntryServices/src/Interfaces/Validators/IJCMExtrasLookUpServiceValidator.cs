/*
 * Contract whose one method checks an extras request DTO and returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    public interface IJCMExtrasLookUpServiceValidator
    {
        void ValidateList(TimeEntryExtrasRequestDTO dto);

    }
}
