/*
 * Pages relationships between schemas. The select puts a row number in front of the clause that
 * RelationshipCommandBuilder builds from the current request. Criteria become AND fragments over
 * the aliases item, masterSchema, masterSchemaColumns, joinSchema and joinSchemaColumns. Ordering
 * also comes from RelationshipCommandBuilder.
 */
using System;
using System.Text;

using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    public class PostgreRelationshipPagingBuilder : PostgrePagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                // The text depends on pageRequest, so it is only meaningful after BuildQuery or
                // BuildTotalItemQuery has stored the request.
                return string.Format(@"ROW_NUMBER() OVER (ORDER BY item.""LastModifiedDate"" DESC) AS RowNo,
			                            {0}", RelationshipCommandBuilder.BuildRelationshipClause(pageRequest));
            }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = pageRequest.Criteria;
            if (criteria == null)
            {
                return string.Empty;
            }

            var sqlBuilder = new StringBuilder();
            foreach (var searchCriteria in criteria)
            {
                // Equal maps to '='; any other operation maps to '<>'.
                var comparison = (searchCriteria.Operation == SearchOperation.Equal) ? "=" : "<>";

                // The tenant criterion ignores its value and adds fixed conditions: item status,
                // and each of the four schema aliases belonging to @TenantId or to no tenant.
                if (searchCriteria.Key.Equals(Constant.KEYWORD_TENANT_ID, StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendLine(@" AND item.""Status"" <> 2");

                    sqlBuilder.AppendFormat(@"AND (masterSchema.""TenantId"" = {0} OR masterSchema.""TenantId"" IS NULL) ", "@TenantId");
                    sqlBuilder.AppendFormat(@"AND (masterSchemaColumns.""TenantId"" = {0} OR masterSchemaColumns.""TenantId"" IS NULL) ", "@TenantId");
                    sqlBuilder.AppendFormat(@"AND (joinSchema.""TenantId"" = {0} OR joinSchema.""TenantId"" IS NULL) ", "@TenantId");
                    sqlBuilder.AppendFormat(@"AND (joinSchemaColumns.""TenantId"" = {0} OR joinSchemaColumns.""TenantId"" IS NULL) ", "@TenantId");
                    sqlBuilder.AppendLine(@"AND (item.""NormalizedFromId"" = '{00000000-0000-0000-0000-000000000000}' OR item.""NormalizedFromId"" is NULL)");
                }
                else if (searchCriteria.Key.Equals("MasterSchemaDisplayName", StringComparison.OrdinalIgnoreCase))
                {
                    // Each branch maps a logical key to an alias and a real column; for example,
                    // MasterSchemaDisplayName becomes masterSchema."DisplayName". Keys not listed
                    // add nothing.
                    sqlBuilder.AppendFormat(@" AND (masterSchema.""{1}"" {0} @SearchKey) ", comparison, "DisplayName");
                }
                else if (searchCriteria.Key.Equals("MasterSchemaColumnColumnName", StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendFormat(@" AND (masterSchemaColumns.""{1}"" {0} @SearchKey) ", comparison, "ColumnName");
                }
                else if (searchCriteria.Key.Equals("JoinSchemaDisplayName", StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendFormat(@" AND (joinSchema.""{1}"" {0} @SearchKey) ", comparison, "DisplayName");
                }
                else if (searchCriteria.Key.Equals("JoinSchemaColumnColumnName", StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendFormat(@" AND (joinSchemaColumns.""{1}"" {0} @SearchKey) ", comparison, "ColumnName");
                }
                else if (searchCriteria.Key.Equals("JoinType", StringComparison.OrdinalIgnoreCase))
                {
                    // Every branch compares against the same @SearchKey, so several search
                    // criteria in one request share one bound value.
                    sqlBuilder.AppendFormat(@" AND (item.""{1}"" {0} @SearchKey) ", comparison, "JoinType");
                }
            }

            return sqlBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrder = pageRequest.SortOrders;
            return RelationshipCommandBuilder.BuildOrder(sortOrder);
        }
    }
}
