/*
 * Declares a mapper that turns JCMCostCode entities into a list of TimeEntryCostCodeResponseDTO
 * objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IJCMCostCodeLookUpDataMapper
    {
        IList<TimeEntryCostCodeResponseDTO> MapToList(IEnumerable<JCMCostCode> costCodes);
    }
}
