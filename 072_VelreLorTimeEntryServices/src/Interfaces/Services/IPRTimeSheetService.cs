/*
 * Contract whose one method takes a time sheet DTO and returns the same DTO type.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Services
{
    public interface IPRTimeSheetService
    {
        PRSTimeSheetDTO SubmitTimeSheet(PRSTimeSheetDTO dto);
    }
}
