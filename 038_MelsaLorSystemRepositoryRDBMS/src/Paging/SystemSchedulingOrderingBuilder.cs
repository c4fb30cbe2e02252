/*
 * Builds an ORDER BY clause for scheduling lists, using SchedulingTableDefinition constants for
 * the user name and report name columns and treating any other key as a column name in its own
 * right.
 */
namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    using Framework.Models.Paging;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Linq;

    public class SystemSchedulingOrderingBuilder
    {
        public static string BuildOrder(List<SortOrder> sortOrders)
        {
            // Returned only when the list is null or empty.
            var orderingClause = string.Format("order by {0}desc", SchedulingTableDefinition.NEW_NEXT_RUN);
            if (sortOrders == null || sortOrders.Count == 0)
            {
                return orderingClause;
            }

            var clause = new StringBuilder();
            foreach (var sortOrder in sortOrders)
            {
                var order = sortOrder.Descending ? "desc" : "asc";
                if (sortOrder.Key.Equals(SchedulingTableDefinition.USERNAME, StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"[{0}] {1}, ", SchedulingTableDefinition.USERNAME, order);
                }
                else if (sortOrder.Key.Equals(SchedulingTableDefinition.REPORTNAME, StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"[{0}] {1}, ", SchedulingTableDefinition.REPORTNAME, order);
                }
                else
                {
                    // Each other key becomes a bracketed identifier; doubling "]" keeps the key
                    // inside one identifier, so "a]b" becomes "[a]]b]".
                    clause.AppendFormat(@"[{0}] {1}, ", sortOrder.Key.Replace("]", "]]"), order);
                }
            }

            // No key is ever dropped here, so any non-empty list produces a clause.
            if (sortOrders.Any() && clause.Length > 0) clause.Insert(0, " Order by ");
            return clause.ToString().TrimEnd(new[] { ',', ' ' });
        }
    }
}
