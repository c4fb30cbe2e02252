using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    /// <summary>
    /// Lists users, filtered by column criteria; sorting is delegated to UserOtherQueriesBuilder.
    /// </summary>
    public class PostgreUserPagingBuilder : PostgreColumnCriteriaPagingBuilder
    {
        protected override string BuildOrderByQuery()
        {
            return UserOtherQueriesBuilder.BuildOrder(pageRequest.SortOrders);
        }
    }
}
