/*
 * Builds the paged listing query for import history rows, each LEFT JOINed to the members table on
 * the importing user. Rows without a matching member therefore still appear, with null member
 * columns. The base class wraps SelectItems for paging and counting, and
 * ImportHistoryOrderingBuilder builds the ORDER BY from the request's sort orders.
 */
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLImportHistoryPagingBuilder : SQLPagingBuilderBase
    {
        #region Properties

        protected override string SelectItems
        {
            get 
            {
                // No WHERE text is inserted, so all import history rows are listed; the only
                // placeholder is the ORDER BY.
                return string.Format(@"
                        SELECT ih.history_id,
                            ih.entity_type,
                            ih.entity_id,
                            ih.entity_name,
                            ih.entity_description,
                            ih.entity_location,
                            ih.import_id AS import_group_id,
                            ih.import_time,
                            ih.state,
                            m.*
                        FROM teltera_import_history ih
                            LEFT JOIN teltera_members m
                            ON m.user_id = ih.import_user
                        {0}",
                        BuildOrderByQuery()); 
            }
        }

        #endregion

        #region Override Methods

        protected override string BuildWhereQuery()
        {
            return string.Empty;
        }

        protected override string BuildOrderByQuery()
        {            
            var sortOrders = this.pageRequest.SortOrders;
            return ImportHistoryOrderingBuilder.BuildOrder(sortOrders);            
        }

        #endregion
    }
}
