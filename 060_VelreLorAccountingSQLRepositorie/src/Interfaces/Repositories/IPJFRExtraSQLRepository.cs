using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for querying the PJF_FIELDREPORTS__EXTRA_WITH_CONTACT table in the SUDA DB.
  /// </summary>
  public interface IPJFRExtraSQLRepository
  {
    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <returns>PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList</returns>
    PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto);
  }
}
