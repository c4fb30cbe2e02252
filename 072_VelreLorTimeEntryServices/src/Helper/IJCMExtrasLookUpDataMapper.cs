/*
 * Declares a mapper that turns JCMExtra entities into a list of TimeEntryExtrasResponseDTO
 * objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IJCMExtrasLookUpDataMapper
    {
        IList<TimeEntryExtrasResponseDTO> MapToList(IEnumerable<JCMExtra> extras);
    }
}
