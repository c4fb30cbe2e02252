using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    /// <summary>
    /// Lists report run history, filtered by column criteria; sorting is delegated to ReportHistoryOrderingBuilder.
    /// </summary>
    public class PostgreReportHistoryPagingBuilder : PostgreColumnCriteriaPagingBuilder
    {
        protected override string BuildOrderByQuery()
        {
            return ReportHistoryOrderingBuilder.BuildOrder(pageRequest.SortOrders);
        }
    }
}
