/*
 * Builds the paged listing query over JoinedHistory, a name used in the FROM clause as a table or
 * view. Criteria fragments follow "WHERE 1 = 1", and the sort comes from
 * ReportHistoryOrderingBuilder. The base class stores the request before SelectItems reads it, and
 * each criterion becomes a parameter placeholder named after its key.
 */
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLReportHistoryPagingBuilder : SQLPagingBuilderBase
    {
        #region Methods

        protected override string SelectItems
        {
            get
            {
                // The WHERE text ({1}) comes before the ORDER BY ({0}) in the output, even though
                // the sort is the first argument.
                return string.Format(@"SELECT * FROM JoinedHistory WHERE 1 = 1 {1} {0}",
                        BuildOrderByQuery(),
                        BuildWhereQuery());  
            }
        }

        #endregion

        #region Override Methods

        protected override string BuildWhereQuery()
        {
            var searchCriteria = this.pageRequest.Criteria;
            if (searchCriteria == null)
            {
                return string.Empty;
            }

            var query = new StringBuilder();
            foreach (var criteria in searchCriteria)
            {
                var logicalOperator = criteria.Operation == Framework.Constants.LogicalOperation.And ? "AND" : "OR";

                if (criteria.Key.Equals("NameOrDescription", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The name, description and schedule search always starts with AND, whatever
                    // the criterion's operation; it matches the value as a case-insensitive
                    // substring of any of the three columns.
                    query.AppendLine("AND (");
                    query.AppendFormat("LOWER(ReportDefinitionName) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendFormat("OR LOWER(ReportDefinitionDescription) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendFormat("OR LOWER(ScheduleDescription) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendLine(")");
                }                
                else if (criteria.Key.Equals("DateFrom", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Rows executed at or after the bound pass, and binding the parameter to NULL
                    // makes the condition true for every row.
                    query.AppendFormat(@"{0} (HistoryExecutedTime >= @{1} OR @{1} IS NULL)", logicalOperator, criteria.Key);
                }
                else if (Regex.IsMatch(criteria.Key, "^[A-Za-z0-9_]+$"))
                {
                    query.AppendFormat(@"{0} (HistoryExecutedTime < @{1} OR @{1} IS NULL)", logicalOperator, criteria.Key);
                }                
            }

            return query.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = this.pageRequest.SortOrders;
            return ReportHistoryOrderingBuilder.BuildOrder(sortOrders);
        }

        #endregion
    }
}
