/*
 * Builds the Oracle filter and ordering text for paged subscription listings, on top of
 * OraclePagingBuilderBase, which holds pageRequest and AllField. BuildWhereQuery turns each search
 * criterion into a condition fragment that starts with its own connective. The result is therefore
 * a chain of conditions to append after others, not a full WHERE clause. An AllField criterion
 * becomes a substring search over eight columns. Sorting is handed to SubscriptionOrderingBuilder.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleSubscriptionPagingBuilder : OraclePagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                return OracleSelectSQLs.SelectAllSubscriptions;
            }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = this.pageRequest.Criteria;
            // No criteria yields empty text, so no filter is added.
            if (criteria == null) return string.Empty;

            var stringBuilder = new StringBuilder();
            foreach (var item in criteria)
            {
                string and = item.Operation == SearchOperation.AND ? "AND" : "OR";
                if (item.Key.Equals(AllField, StringComparison.CurrentCultureIgnoreCase))
                {
                    // The group is always joined with AND, whatever the criterion's operation.
                    // Every INSTR test binds the same parameter named by AllField, so one value is
                    // searched in all columns, and INSTR > 0 means the value occurs anywhere in
                    // the column.
                    stringBuilder.AppendLine("AND (");
                    stringBuilder.AppendFormat(" INSTR({0}, :{1}) > 0 OR ", "r.ReportName", AllField);
                    stringBuilder.AppendFormat(" INSTR({0}, :{1}) > 0 OR ", "e.EmailTo", AllField);
                    stringBuilder.AppendFormat(" INSTR({0}, :{1}) > 0 OR ", "e.Schedule", AllField);
                    stringBuilder.AppendFormat(" INSTR({0}, :{1}) > 0 OR ", "s.Description", AllField);
                    stringBuilder.AppendFormat(" INSTR({0}, :{1}) > 0 OR ", "s.Enabled", AllField);
                    stringBuilder.AppendFormat(" INSTR({0}, :{1}) > 0 OR ", "u.UserName", AllField);
                    stringBuilder.AppendFormat(" INSTR({0}, :{1}) > 0 OR ", "u1.UserName", AllField);
                    // This last test carries no trailing OR, which closes the chain before the
                    // parenthesis.
                    stringBuilder.AppendFormat(" COALESCE(INSTR({0}, :{1}),0) > 0 ", "s.LastModified", AllField);

                    stringBuilder.AppendLine(" )");

                }
                else
                {
                    // The key is written straight into the SQL as the column, and with its dots
                    // turned into underscores as the parameter name, since Oracle bind names take
                    // no dot: "s.Enabled" gives "s.Enabled = :s_Enabled". Keys that are not plain
                    // identifiers are dropped rather than written.
                    if (!Regex.IsMatch(item.Key ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_.]*$")) continue;

                    stringBuilder.AppendFormat(" {0} {1} = :{2} ", and, item.Key, item.Key.Replace('.', '_'));
                }
            }

            return stringBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = pageRequest.SortOrders;
            return SubscriptionOrderingBuilder.BuildOrder(sortOrders);
        }
    }
}
