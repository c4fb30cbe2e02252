/*
 * Builds an ORDER BY clause for report history by matching each sort key against the public field
 * names of ReportHistory, and defaults to the latest execution first when no sort orders are
 * given.
 */
namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    using Framework.Models.Paging;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Text;
    using System.Linq;
    using MelsaLor.Framework.Models;
    using MelsaLor.Framework.Models.Setting;

    public class ReportHistoryOrderingBuilder
    {
        public static string BuildOrder(List<SortOrder> sortOrders)
        {
            var orderingClause = "order by ReportHistory.ExecuteDate desc";

            if (sortOrders == null || sortOrders.Count == 0)
            {
                return orderingClause;
            }

            var clause = new StringBuilder();
            // GetFields returns public fields only, so a key that names a property, or nothing at
            // all, is skipped.
            var fields = typeof(ReportHistory).GetFields().ToList();

            foreach (var sortOrder in sortOrders)
            {
                var order = sortOrder.Descending ? "desc" : "asc";
                var field = fields.FirstOrDefault(f => String.Equals(f.Name, sortOrder.Key, StringComparison.OrdinalIgnoreCase));
                if (field != null)
                {
	                // The field's declared name is written, not the key, so the column text always
	                // has the type's own spelling whatever the case of the key.
	                clause.AppendFormat("[{0}] {1}, ", field.Name, order);
                }
            }

	        if (sortOrders.Any() && clause.Length > 0) clause.Insert(0, " Order by ");
			return clause.ToString().TrimEnd(new[] { ',', ' ' });
        }
    }
}
