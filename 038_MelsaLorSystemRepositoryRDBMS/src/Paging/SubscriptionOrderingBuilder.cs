/*
 * Turns subscription sort keys into an ORDER BY clause whose columns use the query's table aliases
 * (report, createInfor, updateInfo), defaulting to the latest NextRun first. Keys are matched
 * ignoring case, unrecognised keys are dropped, and the clause keeps the order the keys were given
 * in.
 */
namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    using System;
    using System.Collections.Generic;
    using Framework.Models.Paging;
    using System.Text;
    using System.Linq;

    public class SubscriptionOrderingBuilder
    {
        public static string BuildOrder(List<SortOrder> sortOrders)
        {
            // Returned only for a null or empty list; a list with no recognised keys gives an
            // empty string.
            var orderingClause = " Order by NextRun desc";
            if (sortOrders == null || sortOrders.Count == 0)
            {
                return orderingClause;
            }

            var clause = new StringBuilder();
            foreach (var sortOrder in sortOrders)
            {
                var order = sortOrder.Descending ? "desc" : "asc";
                // "reportId" sorts by the joined report's name rather than by an id, and "message"
                // maps to [ErrorMessage].
                if (sortOrder.Key.Equals("reportId", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"report.[Name] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("message", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[ErrorMessage] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("createDate", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"createInfor.[date] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("updateDate", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("updateInfo.[date] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("nextRun", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("NextRun {0}, ", order);
                }
            }

            if (sortOrders.Any() && clause.Length > 0) clause.Insert(0, " Order by ");
            // For example "nextRun" desc then "createDate" asc give " Order by NextRun desc,
            // createInfor.[date] asc".
            return clause.ToString().TrimEnd(new[] { ',', ' ' });
        }
    }
}
