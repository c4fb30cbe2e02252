/*
 * Declares a mapper that turns PRSUnionLocal entities into a list of
 * TimeEntryUnionLocalResponseDTO objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRSUnionLocalLookUpDataMapper
    {
        IList<TimeEntryUnionLocalResponseDTO> MapToList(IEnumerable<PRSUnionLocal> unionLocals);
    }
}
