/*
 * Turns paging-request data into SQL text for relationship lists. BuildOrder maps sort keys to an
 * ORDER BY clause, and BuildRelationshipClause adds an AND filter that keeps only relationships
 * whose two ends are both among the selected query sources. Both return plain strings for a caller
 * to append to its own query, and neither touches a database. An empty string from either means
 * nothing is added to the query.
 */
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Framework.Models.Paging;

    /// <summary>
    /// builder
    /// </summary>
    public static class RelationshipCommandBuilder
    {
        /// <summary>
        /// The build order.
        /// </summary>
        /// <param name="sortOrders">
        /// The sort orders.
        /// </param>
        /// <returns>
        /// The build order.
        /// </returns>
        public static string BuildOrder(List<SortOrder> sortOrders)
        {
			// The fallback is empty, so with no usable sort keys no ORDER BY is emitted at all,
			// unlike the defaults in the sibling builders.
			const string orderingClause = "";

            if (sortOrders == null || sortOrders.Count == 0)
            {
                return orderingClause;
            }

            var clause = new StringBuilder();
            foreach (var sortOrder in sortOrders)
            {
                var order = sortOrder.Descending ? "desc" : "asc";
                // "name" is tested on its own, outside the else-if chain below, so it appends
                // [Name] and then falls through to checks that cannot match it; unrecognised keys
                // append nothing.
                if (sortOrder.Key.Equals("name", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[Name] {0}, ", order);
                }

                if (sortOrder.Key.Equals("PrimaryTableName", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"[PrimaryTableName] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("ForeignTableName", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"[ForeignTableName] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("createdby", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[CreatedBy] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("userName", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[UserName] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("datecreated", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[CreateDate] {0}, ", order);
                }
            }

            // Traced: keys "name" desc then "datecreated" asc give " Order by [Name] desc,
            // [CreateDate] asc" once the trailing ", " is trimmed; the leading space lets the text
            // follow a query directly.
            if (sortOrders.Any() && clause.Length > 0) clause.Insert(0, " Order by ");
            var orderClause = clause.ToString().TrimEnd(new[] { ',', ' ' });
            if (!string.IsNullOrEmpty(orderClause))
            {
                return orderClause;
            }

            return orderingClause;
        }

        /// <summary>
        /// build relationship
        /// </summary>
        /// <param name="pageRequest"></param>
        /// <returns></returns>
        public static string BuildRelationshipClause(PagedRequest pageRequest)
        {
            var clause = new StringBuilder();
            // Only a RelationshipPagedRequest with QuerySources, and with neither QuerySourceId
            // nor ObjectId set, gets a filter; every other case returns an empty string.
            if (pageRequest is RelationshipPagedRequest)
            {
                var request = pageRequest as RelationshipPagedRequest;
                if (request.QuerySources != null)
                {
                    if (!request.QuerySourceId.HasValue)
                    {
                        if (!request.ObjectId.HasValue)
                        {
                            if (request.QuerySources.Any(c => c.Selected))
                            {
                                clause.AppendLine(" and (");
                                // Each pair of selected sources is written in both directions,
                                // including a source paired with itself, so selecting A and B
                                // yields four pairs and eight OR terms.
                                foreach (var primaryTable in request.QuerySources.Where(c => c.Selected))
                                {
                                    foreach (var foreignTable in request.QuerySources.Where(c => c.Selected))
                                    {
                                        clause.AppendFormat("(r.PrimaryTableId = '{0}' and r.ForeignTableId = '{1}') or (r.PrimaryTableId = '{1}' and r.ForeignTableId = '{0}') or ",
                                            primaryTable.QuerySourceId, foreignTable.QuerySourceId);
                                    }
                                }

                                // The closing 0=1 is false, which absorbs the trailing "or" left
                                // by the loop without changing the result.
                                clause.AppendLine(" 0=1 )");
                            }
                            else
                            {
                                // When sources exist but none is selected, an always-false
                                // condition is added, so the query returns no relationships rather
                                // than all of them.
                                clause.AppendLine(" and 1=0 ");
                            }
                        }
                    }
                }
            }

            return clause.ToString();
        }
    }
}
