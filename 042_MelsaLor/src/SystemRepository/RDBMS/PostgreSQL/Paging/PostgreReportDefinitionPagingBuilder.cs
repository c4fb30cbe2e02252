using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    /// <summary>
    /// Lists report definitions, filtered by column criteria; sorting is delegated to ReportDefinitionOrderingBuilder.
    /// </summary>
    public class PostgreReportDefinitionPagingBuilder : PostgreColumnCriteriaPagingBuilder
    {
        protected override string BuildOrderByQuery()
        {
            return ReportDefinitionOrderingBuilder.BuildOrder(pageRequest.SortOrders);
        }
    }
}
