/*
 * Builds the paged user query over IZ_User, driven by the constants of UserQuerySourceFields. Each
 * constant's value is a criterion key, and its ParameterAttribute and ColumnNameAttribute give the
 * SQL parameter and column. SelectItems embeds the WHERE text from BuildWhereQuery plus the
 * visible-user filter from UserOtherQueriesBuilder. Because of that, the base BuildQuery adds the
 * WHERE text a second time unless containWhereInSelectQuery is true. A Keyword criterion expands
 * into a parenthesized OR group over the admin and group fields; any other known key becomes an
 * equality test.
 */
namespace MelsaLor.SystemRepository.RDBMS.MySQL
{
    using global::MelsaLor.SystemRepository.RDBMS.MySQL.Paging;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using Framework.CustomAttributes;
    using Framework.Models.Paging;
    using global::MelsaLor.SystemRepository.RDBMS.Paging;

    public class MySQLUserPagingBuilder : MySQLPagingBuilderBase
    {
        public MySQLUserPagingBuilder() { }

        protected override string SelectItems
        {
            get
            {
                // A request that isn't a UserPagedRequest passes null visible-user ids.
                return string.Format(@"SELECT * FROM [IZ_User] AS A {0} {1}", 
                    BuildWhereQuery(), 
                    UserOtherQueriesBuilder.GetVisibleUsers((pageRequest as UserPagedRequest)?.VisibleUserIds));
            }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = pageRequest.Criteria;
            var fields = typeof(UserQuerySourceFields).GetFields();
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
                    // Finds the parameter name of the constant whose value is KeyWord in any
                    // letter case. Every Keyword test below binds this one parameter.
                    var fieldValue = fields.Where(fe => fe.GetRawConstantValue().ToString().Equals("KeyWord", System.StringComparison.OrdinalIgnoreCase))
                                .Select(fieldName => fieldName.GetCustomAttributes(false).OfType<ParameterAttribute>().FirstOrDefault().ParameterName)
                                .FirstOrDefault();
                    var arrCheckAllUser = new List<string>() { "IsUserAdmin", "IsUserInGroupAdmin", "IsUserInGroupOther" };
                    // The group opens with " WHERE (" when nothing precedes it, otherwise with the
                    // connective and an opening parenthesis. The checks inside are joined by OR.
                    var whereQueryBuilder = whereSqlBuilder.AppendLine(whereSqlBuilder.Length == 0 ? " WHERE (" : " " + op + " (");
                    foreach (var field in fields)
                    {
                        var fieldContraintValue = field.GetRawConstantValue().ToString();
                        // Every constant must carry a ColumnNameAttribute, because ColumnName is
                        // read without a null check, even for fields not used here.
                        columnName = field.GetCustomAttributes(false).OfType<ColumnNameAttribute>().FirstOrDefault().ColumnName;
                        // This comparison is case-sensitive, unlike the key lookups. IsUserAdmin
                        // is tested for equality with the keyword parameter, while the two group
                        // fields take a contains match.
                        if (arrCheckAllUser.Any(fCon => fCon.Equals(fieldContraintValue)))
                        {
                            if (fieldContraintValue.Equals("IsUserAdmin"))
                            {
                                StringBuilder whereQuery = whereSqlBuilder.AppendFormat(@"({0} = @{1}) OR ", columnName, fieldValue);
                            }
                            else
                            {
                                StringBuilder whereQuery = whereSqlBuilder.AppendFormat(@"({0} LIKE concat('%', @{1}, '%')) OR ", columnName, fieldValue);
                            }

                        }
                    }
                    // Drops the trailing " OR " left by the last check, which assumes at least one
                    // of the three constants was found.
                    whereSqlBuilder.Remove(whereSqlBuilder.Length - 4, 4);
                    whereSqlBuilder.AppendLine(@") AND (EXISTS
                            (SELECT 1
                            FROM [IZ_UserIdToRoleId] AS IUR
                            WHERE IUR.UserId = A.[UserId] AND IUR.[IsRoleAdmin] = 1)
                            OR NOT EXISTS
                            (SELECT 1
                            FROM [IZ_UserIdToRoleId] AS IUR
                            WHERE IUR.UserId = A.[UserId] AND IUR.[IsRoleAdmin] = 1))");
                    
                }
                else
                {
                    // Criterion keys match constant values case-insensitively, and keys with no
                    // matching constant add nothing.
                    var nameField = fields.FirstOrDefault(fa => fa.GetRawConstantValue().ToString().Equals(sc.Key, System.StringComparison.OrdinalIgnoreCase));
                    if (nameField == null)
                        continue;
                    var name = nameField.GetCustomAttributes(false).OfType<ParameterAttribute>().FirstOrDefault().ParameterName;
                    columnName = nameField.GetCustomAttributes(false).OfType<ColumnNameAttribute>().FirstOrDefault().ColumnName;
                    
                    // Each criterion after the first starts with its connective. The value is bound through the @
                    // parameter named by the field.
                    if (whereSqlBuilder.Length == 0)
                    {
                        whereSqlBuilder.Append(" WHERE ");
                        op = string.Empty;
                    }
                    // For a constant with column C and parameter P, a first criterion gives "
                    // WHERE   (C = @P)" and a later OR criterion gives " OR (C = @P)".
                    StringBuilder whereQuery = whereSqlBuilder.AppendFormat(@" {0} ({1} = @{2})", op, columnName, name);
                    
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
