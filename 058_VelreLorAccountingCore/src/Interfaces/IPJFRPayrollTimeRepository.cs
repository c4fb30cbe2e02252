/*
 * Payroll-time rows of a field report: listing, bulk removal and a report-wide payroll check, all
 * keyed by the report's double index.
 */
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Interfaces
{
    public interface IPJFRPayrollTimeRepository : IEnhancedRepository<PJFRPayrollTime, PJFRPayrollTimeKey>
    {
        bool AllSentToPayroll(double fieldReportIndex);

        IEnumerable<PJFRPayrollTime> GetListByFieldReport(double fieldReportIndex);

        void RemoveAllByFieldReport(double fieldReportIndex);
    }
}
