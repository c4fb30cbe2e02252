/*
 * Supplies the SQL paging builder for each listing kind by overriding the base class's builder
 * properties. Every getter constructs a fresh builder on each read, so no builder instance, and
 * none of its state, is shared between two reads of the same property or between kinds.
 */
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class QueryCommand : QueryCommandBase
    {
        /// <summary>
        /// constructor
        /// </summary>
        public QueryCommand()
        {

        }

        /// <summary>
        /// Each of these getters returns `new` on every access, so code that reads the same
        /// property twice receives two independent builders rather than a cached one.
        /// </summary>
        protected override IPagingBuilder QuerySourcePagingBuilderItem
        {
            get
            {
                return new SQLQuerySourcePagingBuilder();
            }
        }

        protected override IPagingBuilder RelationshipPagingBuilderItem
        {
            get
            {
                return new SQLRelationshipPagingBuilder();
            }
        }

        protected override IPagingBuilder ReportPagingBuilderItem
        {
            get { return new SQLReportPagingBuilder(); }
        }

        protected override IPagingBuilder ReportHistoryPagingBuilderItem
        {
            get { return new SQLReportHistoryPagingBuilder(); }
        }

        protected override IPagingBuilder SubscriptionPagingBuilderItem
        {
            get { return new SQLSubscriptionPagingBuilder(); }
        }

        protected override IPagingBuilder ReportDefinitionPagingBuilderItem
        {
            get { return new SQLReportDefinitionPagingBuilder(); }
        }

        protected override IPagingBuilder UserPagingBuilderItem
        {
            get { return new SQLUserPagingBuilder(); }
        }

        protected override IPagingBuilder SystemSchedulingPagingBuilderItem
        {
            get { return new SQLSystemSchedulingPagingBuilder(); }
        }

        protected override IPagingBuilder UserDetailPagingBuilderItem
        {
            get { return new SQLUserDetailPagingBuilder(); }
        }

        protected override IPagingBuilder ImportHistoryPagingBuilderItem
        {
            get { return new SQLImportHistoryPagingBuilder(); }
        }
    }
}
