/*
 * Declares a mapper that turns EQMCostCodeMemo entities into a list of
 * TimeEntryEQCostCodeResponseDTO objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IEQMCostCodeLookUpDataMapper
    {
        IList<TimeEntryEQCostCodeResponseDTO> MapToList(IEnumerable<EQMCostCodeMemo> eqCostCodes);
    }
}
