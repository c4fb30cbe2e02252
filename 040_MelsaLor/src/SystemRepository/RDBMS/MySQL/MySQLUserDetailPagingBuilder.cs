/*
 * Builds the paged user-detail query over IZ_User for MySQLPagingBuilderBase. Only Keyword
 * criteria produce filter text: each one appends a group matching @Keyword anywhere in UserEmail
 * or UserName, and other keys are ignored. Sorting comes from UserOtherQueriesBuilder.
 */
namespace MelsaLor.SystemRepository.RDBMS.MySQL
{
    using System.Text;
    using Framework.Models.Paging;
    using Paging;
    using global::MelsaLor.SystemRepository.RDBMS.MySQL.Paging;
    using global::MelsaLor.SystemRepository.RDBMS.Paging;

    public class MySQLUserDetailPagingBuilder : MySQLPagingBuilderBase
    {
        public MySQLUserDetailPagingBuilder() { }

        protected override string SelectItems
        {
            get
            {
                return "Select * FROM [IZ_User] AS A";
            }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = pageRequest.Criteria;
            var fields = typeof(UserDetailFields).GetFields();
            string columnName = string.Empty;
            if (criteria == null)
                return string.Empty;
            var whereSqlBuilder = new StringBuilder();

            foreach (var sc in criteria)
            {
                string op = sc.Operation == SearchOperation.AND
                    ? "AND"
                    : (sc.Operation == SearchOperation.OR
                        ? "OR"
                        : "");
                if (sc.Key.Equals("Keyword", System.StringComparison.OrdinalIgnoreCase))
                {
                    // The fragment begins with the operator, not with WHERE. A single Keyword
                    // criterion with operation AND gives "AND (A.[UserEmail] LIKE ... OR
                    // A.[UserName] LIKE ...)". With an operation that is neither AND nor OR, the
                    // fragment starts at the parenthesis.
                    StringBuilder whereQuery = whereSqlBuilder.AppendFormat(@"{0} (A.[UserEmail] LIKE CONCAT('%', @Keyword, '%') OR A.[UserName] LIKE CONCAT('%', @Keyword, '%'))", op);
                }
            }
            return whereSqlBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = pageRequest.SortOrders;
            return UserOtherQueriesBuilder.BuildOrder(sortOrders);
        }
    }
}
