using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    /// <summary>
    /// Lists reports, filtered by column criteria; sorting is delegated to ReportCommandBuilder.
    /// </summary>
    public class PostgreReportPagingBuilder : PostgreColumnCriteriaPagingBuilder
    {
        protected override string BuildOrderByQuery()
        {
            return ReportCommandBuilder.BuildOrder(pageRequest.SortOrders);
        }
    }
}
