/*
 * Pages query sources together with their fields. SelectItems projects source and field columns,
 * casts the ids to text and adds a row number ordered by newest modification. BuildWhereQuery
 * turns each search criterion into an AND fragment over the aliases item, field and schemaColumn,
 * and QuerySourceOrderingBuilder supplies the ORDER BY. Criterion values are never embedded; the
 * fragments refer to @TenantId and @SearchKey, which the caller binds.
 */
using System;
using System.Text;

using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL.Paging
{
    public class PostgreQuerySourcePagingBuilder : PostgrePagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                // The ids come back as varchar(255) strings. RowNo numbers rows by
                // LastModifiedDate descending, separately from the page's own sort order.
                return @"ROW_NUMBER() OVER (ORDER BY item.""LastModifiedDate"" DESC) AS RowNo,
                        CAST(item.""Id""AS varchar(255)) AS ""QuerySourceId"",
                        CAST(field.""Id""AS varchar(255)) AS ""QuerySourceFieldId"",
                        field.""Visible"" AS ""Visible"",
                        item.""NormalizedFromId"" AS ""NormalizedFromId"",
                        item.""Name"" AS ""Name"",
                        item.""Identifier"" AS ""Identifier"",
                        field.""Name"" AS ""QuerySourceFieldName"",
                        field.""Identifier"" AS ""QuerySourceFieldIdentifier"",
                        field.""AssignedTenantIdentifier"" AS ""AssignedTenantIdentifier"",
                        item.""LastModifiedDate"" AS ""LastModifiedDate""";
            }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = pageRequest.Criteria;
            // With no criteria the fragment is empty and the query is unfiltered.
            if (criteria == null)
            {
                return string.Empty;
            }

            var sqlBuilder = new StringBuilder();
            foreach (var searchCriteria in criteria)
            {
                // Only Equal yields '='; every other operation yields '<>'.
                var comparison = (searchCriteria.Operation == SearchOperation.Equal) ? "=" : "<>";

                // The tenant criterion's value is never read. Its key alone switches on a fixed
                // set of status, tenant and field conditions tied to @TenantId.
                if (searchCriteria.Key.Equals(Constant.KEYWORD_TENANT_ID, StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendLine(@" AND item.""Status"" <> 2");

                    // Each of the three tables must match the caller's tenant or have no tenant,
                    // so shared rows stay visible next to the tenant's own rows.
                    sqlBuilder.AppendFormat(@"AND (item.""TenantId"" = {0} OR item.""TenantId"" IS NULL) ", "@TenantId");
                    sqlBuilder.AppendFormat(@"AND (field.""TenantId"" = {0} OR field.""TenantId"" IS NULL) ", "@TenantId");
                    sqlBuilder.AppendFormat(@"AND (schemaColumn.""TenantId"" = {0} OR schemaColumn.""TenantId"" IS NULL) ", "@TenantId");
                    sqlBuilder.AppendFormat(@"AND field.""Status"" <> 2 ", "@TenantId");
                    sqlBuilder.AppendFormat(@"AND schemaColumn.""Status"" <> 2 ", "@TenantId");
                    // A field assigned to a tenant passes only when its identifier equals
                    // @TenantId cast to text; fields with no assignment always pass.
                    sqlBuilder.AppendFormat(@"AND (field.""AssignedTenantIdentifier"" IS NULL OR field.""AssignedTenantIdentifier"" = CAST({0} AS varchar(255))) ", "@TenantId");
                    // This condition joins each field to its query source inside the filter
                    // itself.
                    sqlBuilder.AppendFormat(@"AND field.""QuerySourceId"" = item.""Id"" ", "@TenantId");
                    sqlBuilder.AppendLine(@"AND (item.""NormalizedFromId"" = '{00000000-0000-0000-0000-000000000000}' OR item.""NormalizedFromId"" is NULL)");
                }
                else if (searchCriteria.Key.Equals("Name", StringComparison.OrdinalIgnoreCase))
                {
                    // The column name is a literal here, not taken from the criterion, so only the
                    // keys listed in these branches reach the SQL and any other key is skipped.
                    sqlBuilder.AppendFormat(@" AND (item.""{1}"" {0} @SearchKey) ", comparison, "Name");
                }
                else if (searchCriteria.Key.Equals("QuerySourceFieldName", StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendFormat(@" AND (field.""{1}"" {0} @SearchKey) ", comparison, "Name");
                }
                else if (searchCriteria.Key.Equals("AssignedTenantIdentifier", StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendFormat(@" AND (field.""{1}"" {0} @SearchKey) ", comparison, "AssignedTenantIdentifier");
                }
                else if (searchCriteria.Key.Equals("QuerySourceFieldIdentifier", StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendFormat(@" AND (field.""{1}"" {0} @SearchKey) ", comparison, "QuerySourceFieldIdentifier");
                }
                else if (searchCriteria.Key.Equals("QuerySourceFieldVisibility", StringComparison.OrdinalIgnoreCase))
                {
                    // The predicate is written without parentheses; as a single comparison it
                    // still joins the AND chain the same way.
                    sqlBuilder.AppendFormat(@" AND field.""{1}"" {0} @SearchKey ", comparison, "Visible");
                }
                else if (searchCriteria.Key.Equals("QuerySourceFieldSchemaColumnDataType", StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendFormat(@" AND (schemaColumn.""{1}"" {0} @SearchKey) ", comparison, "QuerySourceFieldSchemaColumnDataType");
                }
                else if (searchCriteria.Key.Equals("Identifier", StringComparison.OrdinalIgnoreCase))
                {
                    // All branches compare against the same @SearchKey, so two search criteria in
                    // one request are tested against one bound value.
                    sqlBuilder.AppendFormat(@" AND (item.""{1}"" {0} @SearchKey) ", comparison, "Identifier");
                }
            }

            return sqlBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrder = pageRequest.SortOrders;
            return QuerySourceOrderingBuilder.BuildOrder(sortOrder);
        }
    }
}
