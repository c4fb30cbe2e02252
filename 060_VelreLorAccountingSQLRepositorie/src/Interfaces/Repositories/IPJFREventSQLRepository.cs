using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for querying the PJF_FIELDREPORTS__EVENT_WITH_CONTACTS table in the SUDA DB.
  /// </summary>
  public interface IPJFREventSQLRepository
  {
    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <returns>PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList</returns>
    PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto);
  }
}
