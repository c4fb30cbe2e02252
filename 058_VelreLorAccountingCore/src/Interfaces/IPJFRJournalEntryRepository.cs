/*
 * Journal-entry rows of a field report: generic repository operations plus listing and bulk
 * removal by the report's double index.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRJournalEntryRepository : IEnhancedRepository<PJFRJournalEntry, PJFRJournalEntryKey>
    {
        IEnumerable<PJFRJournalEntry> GetListByFieldReport(double fieldReportIndex);

        void RemoveAllByFieldReport(double fieldReportIndex);
    }
}
