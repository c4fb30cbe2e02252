/*
 * Builds the paged SQL text for users. The ORDER BY text comes first, then the filter text from
 * the request criteria, then a visible-user clause. Column and parameter names are found by
 * reflection over `UserConstant` fields and the `DbDataParameterPropertyAttribute` on each field.
 * Values are not written into the SQL; each comparison uses a literal `'{parameter}'` placeholder.
 */
using System.Collections.Generic;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.RDBMS.Constants;
using System.Linq;
using System.Text;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.SQL
{
    public class SQLUserPagingBuilder : SQLPagingBuilderBase
    {
        public SQLUserPagingBuilder()
        {
        }

        protected override string SelectItems
        {
            // A request that is not a `UserPagedRequest` passes null visible ids to
            // `GetVisibleUsers`. Ordering, filtering and the visible-user clause are all produced
            // by `UserOtherQueriesBuilder` or this class.
            get { return string.Format(@" SELECT  {0}{1} {2}", BuildOrderByQuery(), BuildWhereQuery(), UserOtherQueriesBuilder.GetVisibleUsers((pageRequest as UserPagedRequest)?.VisibleUserIds)); }
        }

        protected override string BuildWhereQuery()
        {
            var criterias = pageRequest.Criteria;
            var userColumns = typeof(UserConstant).GetFields();
            var userCol = string.Empty;

            if (criterias == null) return string.Empty;
            var strBuilder = new StringBuilder();

            foreach (var criteria in criterias)
            {
                // Equal joins with AND. An operation equal to the enum's default value, and not
                // Equal, joins with OR. Any other operation emits NOT.
                var preWord = criteria.Operation == SearchOperation.Equal
                            ? ControlConstant.AndClause
                            : criteria.Operation == default(SearchOperation)
                                ? ControlConstant.OrClause
                                : "NOT";

                if (criteria.Key.Equals("tags", System.StringComparison.OrdinalIgnoreCase))
                {
                    // Finds the parameter name of the `UserConstant` field whose constant value is
                    // `tags`. Every tag comparison below then uses that one placeholder.
                    var constantParameterName =
                        userColumns.Where(
                            p => p.GetRawConstantValue().ToString().Equals("tags", System.StringComparison.OrdinalIgnoreCase))
                                   .Select(
                                       p =>
                                       p.GetCustomAttributes(false).FirstOrDefault() as
                                       DbDataParameterPropertyAttribute)
                                   .Select(p => p.ParameterName)
                                   .FirstOrDefault();

                    var tags = new List<string>
                                   {
                                       UserConstant.Admin,
                                       UserConstant.Creator,
                                       UserConstant.System
                                   };
                    strBuilder.AppendLine(ControlConstant.CurlyOpen);

                    // Every `UserConstant` field must carry the attribute as its first custom
                    // attribute, because its `ColumnName` is read before the tag check. Admin and
                    // Creator comparisons end in AND, and System ends in OR.
                    foreach (var userTag in userColumns)
                    {
                        var userTagWord = userTag.GetRawConstantValue().ToString();
                        var userFieldAttribute = userTag.GetCustomAttributes(false).FirstOrDefault() as DbDataParameterPropertyAttribute;
                        userCol = userFieldAttribute.ColumnName;
                        if (tags.Any(p => p.Equals(userTagWord, System.StringComparison.OrdinalIgnoreCase)))
                        {
                            if (userTagWord.Equals(UserConstant.System, System.StringComparison.OrdinalIgnoreCase))
                            {
                                strBuilder.AppendFormat(@"{0} = '{{{1}}}' OR ", userCol,
                                                        constantParameterName);
                            }
                            else
                            {
                                strBuilder.AppendFormat(@"{0} =  '{{{1}}}' AND ", userCol,
                                                        constantParameterName);
                            }
                        }
                    }

                    // Cuts the last four characters, which removes either `"AND "` or `" OR "`
                    // from the final comparison. This relies on at least one of the three tag
                    // fields having been appended.
                    strBuilder.Remove(strBuilder.Length - 4, 4);
                    strBuilder.AppendLine(ControlConstant.CurlyClose);
                }
                else
                {
                    
                    // This is a case-insensitive match on the constant value; a key that names
                    // no UserConstant field adds nothing.
                    var userField = userColumns.FirstOrDefault(p => p.GetRawConstantValue().ToString().Equals(criteria.Key, System.StringComparison.OrdinalIgnoreCase));
                    if (userField == null) continue;

                    var paramUserField = userField.GetCustomAttributes(false).FirstOrDefault() as DbDataParameterPropertyAttribute;

                    var parameterName = paramUserField.ParameterName;
                    userCol = paramUserField.ColumnName;

                    var validValue = string.Empty;

                    // For a constant field with a non-null value, the System field appends
                    // `AdminValueTrue` after its comparison, and every other field appends
                    // `AdminValueFalse`.
                    if (userField.IsLiteral)
                    {
                        if (criteria.Value != null)
                        {
                            validValue = userField.GetRawConstantValue().ToString().Equals(UserConstant.System, System.StringComparison.OrdinalIgnoreCase)
                                       ? ControlConstant.AdminValueTrue : ControlConstant.AdminValueFalse;
                        }
                    }

                    // A key with column C and parameter P under Equal gives `" <AndClause> C =
                    // '{P}' <flag> "`, where the flag is empty when the value is null.
                    strBuilder.AppendFormat(@" {2} {1} = '{{{3}}}' {0} ", validValue, userCol, preWord, parameterName);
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
