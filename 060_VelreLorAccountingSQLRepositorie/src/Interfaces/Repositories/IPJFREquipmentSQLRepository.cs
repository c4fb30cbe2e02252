using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for querying the PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT and PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS tables in the SUDA DB.
  /// </summary>
  public interface IPJFREquipmentSQLRepository
  {
    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <returns>PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList</returns>
    PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto);

        /// <summary>
        /// Gets the list for prefill previous.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList</returns>
        PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto);
  }
}
