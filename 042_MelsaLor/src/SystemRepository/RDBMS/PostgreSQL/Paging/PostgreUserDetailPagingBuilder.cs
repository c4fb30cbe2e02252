using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    /// <summary>
    /// Lists users with their details, filtered by column criteria; sorting is delegated to UserOtherQueriesBuilder.
    /// </summary>
    public class PostgreUserDetailPagingBuilder : PostgreColumnCriteriaPagingBuilder
    {
        protected override string BuildOrderByQuery()
        {
            return UserOtherQueriesBuilder.BuildOrder(pageRequest.SortOrders);
        }
    }
}
