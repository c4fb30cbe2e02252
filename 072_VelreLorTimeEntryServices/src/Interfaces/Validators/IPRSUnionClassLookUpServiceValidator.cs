/*
 * Contract whose one method checks a union class request DTO and returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    public interface IPRSUnionClassLookUpServiceValidator
    {
        void ValidateList(TimeEntryUnionClassRequestDTO dto);
    }
}
