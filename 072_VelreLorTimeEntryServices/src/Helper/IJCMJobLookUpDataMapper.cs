/*
 * Declares a mapper that turns JCMJob entities into a list of TimeEntryJobResponseDTO objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IJCMJobLookUpDataMapper
    {
        IList<TimeEntryJobResponseDTO> MapToList(IEnumerable<JCMJob> jobs);
    }
}
