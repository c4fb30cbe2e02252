/*
 * Builds the Oracle paging SQL for import history rows from a fixed select list and ordering from
 * ImportHistoryOrderingBuilder, with no filtering from search criteria.
 */
using MelsaLor.SystemRepository.RDBMS.Paging;
using System.Collections.Generic;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleImportHistoryPagingBuilder : OraclePagingBuilderBase
    {
        public OracleImportHistoryPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get
            {
                return RDBMSPagingQueries.SelectItems_Oracle_ImportHistory;
            }
        }

        protected override string BuildWhereQuery()
        {
            // Criteria are never turned into SQL here, so every filter in the request is ignored
            // for this list.
            return string.Empty;
        }

        protected override string BuildOrderByQuery()
        {
            List<Framework.Models.Paging.SortOrder> sortOrders = pageRequest.SortOrders;

            return ImportHistoryOrderingBuilder.BuildOrder(sortOrders);
        }
    }
}
