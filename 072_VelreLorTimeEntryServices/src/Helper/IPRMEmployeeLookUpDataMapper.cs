/*
 * Declares a mapper that turns PRMEmployee entities into a list of TimeEntryEmployeeResponseDTO
 * objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRMEmployeeLookUpDataMapper
    {
        IList<TimeEntryEmployeeResponseDTO> MapToList(IEnumerable<PRMEmployee> employees);
    }
}
