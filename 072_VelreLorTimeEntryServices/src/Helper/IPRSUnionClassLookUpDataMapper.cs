/*
 * Declares a mapper that turns PRSUnionClass entities into a list of
 * TimeEntryUnionClassResponseDTO objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRSUnionClassLookUpDataMapper
    {
        IList<TimeEntryUnionClassResponseDTO> MapToList(IEnumerable<PRSUnionClass> unionClasses);
    }
}
