using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for querying the PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO and PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS tables in the SUDA DB.
  /// </summary>
  public interface IPJFRWorkActivitiesSQLRepository
  {
    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <returns>PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList</returns>
    PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList GetList(PJFRObservationListDTO dto);

        /// <summary>
        /// Gets the list for prefill previous.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList</returns>
        PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto);
  }
}
