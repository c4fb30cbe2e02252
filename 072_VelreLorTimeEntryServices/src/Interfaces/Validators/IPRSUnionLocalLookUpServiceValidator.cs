/*
 * Contract whose one method checks a union local request DTO and returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    public interface IPRSUnionLocalLookUpServiceValidator
    {
        void ValidateList(TimeEntryUnionLocalRequestDTO dto);
    }
}
