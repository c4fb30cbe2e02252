/*
 * Declares a mapper that turns PRSPay entities into a list of TimeEntryPayIdResponseDTO objects.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Helper
{
    public interface IPRSPayIdLookUpDataMapper
    {
        IList<TimeEntryPayIdResponseDTO> MapToList(IEnumerable<PRSPay> payIds);
    }
}
