using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Interface for querying the PJF_FIELDREPORTS__FIELD_REPORT_VIEW, PJF_FIELDREPORTS__FIELD_REPORT_WITH_JOBINFO_VIEW table in the SUDA DB.
    /// </summary>
    public interface IPJFieldReportSQLRepository
    {
        /// <summary>
        /// Gets the Field Reports for a job.
        /// </summary>
        /// <param name="selectProperties">The FieldReportListDTO select properties.</param>
        /// <returns>FieldReportWithJobInfo.EnhancedList</returns>
        FieldReportWithJobInfo.EnhancedList GetFieldReports(FieldReportListDTO selectProperties);

        /// <summary>
        /// Retrieve a count of field reports by the provided arguments.
        /// </summary>
        /// <param name="pjFieldReportCountDTO">The PJ field report count dto.</param>
        /// <returns></returns>
        long GetFieldReportCount(PJFieldReportCountDTO pjFieldReportCountDTO);

        /// <summary>
        /// Gets the by field report identifier.
        /// </summary>
        /// <param name="fieldReportId">The field report identifier.</param>
        /// <returns>FieldReportWithJobInfo</returns>
        FieldReportWithJobInfo GetByFieldReportId(double fieldReportId);

        /// <summary>
        /// Gets the un-sent active field report count.
        /// </summary>
        /// <param name="job">The job.</param>
        /// <returns>The total un-sent count</returns>
        long GetUnsentToPayrollFieldReportCount(string job);

        /// <summary>
        /// Gets the specified field report view by id.
        /// </summary>
        /// <param name="fieldReportId">The field report identifier.</param>
        /// <returns></returns>
        PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetFieldReport(double fieldReportId);

        /// <summary>
        /// Gets the previous field report from the given field report view.
        /// </summary>
        /// <param name="fieldReport">The field report.</param>
        /// <returns></returns>
        PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetPreviousFieldReport(PJF_FIELDREPORTS__FIELD_REPORT_VIEW fieldReport);
    }
}
