/*
 * Declares field report queries. The filtered list and the lookup by id both return reports with
 * job information. The rest give a count, a per-job count of reports not yet sent to payroll, and
 * the report before a given index.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.ALLAREL.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    public interface IPJFieldReportSQLService
    {
        FieldReportWithJobInfo.EnhancedList GetFieldReports(FieldReportListDTO selectProperties);
        long GetFieldReportCount(PJFieldReportCountDTO pjFieldReportCountDTO);
        long GetUnsentToPayrollFieldReportCount(string job);
        FieldReportWithJobInfo GetByFieldReportId(double fieldReportId);
        PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetPreviousFieldReport(double fieldReportIndex);
    }
}
