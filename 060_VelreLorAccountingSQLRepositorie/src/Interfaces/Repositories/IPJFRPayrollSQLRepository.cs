using VelreLor.AccountingCore.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for querying the PJF_FIELDREPORTS_PAYROLL_TIME_WITH_EMPLOYEE and PJF_FIELDREPORTS_PAYROLL_TIME_PREFILL_PREVIOUS tables in the SUDA DB.
  /// </summary>
  public interface IPJFRPayrollSQLRepository
  {
    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <returns>PJF_FIELDREPORTS_PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList</returns>
    PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList GetList(PJFRObservationListDTO dto);

        /// <summary>
        /// Gets the list for prefill previous.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>PJF_FIELDREPORTS_PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList</returns>
        PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRObservationListDTO dto);
  }
}
