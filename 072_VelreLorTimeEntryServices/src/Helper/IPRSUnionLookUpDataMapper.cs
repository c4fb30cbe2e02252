/*
 * Declares a mapper that turns PRSUnion entities into a list of TimeEntryUnionResponseDTO objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRSUnionLookUpDataMapper
    {
        IList<TimeEntryUnionResponseDTO> MapToList(IEnumerable<PRSUnion> unions);
    }
}
