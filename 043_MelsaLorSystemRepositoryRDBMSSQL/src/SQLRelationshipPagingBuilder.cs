/*
 * Builds the paged listing query over a derived set aliased RelationshipComand, filtered on that
 * set's columns and sorted by RelationshipCommandBuilder.BuildOrder. The text from
 * RelationshipCommandBuilder.BuildRelationshipClause is placed before the SELECT. It is computed
 * from the same pageRequest that the base class stores before reading SelectItems.
 */
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLRelationshipPagingBuilder : SQLPagingBuilderBase
    {
        #region Properties

        protected override string SelectItems
        {
            get
            {                
                // A null or empty sort clause becomes an empty string, so the query ends right
                // after the WHERE text.
                var orderByClause = this.BuildOrderByQuery();
                orderByClause = !string.IsNullOrEmpty(orderByClause) ? orderByClause : "";
                return string.Format(@"
                        {2}  
                        SELECT * FROM ({3}) RelationshipComand WHERE 1 = 1 {1} {0}",
                        orderByClause,
                        BuildWhereQuery(),
                        RelationshipCommandBuilder.BuildRelationshipClause(this.pageRequest)); 
            }
        }

        #endregion

        #region Override Methods

        protected override string BuildWhereQuery()
        {
            // Keys here match ordinally and ignore case, while the other builders use
            // culture-based matching; a null criteria list adds no filter.
            var searchCriteria = this.pageRequest.Criteria;
            if (searchCriteria == null)
            {
                return string.Empty;
            }

            var query = new System.Text.StringBuilder();
            foreach (var criteria in searchCriteria)
            {
                var logicalOperator = criteria.Operation == Framework.Constants.LogicalOperation.And ? "AND" : "OR";

                if (criteria.Key.Equals("NameOrDescription", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The search over name, description and deleted user name always joins with
                    // AND and ignores the criterion's operation; the value is matched as a
                    // case-insensitive substring.
                    query.AppendLine("AND (");
                    query.AppendFormat("LOWER(RelationshipComand.entity_name) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendFormat("OR LOWER(RelationshipComand.description) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendFormat("OR LOWER(RelationshipComand.deleted_user_name) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendLine(")");
                }
                else if (criteria.Key.Equals("DateFrom", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The date bounds form a half-open range: DateFrom includes its instant,
                    // DateTo excludes it, and a NULL parameter turns either bound off.
                    query.AppendFormat(@"{0} (RelationshipComand.date >= @{1} OR @{1} IS NULL)", logicalOperator, criteria.Key);
                    query.AppendLine();
                }
                else if (criteria.Key.Equals("DateTo", System.StringComparison.OrdinalIgnoreCase))
                {
                    query.AppendFormat(@"{0} (RelationshipComand.date < @{1} OR @{1} IS NULL)", logicalOperator, criteria.Key);
                    query.AppendLine();
                }
                else if (criteria.Key.Equals("FolderFilter", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The NULL check and the IN list read the same parameter, so one bound value
                    // restricts folder_id to that value and NULL lists every folder.
                    query.AppendFormat(@"{0} (@{1} IS NULL OR RelationshipComand.folder_id IN (@{1}))", logicalOperator, criteria.Key);
                    query.AppendLine();
                }
            }

            return query.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = this.pageRequest.SortOrders;
            return RelationshipCommandBuilder.BuildOrder(sortOrders);
        }

        #endregion
    }
}
