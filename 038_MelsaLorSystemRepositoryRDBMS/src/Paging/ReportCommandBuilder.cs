/*
 * Builds SQL text for report listings: an ORDER BY clause from the requested sort keys, and a
 * WHERE clause that restricts rows to the selected query sources. Both results are plain strings
 * that the caller places in its own query text.
 */
namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Framework.Models.Paging;

    public class ReportCommandBuilder
    {
        public static string BuildOrder(List<SortOrder> sortOrders)
        {
            // This default applies only when no sort orders are given; a list whose keys are all
            // unrecognised yields an empty string instead.
            var orderingClause = "order by r.dateupdated desc";
            if (sortOrders == null || sortOrders.Count == 0)
            {
                return orderingClause;
            }

            var clause = new StringBuilder();
            foreach (var sortOrder in sortOrders)
            {
                var order = sortOrder.Descending ? "desc" : "asc";
                // Keys are compared ignoring case; each recognised key appends "column direction,
                // " and unknown keys are skipped.
                if (sortOrder.Key.Equals("reportdefinition.displayTypeValue", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat(@"DisplayType {0}, ", order);
                }
                else if (sortOrder.Key.Equals("name", StringComparison.OrdinalIgnoreCase))
                {
                    clause.AppendFormat("[Name] {0}, ", order);
                }
                else if (sortOrder.Key.Equals("user", StringComparison.OrdinalIgnoreCase))
                {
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

            if (sortOrders.Any() && clause.Length > 0) clause.Insert(0, " Order by ");
            // Trailing commas and spaces are trimmed, so "name" asc alone gives " Order by [Name]
            // asc".
            return clause.ToString().TrimEnd(new[] { ',', ' ' });
        }

        public static string BuildSelectedQuerySourceIds(PagedRequest pageRequest)
        {
            // A request that is not a ReportSelectedPagedRequest falls through to the empty
            // result.
            var reportPagingRequest = pageRequest as MelsaLor.Framework.Models.ReportDesigner.ReportSelectedPagedRequest;
            if (reportPagingRequest != null)
            {
                var selectedIds = reportPagingRequest.QuerySources
                    .Where(c => c.Selected)
                    .Select(c => c.QuerySourceId)
                    .ToList();

                if (selectedIds.Count > 0)
                {
                    // The join separator closes one quoted id and opens the next, so ids a and b
                    // give " WHERE (rr.QuerySourceId = 'a' OR rr.QuerySourceId = 'b')"; a single
                    // id needs no separator.
                    return string.Format(" WHERE (rr.QuerySourceId = '{0}')", string.Join("' OR rr.QuerySourceId = '", selectedIds.Select(c => string.Format("{0}", c))));
                }
            }

            return string.Empty;
        }
    }
}
