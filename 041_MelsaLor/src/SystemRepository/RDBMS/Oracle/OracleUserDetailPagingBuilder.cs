/*
 * Builds the Oracle paging SQL for user detail rows with a fixed select list and ordering from
 * UserOtherQueriesBuilder; the only filter it produces is a user-name clause.
 */
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace MelsaLor.SystemRepository.RDBMS.Oracle
{
    public class OracleUserDetailPagingBuilder : OraclePagingBuilderBase
    {
        public OracleUserDetailPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            get
            {
                return RDBMSPagingQueries.SelectItems_Oracle_UserDetail;
            }
        }

        protected override string BuildWhereQuery()
        {
            List<SearchCriteria> searchCriterias = pageRequest.Criteria;
            FieldInfo[] ins = typeof(UserDetailFields).GetFields();
            string tableAlias = string.Empty;

            if (searchCriterias == null)
            {
                return string.Empty;
            }

            var sql = new StringBuilder();

            foreach (var criteria in searchCriterias)
            {
                // string.Equals here is ordinal and case-sensitive, so only an exact key match
                // adds the user-name clause, which takes the column-name constant and ignores the
                // value; every other key is skipped, and a repeated key repeats the clause.
                if (criteria.Key.Equals(RDBMSPagingQueries.UserNameColumn))
                {
                    sql.AppendFormat(RDBMSPagingQueries.UserDetailUserNameClause, RDBMSPagingQueries.UserNameColumn);
                }
            }

            return sql.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            List<SortOrder> sortOrders = pageRequest.SortOrders;

            return UserOtherQueriesBuilder.BuildOrder(sortOrders);
        }
    }
}
