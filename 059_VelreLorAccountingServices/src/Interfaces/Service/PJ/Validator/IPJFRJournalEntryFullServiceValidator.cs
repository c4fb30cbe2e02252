/*
 * Names the observation validator closed over field report journal entries, their key and their
 * full type.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRJournalEntryFullServiceValidator : IPJFRObservationServiceValidator<PJFRJournalEntry, PJFRJournalEntryKey, PJFRJournalEntryFull>
    {
    }
}
