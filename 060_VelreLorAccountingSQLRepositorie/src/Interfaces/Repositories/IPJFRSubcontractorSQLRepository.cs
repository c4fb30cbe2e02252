using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>
    /// Interface for querying the PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST and PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS tables in the SUDA DB.
    /// </summary>
    public interface IPJFRSubcontractorSQLRepository
    {
        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <returns>PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList</returns>
        PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList GetList(PJFRObservationListDTO dto);

        /// <summary>
        /// Gets the list for prefill previous.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList</returns>
        PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto);
    }
}
