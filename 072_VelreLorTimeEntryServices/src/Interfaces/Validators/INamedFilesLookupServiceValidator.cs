/*
 * Contract whose one method checks a named file DTO and returns no value.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    public interface INamedFilesLookupServiceValidator
    {
        void ValidateList(TimeEntryNamedFileDTO dto);
    }
}
