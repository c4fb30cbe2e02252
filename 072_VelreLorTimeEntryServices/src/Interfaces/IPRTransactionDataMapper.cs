/*
 * Declares mapping in two directions: one hour line of a PRSTimeSheet to a PRTransaction, and a
 * set of transactions back into a PRSTimeSheetDTO.
 */
using VelreLor.AccountingCore.DTO;
using static VelreLor.AccountingCore.DTO.PRSTimeSheetDTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.TimeEntryServices.Interfaces
{
    public interface IPRTransactionDataMapper
    {
        PRTransaction Map(PRSTimeSheet prsTimeSheet, int entryIndex, int hourIndex);

        PRSTimeSheetDTO Map(IEnumerable<PRTransaction> transactions, PRSTimeSheetDTO dto);
    }
}
