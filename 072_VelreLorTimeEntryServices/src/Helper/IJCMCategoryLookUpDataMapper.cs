/*
 * Declares a mapper that turns JCMCategory entities into a list of TimeEntryCategoryResponseDTO
 * objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IJCMCategoryLookUpDataMapper
    {
        IList<TimeEntryCategoryResponseDTO> MapToList(IEnumerable<JCMCategory> entities);
    }
}
