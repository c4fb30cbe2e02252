/*
 * Observation service for journal entries, with one type for saving and results. It adds lookup by
 * PJFRJournalEntryKey or by journal entry index.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJFRJournalEntryFullService : IPJFRObservationService<PJFRJournalEntryFull, PJFRJournalEntryFull>
    {
       PJFRJournalEntryFull Get(PJFRJournalEntryKey key);
       PJFRJournalEntryFull GetByJournalEntryIndex(double jeid);
    }
}
