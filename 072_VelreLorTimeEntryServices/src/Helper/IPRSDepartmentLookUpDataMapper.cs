/*
 * Declares a mapper that turns PRSDepartment entities into a list of
 * TimeEntryDepartmentResponseDTO objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRSDepartmentLookUpDataMapper
    {
        IList<TimeEntryDepartmentResponseDTO> MapToList(IEnumerable<PRSDepartment> departments);
    }
}
