/*
 * Builds the paged SQL text for enabled system schedules joined to their scheduling reports. The
 * query is wrapped in the derived table `AS_TEMPTABLE_ALAIS` with a window count of all rows.
 * `BuildWhereQuery` turns each criterion key into an AND fragment appended after the fixed `Enable
 * = 1` condition; several keys emit literal numbered placeholders such as `'{1}'` rather than
 * values. `BuildOrderByQuery` falls back to ordering by Id and otherwise prefixes sortable keys
 * with `SchedulingReport`. Both builders read the base class's `pageRequest`.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.Paging;
using System.Linq;
using System.Text;
using MelsaLor.RDBMS.Constants;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLSystemSchedulingPagingBuilder : SQLPagingBuilderBase
    {
        /// <summary>
        /// constructor
        /// </summary>
        public SQLSystemSchedulingPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get
            {
                // The filter text `{1}` follows `WHERE SystemScheduling.Enable = 1` inside the
                // derived table, which is why every fragment starts with AND. The ORDER BY text
                // `{0}` is applied outside the derived table.
                return string.Format(@" 
                    SELECT * FROM (
                    SELECT  
                    SchedulingReport.Id 
			          , SchedulingReport.Name 
			          , SystemScheduling.Enable
			          , SystemScheduling.LastRunTime
			          , SystemScheduling.NextRunTime
			          , SystemScheduling.UpdatedBy 
			          , SystemScheduling.UpdatedDate 
			          , count(*) over() as TotalRecord
                from SystemScheduling  
                INNER JOIN SchedulingReport ON SchedulingReport.Id = SystemScheduling.ReportObjectId 
                WHERE SystemScheduling.Enable = 1 
                {1}) as AS_TEMPTABLE_ALAIS 
                {0} ", BuildOrderByQuery(), BuildWhereQuery());
            }
        }

        protected override string BuildWhereQuery()
        {
            var criterias = pageRequest.Criteria;

            // A null criteria list returns an empty string, leaving only the Enable filter. Keys
            // are matched case-insensitively in the order of the branches below.
            if (criterias == null) return string.Empty;

            var strBuilder = new StringBuilder();

            foreach (var criteria in criterias)
            {
                // A Timezone key only requires the column to be non-null; the criterion's value is
                // not used.
                if (criteria.Key.Equals("Timezone", System.StringComparison.OrdinalIgnoreCase))
                {
                    strBuilder.AppendFormat(@" AND {0} IS NOT NULL", "Timezone");
                }
                else if (criteria.Key.Equals("Relative", System.StringComparison.OrdinalIgnoreCase))
                    {
                        // The value is split on the white-space constant, and one placeholder is
                        // made for each word after the first. For `"a b c"`, `words` has 3 items,
                        // so i runs 1 to 2 and builds `"Relative = '{1}' OR  Relative = '{2}' OR"`
                        // after trimming. A single-word value adds nothing.
                        var words = criteria.Value.Split(new[] { ControlConstant.WhiteSpace }, System.StringSplitOptions.None);

                        if (words.Count() > 1)
                        {
                            string strRelative = string.Empty;
                            for (int i = 1; i < words.Count(); i++)
                            {
                                strRelative += string.Format(@" {0} = '{{{1}}}' OR ", criteria.Key, i);
                            }

                            strRelative = strRelative.Trim();

                            // After the trim the string ends with `OR`, so removing the last two
                            // characters drops the final joining word. That leaves `" AND (
                            // Relative = '{1}' OR  Relative = '{2}'  )"`.
                            strBuilder.AppendFormat(@" AND ( {0} )", strRelative.Remove(strRelative.Length - 2));
                        }
                    }
                    else if (criteria.Key.Equals("Enable", System.StringComparison.OrdinalIgnoreCase) || criteria.Key.Equals("Notification", System.StringComparison.OrdinalIgnoreCase))
                        {
                            // A blank value, or the word All in any case under the current
                            // culture, adds no filter. Any other value adds the fixed literal
                            // `'{1}'` comparison, not the value itself.
                            if (!string.IsNullOrWhiteSpace(criteria.Value))
                            {
                                if (!criteria.Value.Equals("All", System.StringComparison.CurrentCultureIgnoreCase))
                                {
                                    strBuilder.AppendFormat(@" AND {0} = '{{1}}'", criteria.Key);
                                }
                            }
                        }
                        else if (criteria.Key.Equals("LastRunTime", System.StringComparison.OrdinalIgnoreCase) ||
                                criteria.Key.Equals("NextRunTime", System.StringComparison.OrdinalIgnoreCase) ||
                                criteria.Key.Equals("UpdatedDate", System.StringComparison.OrdinalIgnoreCase) ||
                                criteria.Key.Equals("CreatedDate", System.StringComparison.OrdinalIgnoreCase))
                        {
                            System.DateTime ignored;
                            // Date keys add a filter only when the value parses as a date under
                            // the current culture. An unparsable value is silently dropped.
                            // LastRunTime and UpdatedDate filter with `>`, and NextRunTime and
                            // CreatedDate with `<`.
                            if (System.DateTime.TryParse(criteria.Value, out ignored))
                            {
                                if (criteria.Key.Equals("LastRunTime", System.StringComparison.OrdinalIgnoreCase))
                                {
                                    strBuilder.AppendFormat(@" AND SystemScheduling.{0} IS NOT NULL AND SystemScheduling.{0} > '{{1}}'", criteria.Key);
                                }
                                else if (criteria.Key.Equals("NextRunTime", System.StringComparison.OrdinalIgnoreCase))
                                {
                                    strBuilder.AppendFormat(@" AND SystemScheduling.{0} IS NOT NULL AND SystemScheduling.{0} < '{{1}}'", criteria.Key);
                                }
                                else if (criteria.Key.Equals("UpdatedDate", System.StringComparison.OrdinalIgnoreCase))
                                {
                                    strBuilder.AppendFormat(@" AND SchedulingReport.{0} IS NOT NULL AND SchedulingReport.{0} > '{{1}}'", criteria.Key);
                                }
                                else if (criteria.Key.Equals("CreatedDate", System.StringComparison.OrdinalIgnoreCase))
                                {
                                    strBuilder.AppendFormat(@" AND SchedulingReport.{0} IS NOT NULL AND SchedulingReport.{0} < '{{1}}'", criteria.Key);
                                }
                            }
                        }
                        else if (criteria.Key.Equals("Subject", System.StringComparison.OrdinalIgnoreCase))
                            {
                                strBuilder.AppendFormat(@" AND {0} IS NOT NULL", criteria.Key);
                            }
                            else if (criteria.Key.Equals("Duration", System.StringComparison.OrdinalIgnoreCase))
                                {
                                    // Duration always requires a non-null column, then applies the
                                    // same word-count placeholder group as Relative, and ends with
                                    // a line break.
                                    strBuilder.AppendFormat(@" AND {0} IS NOT NULL", criteria.Key);

                                    var words = criteria.Value.Split(new[] { ControlConstant.WhiteSpace }, System.StringSplitOptions.None);

                                    if (words.Count() > 1)
                                    {
                                        string strRelative = string.Empty;
                                        for (int i = 1; i < words.Count(); i++)
                                        {
                                            strRelative += string.Format(@" {0} = '{{{1}}}' OR ", criteria.Key, i);
                                        }

                                        strRelative = strRelative.Trim();

                                        strBuilder.AppendFormat(@" AND ( {0} )", strRelative.Remove(strRelative.Length - 2));
                                    }
                                    strBuilder.AppendLine(@" ");
                                }
                                else
                                {
                                    // Any other key becomes a bracket-quoted column compared with
                                    // the literal `'{1}'`.
                                    strBuilder.AppendFormat(@" AND {0} = '{{1}}'", QuoteIdentifier(criteria.Key));
                                }
                }

            return strBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = pageRequest.SortOrders;

            string orderBy = " ORDER BY Id ";

            // With no sort orders, results are ordered by Id.
            if (sortOrders == null || sortOrders.Count == 0)
            {
                return orderBy;
            }

            var strBuilder = new StringBuilder();
            foreach (var order in sortOrders)
            {
                var byOrder = order.Descending ? OrderByConstant.Descending : OrderByConstant.Ascending;

                // local sortable parameter
                if (order.Key.Equals("Relative", System.StringComparison.OrdinalIgnoreCase))
                {
                    // Relative and Timezone add only a direction and a comma, with no column name.
                    strBuilder.AppendFormat(" {0},", byOrder);
                }
                // local sortable parameters
                else if (order.Key.Equals("Timezone", System.StringComparison.OrdinalIgnoreCase))
                {
                    strBuilder.AppendFormat(" {0},", byOrder);
                }
                else
                {
                    var subSortable = new[]
                                          {
                                              "Id", "Name", "LastRunTime", "NextRunTime", "UpdatedBy", "Subject", "Duration", "Enable", "Notification", "UpdatedDate"
                                          };
                    // Keys in this list are mapped through `ReportSubscriptionFilterKey.GetKey`.
                    // Any other key is bracket-quoted, so `Foo` becomes `SchedulingReport.[Foo]`.
                    var sortableKey = ReportSubscriptionFilterKey.DoesSupport(subSortable, order.Key)
                                         ? ReportSubscriptionFilterKey.GetKey(order.Key)
                                         : QuoteIdentifier(order.Key);

                    strBuilder.AppendFormat(" SchedulingReport.{0} {1},", sortableKey, byOrder);
                }
            }

            if (sortOrders.Any())
            {
                // Every entry starts with a space, so inserting at index 1 puts `ORDER BY ` right
                // after the first space. For example, `" SchedulingReport.Name <dir>,"` becomes `"
                // ORDER BY SchedulingReport.Name <dir>,"`, and the trailing comma is then trimmed.
                if (strBuilder.Length > 1)
                    strBuilder.Insert(1, "ORDER BY ");
            }

            return
                strBuilder.ToString().TrimEnd(
                    new[] { ControlConstant.Comma });
        }

        /// <summary>
        /// Brackets the name and doubles `]`, as the subscription builder does; null gives `[]`.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
