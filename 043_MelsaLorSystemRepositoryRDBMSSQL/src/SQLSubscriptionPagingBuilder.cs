/*
 * Builds the paged SQL text for report subscriptions. `SelectItems` joins enabled subscriptions to
 * their scheduling and report rows and cross-joins a lock-container subquery. It then wraps
 * everything in the derived table `AS_TEMPTABLE_ALAIS` and appends the ORDER BY text.
 * `BuildWhereQuery` turns the request criteria into one filter string, which is spliced into two
 * places in the query. Ordering is delegated to `SubscriptionOrderingBuilder`, and both builders
 * read the `pageRequest` held by the base class.
 */
using System;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.RDBMS.Constants;
using System.Text;
using System.Text.RegularExpressions;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLSubscriptionPagingBuilder : SQLPagingBuilderBase
    {

        public SQLSubscriptionPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get { 
                // Argument `{0}` is the ORDER BY text and `{1}` is the filter text. `{1}` appears
                // twice, once on the outer join and once inside the lock subquery, so every
                // criterion narrows both. `count(*) over()` puts the same pre-paging row total on
                // every returned row.
                return string.Format(@" 
                    SELECT * FROM (
                    SELECT  RS.Id
                          , SystemScheduling.Id AS SystemSchedulingId
                          , RS.Name
                          , RS.Enable
                          , SystemScheduling.LastRunTime
                          , SystemScheduling.NextRunTime
                          , SystemScheduling.UpdatedBy
                          , SystemScheduling.UpdatedDate
                          , SchedulingReport.Subject
                          , SchedulingReport.Notification
                          , SchedulingReport.Duration
                          , count(*) over() as TotalRecord
                    FROM ReportSubscription AS RS
                        INNER JOIN SystemScheduling ON RS.Id = SystemScheduling.ReportSubscriptionId 
                            AND RS.Enable = 1 {1}		
                        INNER JOIN SchedulingReport ON SystemScheduling.ReportObjectId = SchedulingReport.Id
                        CROSS JOIN
                         ( 
	                        SELECT RLC.Id FROM ReportLockContainer RLC 
	                         WHERE RLC.Id IN
	                        (
		                        SELECT RLI.LockContainerId
		                          FROM ReportLockItem RLI 
		                          WHERE RLI.LockedItemId IN (
		                          SELECT STRG.ReportObjectId
		                          FROM ReportSubscription AS RST
				                        INNER JOIN SystemScheduling AS STRG on RST.Id = STRG.ReportSubscriptionId 
				                        AND RST.Enable = 1
				                          {1}
		                          ) 
	                        )
                        ) AS empLockReport
                    ) as AS_TEMPTABLE_ALAIS 
                    {0} ", BuildOrderByQuery(), BuildWhereQuery());
            }
        }

        protected override string BuildWhereQuery()
        {
            // A null criteria list yields an empty filter, which leaves both `{1}` slots blank. An
            // empty list falls through and also returns an empty string.
            var criterias = pageRequest.Criteria;

            if (criterias == null) return string.Empty;

            var strBuilder = new StringBuilder();

            foreach (var criteria in criterias)
            {
                // Each fragment begins with its own joining word so it can follow `RS.Enable = 1`
                // directly. Equal criteria join with AND, and every other operation joins with OR.
                var preWord = criteria.Operation == SearchOperation.Equal
                            ? ControlConstant.AndClause
                            : ControlConstant.OrClause;

                if (criteria.Key.Equals("tags", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The one {tags} placeholder is compared against eight columns, all joined by
                    // OR. The last comparison has no OR, so nothing needs trimming.
                    strBuilder.AppendFormat(@" {0} ", preWord);
                    // The eight comparisons are wrapped between the `ControlConstant` open and
                    // close markers. The whole group then follows a single joining word.
                    strBuilder.AppendLine(ControlConstant.CurlyOpen);

                    strBuilder.AppendFormat(@" AS_TEMPTABLE_ALAIS.{0} =  '{{{1}}}' OR ", "Subject", "tags");
                    strBuilder.AppendFormat(@" AS_TEMPTABLE_ALAIS.{0} =  '{{{1}}}' OR ", "Name", "tags");
                    strBuilder.AppendFormat(@" AS_TEMPTABLE_ALAIS.{0} =  '{{{1}}}' OR ", "UpdatedBy", "tags");
                    strBuilder.AppendFormat(@" AS_TEMPTABLE_ALAIS.{0} =  '{{{1}}}' OR ", "LastRunTime", "tags");
                    strBuilder.AppendFormat(@" AS_TEMPTABLE_ALAIS.{0} =  '{{{1}}}' OR ", "NextRunTime", "tags");
                    strBuilder.AppendFormat(@" AS_TEMPTABLE_ALAIS.{0} =  '{{{1}}}' OR ", "Duration", "tags");
                    strBuilder.AppendFormat(@" AS_TEMPTABLE_ALAIS.{0} =  '{{{1}}}' OR ", "Enable", "tags");
                    strBuilder.AppendFormat(@" AS_TEMPTABLE_ALAIS.{0} =  '{{{1}}}' ", "Notification", "tags");

                    strBuilder.AppendLine(ControlConstant.CurlyClose);
                }
                else
                {
                    // The column is bracket-quoted and the value is the parameter named by the key,
                    // so keys other than plain words are skipped. For example, key Name gives
                    // " <joining word> AS_TEMPTABLE_ALAIS.[Name] = @Name".
                    if (!Regex.IsMatch(criteria.Key, @"^\w+$")) continue;
                    strBuilder.AppendFormat(@" {0} AS_TEMPTABLE_ALAIS.{2} = @{1}", preWord, criteria.Key, QuoteIdentifier(criteria.Key));   
                }
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// The sort list is passed through unchanged, and `SubscriptionOrderingBuilder` decides the
        /// ORDER BY text, including what happens for a null or empty list.
        /// </summary>
        protected override string BuildOrderByQuery()
        {
            var sortOrders = pageRequest.SortOrders;

            return SubscriptionOrderingBuilder.BuildOrder(sortOrders);
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any `]` inside it, so `a]b` becomes
        /// `[a]]b]`. A null name gives `[]`.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
