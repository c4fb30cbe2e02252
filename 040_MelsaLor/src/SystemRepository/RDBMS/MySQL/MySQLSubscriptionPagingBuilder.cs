/*
 * Builds the filter and ordering parts of the paged subscription query for MySQLPagingBuilderBase,
 * which calls these overrides after storing the request. A Keyword criterion becomes one
 * parenthesized group of LIKE matches over eight columns, all bound to @Keyword. Any other key
 * becomes a prefix match on a column named by the key itself. Sorting is delegated to
 * SubscriptionOrderingBuilder.
 */
namespace MelsaLor.SystemRepository.RDBMS.MySQL
{
    using System.Text;
    using System.Text.RegularExpressions;
    using Framework.Models.Paging;
    using global::MelsaLor.SystemRepository.RDBMS.MySQL.Paging;
    using global::MelsaLor.SystemRepository.RDBMS.Paging;

    public class MySQLSubscriptionPagingBuilder : MySQLPagingBuilderBase
    {
        public MySQLSubscriptionPagingBuilder() { }

        protected override string SelectItems
        {
            get
            {
                // The template keeps two format placeholders that nothing in this class fills.
                return "Select A.* FROM [IZT{0}_Subscription] AS A {1}";
            }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = pageRequest.Criteria;
            if (criteria == null)
                return string.Empty;
            var whereSqlBuilder = new StringBuilder();

            foreach (var sc in criteria)
            {
                // Any operation other than AND is treated as OR. The connective is written only
                // for criteria after the first, since the first gets WHERE.
                string op = sc.Operation == SearchOperation.AND
                    ? "AND"
                    : "OR";
                if (sc.Key.Equals("Keyword", System.StringComparison.OrdinalIgnoreCase))
                {
                    var whereQueryBuilder = whereSqlBuilder.AppendLine(whereSqlBuilder.Length == 0 ? " WHERE " : " " + op + " ");
                    // The opening parenthesis travels inside the first column argument and is
                    // closed after the DeliveryMethod match. This keeps the eight OR terms
                    // together as one unit next to other criteria.
                    StringBuilder whereQuery = whereSqlBuilder.AppendFormat(@"{0} LIKE CONCAT('%', {1}, '%') OR ", "( A.[SubscriptionTitle]", "@Keyword");
                    whereQuery = whereSqlBuilder.AppendFormat(@"{0} LIKE CONCAT('%', {1}, '%') OR ", "A.[SubscriptionDescription]", "@Keyword");
                    whereQuery = whereSqlBuilder.AppendFormat(@"{0} LIKE CONCAT('%', {1}, '%') OR ", "A.[ReportDefinitionName]", "@Keyword");
                    whereQuery = whereSqlBuilder.AppendFormat(@"{0} LIKE CONCAT('%', {1}, '%') OR ", "A.[CreatedBy]", "@Keyword");
                    whereSqlBuilder.AppendFormat(@"{0} LIKE CONCAT('%', {1}, '%') OR ", "A.[ModifiedBy]", "@Keyword");
                    whereQuery = whereSqlBuilder.AppendFormat(@"{0} LIKE CONCAT('%', {1}, '%') OR ", "A.[ScheduleName]", "@Keyword");
                    whereQuery = whereSqlBuilder.AppendFormat(@"{0} LIKE CONCAT('%', {1}, '%') OR ", "A.[Recipients]", "@Keyword");
                    whereQuery = whereSqlBuilder.AppendFormat(@"{0} LIKE CONCAT('%', {1}, '%')", "A.[DeliveryMethod]", "@Keyword");
                    whereSqlBuilder.AppendLine(")");
                }
                else
                {
                    // Keys are spliced into the SQL as both column and parameter name, so only
                    // keys made of word characters, dots and square brackets pass. Others are
                    // dropped without error.
                    if (!Regex.IsMatch(sc.Key, @"^[\w\.\[\]]+$"))
                        continue;
                    // For example, a first criterion with key Status gives " WHERE (Status like
                    // concat(@Status, '%'))", which matches values starting with the bound
                    // parameter.
                    StringBuilder whereQuery = whereSqlBuilder.AppendFormat(@" {0} ({1} like concat(@{1}, '%'))", whereSqlBuilder.Length == 0 ? "WHERE" : op, sc.Key);
                }
            }
            return whereSqlBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrders = pageRequest.SortOrders;
            return SubscriptionOrderingBuilder.BuildOrder(sortOrders);
        }
    }
}
