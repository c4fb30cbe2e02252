using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    /// <summary>
    /// Lists subscriptions, filtered by column criteria; sorting is delegated to SubscriptionOrderingBuilder.
    /// </summary>
    public class PostgreSubscriptionPagingBuilder : PostgreColumnCriteriaPagingBuilder
    {
        protected override string BuildOrderByQuery()
        {
            return SubscriptionOrderingBuilder.BuildOrder(pageRequest.SortOrders);
        }
    }
}
