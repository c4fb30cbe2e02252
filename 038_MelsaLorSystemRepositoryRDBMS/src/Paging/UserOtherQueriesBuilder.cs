/*
 * Produces two pieces of SQL for schedule-task queries: a single-column ORDER BY chosen from the
 * sort keys, and an IN filter that restricts rows to a given set of user ids.
 */
namespace MelsaLor.SystemRepository.RDBMS.Paging
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MelsaLor.Framework.Models.Paging;
    public class UserOtherQueriesBuilder
    {
        public UserOtherQueriesBuilder()
        {
        }

        public static string BuildOrder(List<SortOrder> sortOrders)
        {
            // Only one sort column is ever emitted; this default stays when no key matches,
            // including for an empty list, and the list must not be null because the loop reads it
            // directly.
            string orderClause = @"ORDER BY [TaskName] ASC";

            foreach (var sortOrder in sortOrders)
            {
                string order = sortOrder.Descending ? "DESC" : "ASC";

                if (sortOrder.Key.Equals("taskName", StringComparison.OrdinalIgnoreCase))
                {
                    orderClause = string.Format(@"ORDER BY [ScheduleTask].[{0}] {1}", "TaskName", order);
                    // "taskName" wins outright and stops the loop, while "nextRun" only
                    // overwrites, so a later "taskName" still replaces it.
                    break;
                }
                else if (sortOrder.Key.Equals("nextRun", StringComparison.OrdinalIgnoreCase))
                {
                    orderClause = string.Format(@"ORDER BY [ScheduleTask].[NextRun] {0}", order);
                }
            }

            return orderClause;
        }

        public static string GetVisibleUsers(List<System.Guid> userIds = null)
        {
            // Null or empty input returns an empty string so the caller adds no filter.
            if (userIds == null || userIds.Count == 0) { return string.Empty; }
            var strFormat = " and p.UserId in ({0}) ";

            // Each Guid is quoted; two ids give " and p.UserId in ('id1', 'id2') ".
            var strIds = string.Join(", ", userIds.Select(c => string.Format("'{0}'", c.ToString())));

            return string.Format(strFormat, strIds);
        }
    }
}
