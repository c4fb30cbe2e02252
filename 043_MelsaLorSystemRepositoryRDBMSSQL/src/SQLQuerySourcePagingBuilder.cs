/*
 * Builds the paged listing query over teltera_query_sources from the request's criteria and sort
 * orders. SelectItems places the WHERE fragments after "WHERE 1 = 1" and the ORDER BY after them,
 * both built from the pageRequest that the base class stores before reading SelectItems. Criteria
 * values never enter the text: each recognised key becomes a parameter placeholder named after the
 * key, so the command that runs the text must bind those parameters. Unrecognised criteria and
 * sort keys are skipped without error.
 */
using MelsaLor.SystemRepository.RDBMS.Paging;
using System;
using System.Linq;
using System.Text;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLQuerySourcePagingBuilder : SQLPagingBuilderBase
    {

        #region Protected Properties

        protected override string SelectItems
        {
            get
            {
                // The ORDER BY is passed first, so {1} is the WHERE text and {0} the sort; the
                // fixed "1 = 1" lets every fragment begin with AND or OR.
                return string.Format(@"SELECT * FROM teltera_query_sources WHERE 1 = 1 {1} {0}", BuildOrderByQuery(), BuildWhereQuery());
            }
        }

        #endregion

        #region Override Methods

        protected override string BuildWhereQuery()
        {
            var searchCriteria = pageRequest.Criteria;
            // A null criteria list means no filtering, and an empty list reaches the same result
            // through the loop.
            if (searchCriteria == null)
            {
                return string.Empty;
            }            

            var query = new StringBuilder();
            foreach (var criteria in searchCriteria)
            {
                // Any operation other than And becomes OR, and the chosen word joins this
                // criterion to the conditions before it.
                var logicalOperator = criteria.Operation == Framework.Constants.LogicalOperation.And ? "AND" : "OR";

                if (criteria.Key.Equals("NameOrDescription", StringComparison.CurrentCultureIgnoreCase))
                {
                    // This block always opens with AND, whatever the criterion's operation; it
                    // matches the key's parameter case-insensitively as a substring of any of
                    // three columns.
                    query.AppendLine("AND (");
                    query.AppendFormat("LOWER(SELECT_COMMAND) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendFormat("OR LOWER(DATA_SOURCE_NAME) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendFormat("OR LOWER(DESCRIPTION) LIKE '%' + LOWER(@{0}) + '%'", criteria.Key);
                    query.AppendLine();
                    query.AppendLine(")");
                }
                else if (criteria.Key.Equals("DateFrom", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The "OR @key IS NULL" arm switches the bound off when the parameter is bound
                    // to NULL, so a caller can send the key without a value.
                    query.AppendFormat(@"{0} (JoinedHistory.executed_time >= @{1} OR @{1} IS NULL)", logicalOperator, criteria.Key);
                    query.AppendLine();
                }
                else if (criteria.Key.Equals("DateTo", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (JoinedHistory.executed_time < @{1} OR @{1} IS NULL)", logicalOperator, criteria.Key);
                    query.AppendLine();
                }
                else if (criteria.Key.Equals("DatasourceFilter", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The NULL test and the IN list use the same parameter, so a single bound
                    // value filters on that value and NULL skips the filter.
                    query.AppendFormat(@"{0} (@{1} IS NULL OR teltera_query_sources.data_source_id IN (@{1}))", logicalOperator, criteria.Key);
                    query.AppendLine();
                }
                else if (criteria.Key.Equals("ProcessorFilter", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"{0} (@{1} IS NULL OR JoinedHistory.executed_by IN (@{1}))", logicalOperator, criteria.Key);
                    query.AppendLine();
                }
                else if (criteria.Key.Equals("FormatFilter", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Both sides are lowercased, so the format comparison ignores case whatever
                    // the column collation.
                    query.AppendFormat(@"{0} (@{1} IS NULL OR Lower(JoinedHistory.output_format) = Lower(@{1}))", logicalOperator, criteria.Key);
                    query.AppendLine();
                }                
            }

            return query.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            // This default applies only to a null or empty list; a non-empty list whose keys are
            // all unrecognised produces no ORDER BY at all.
            var orderByQuery = " ORDER BY data_source_name DESC";
            var sortOrders = this.pageRequest.SortOrders;            
            if (sortOrders == null || sortOrders.Count == 0)
            {
                return orderByQuery;
            }
            
            var query = new StringBuilder();
            foreach (var sortOrder in sortOrders)
            {
                var order = sortOrder.Descending ? "DESC" : "ASC";
                // A comma goes in before each new key's columns unless one already ends the text;
                // every block ends with a line break, so the comma lands at the start of the next
                // line.
                if (query.Length > 0 && query[query.Length - 1] != ',')
                {
                    query.Append(",");
                }
                // Each recognised key except NameOrDescription sorts by processor name, query
                // command and data source name in that order, and NameOrDescription drops the
                // processor name; all columns of one key share its direction.
                if (sortOrder.Key.Equals("Id", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"teltera_query_sources.dataprocessor_name {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.query_command {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.data_source_name {0}", order);
                    query.AppendLine();
                }
                else if (sortOrder.Key.Equals("NameOrDescription", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"teltera_query_sources.query_command {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.data_source_name {0}", order);
                    query.AppendLine();
                }
                else if (sortOrder.Key.Equals("DateFrom", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"teltera_query_sources.dataprocessor_name {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.query_command {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.data_source_name {0}", order);
                    query.AppendLine();
                }
                else if (sortOrder.Key.Equals("DateTo", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"teltera_query_sources.dataprocessor_name {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.query_command {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.data_source_name {0}", order);
                    query.AppendLine();
                }
                else if (sortOrder.Key.Equals("DatasourceFilter", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"teltera_query_sources.dataprocessor_name {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.query_command {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.data_source_name {0}", order);
                    query.AppendLine();
                }
                else if (sortOrder.Key.Equals("ProcessorFilter", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"teltera_query_sources.dataprocessor_name {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.query_command {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.data_source_name {0}", order);
                    query.AppendLine();
                }
                else if (sortOrder.Key.Equals("FormatFilter", StringComparison.CurrentCultureIgnoreCase))
                {
                    query.AppendFormat(@"teltera_query_sources.dataprocessor_name {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.query_command {0},", order);
                    query.AppendLine();
                    query.AppendFormat(@"teltera_query_sources.data_source_name {0}", order);
                    query.AppendLine();
                }                
            }

            // ORDER BY is only added when at least one recognised key produced columns.
            if (this.pageRequest.SortOrders.Any())
            {
                if (query.Length > 0)
                {
                    query.Insert(0, @" ORDER BY ");
                }                
            }

            // For Id DESC then NameOrDescription ASC the result is " ORDER BY " and three DESC
            // columns, then a line starting with "," and the two ASC columns, with the final line
            // break trimmed off.
            return query.ToString().TrimEnd(new[] { '\r', '\n', ',' });
        }

        #endregion
    }
}
