/*
 * Extends the enhanced field report repository with listings of all reports or one job's reports,
 * each with a take-capped overload. It also adds a paged, sorted listing.
 */
using System.Collections.Generic;

using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJFRFieldReportRepository extends IEnhancedRepository for use with PJFRFieldReport object
    /// </summary>
    public interface IPJFRFieldReportRepository : IEnhancedRepository<PJFRFieldReport, PJFRFieldReportKey>
    {
        IEnumerable<PJFRFieldReport> GetList();
        IEnumerable<PJFRFieldReport> GetList(int take);
        IEnumerable<PJFRFieldReport> GetListByJob(string job);
        IEnumerable<PJFRFieldReport> GetListByJob(string job, int take);
        /// <summary>
        /// take may be null and skip offsets the page, while sortKey and sortDirection set the
        /// order.
        /// </summary>
        IEnumerable<PJFRFieldReport> GetList(int? take, int skip, SortDirection sortDirection, PJFieldReportSortOptions sortKey);
    }
}
