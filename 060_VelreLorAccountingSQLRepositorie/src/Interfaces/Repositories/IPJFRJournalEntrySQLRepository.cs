using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for querying the PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST table in the SUDA DB.
  /// </summary>
  public interface IPJFRJournalEntrySQLRepository
  {
    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <returns>PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList</returns>
    PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto);
  }
}
