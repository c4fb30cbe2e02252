/*
 * Builds the paged SQL text for user details as `SELECT *`, followed by an optional WHERE on the
 * daily-limit flag and the ORDER BY text from `UserOtherQueriesBuilder`. Only the
 * `DailyLimitEnabled` criterion affects the filter; every other key is ignored.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.RDBMS.Constants;
using System.Text;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLUserDetailPagingBuilder : SQLPagingBuilderBase
    {
        public SQLUserDetailPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get { return string.Format(@" SELECT *{1} {0}", BuildOrderByQuery(), BuildWhereQuery()); }
        }

        protected override string BuildWhereQuery()
        {
            var criterias = pageRequest.Criteria;
            var userColumns = typeof(UserDetailFields).GetFields();
            var userCol = string.Empty;

            if (criterias == null) return string.Empty;
            var strBuilder = new StringBuilder();

            foreach (var criteria in criterias)
            {
                if (criteria.Key.Equals("DailyLimitEnabled", System.StringComparison.OrdinalIgnoreCase))
                {
                    bool enabled;
                    bool.TryParse(System.Convert.ToString(criteria.Value), out enabled);
                    // The first matching criterion opens with WHERE and later ones with AND. A
                    // value that does not parse as a bool counts as false, so `"True"` gives `"
                    // WHERE DailyLimit.DailyLimitEnabled = 1 "` and `"x"` gives `= 0`.
                    strBuilder.AppendFormat(@" {0} DailyLimit.DailyLimitEnabled = {1} ", strBuilder.Length == 0 ? "WHERE" : "AND", enabled ? 1 : 0);
                }
            }

            return strBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = pageRequest.SortOrders;

            return UserOtherQueriesBuilder.BuildOrder(sortOrders);
        
        }
    }
}
