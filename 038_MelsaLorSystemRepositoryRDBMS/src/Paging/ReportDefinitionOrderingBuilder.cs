/*
 * Maps report-definition sort keys to an ORDER BY clause over bracketed column names, falling back
 * to ordering by t.[User] when no sort orders are supplied. Each recognised key adds one column
 * with its own direction, in the order the keys arrive, so earlier keys take precedence in the SQL
 * sort. Keys match ignoring case, and unknown keys are dropped.
 */
namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    using Framework.Models.Paging;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Linq;
    using MelsaLor.Framework.Models.ReportDesigner;
    using MelsaLor.Framework.Models.Setting;

    /// <summary>
    /// ReportDefinitionOrderingBuilder
    /// </summary>
    public class ReportDefinitionOrderingBuilder
    {
        /// <summary>
        /// BuildOrder
        /// </summary>
        /// <param name="sortOrders">
        /// The sort orders.
        /// </param>
        /// <returns>
        /// The build order.
        /// </returns>
        public static string BuildOrder(List<SortOrder> sortOrders)
        {
            // Used only when the list is null or empty; if every key is unknown the result is an
            // empty string, not this default.
            var orderingClause = "order by t.[User] asc";

            if (sortOrders == null || sortOrders.Count == 0)
            {
                return orderingClause;
            }

            var clause = new StringBuilder();
            foreach (var sortOrder in sortOrders)
            {
                var order = sortOrder.Descending ? "desc" : "asc";
                if (sortOrder.Key.Equals("name", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[Name] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("category", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"[Category] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("type", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"[Type] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("reportdefinition.displayTypeValue", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"[DisplayType] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("createdby", StringComparison.OrdinalIgnoreCase))
                {
                    // The "createdby" key sorts on the [User] column, not on a column named after
                    // the key.
                    clause.AppendFormat("[User] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("datecreated", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[DateCreated] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("dateupdated", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[DateUpdated] {0}, ", order);
                }
            }

            // The leading " Order by " is added only if at least one key matched; for example
            // "type" desc and "dateupdated" asc give " Order by [Type] desc, [DateUpdated] asc".
            if (sortOrders.Any() && clause.Length > 0) clause.Insert(0, " Order by ");
            return clause.ToString().TrimEnd(new[] { ',', ' ' });
        }
    }
}
