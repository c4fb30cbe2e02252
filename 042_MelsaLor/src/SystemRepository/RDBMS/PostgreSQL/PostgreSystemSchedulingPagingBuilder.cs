/*
 * Pages scheduled report jobs. It projects the schedule columns, casts the id to text, and orders
 * through SystemSchedulingOrderingBuilder. Each criterion key picks a fragment shape: an id match,
 * an OR group built from comma-separated values, a LIKE match, a timestamp or integer comparison,
 * or a generic LIKE for keys made of letters, digits and underscores. Fragments refer to
 * @SearchId, @SearchStatus_n and @Search_Key, as well as the bare token SEARCH_KEY and numbered
 * {n} tokens.
 */
using System;
using System.Linq;
using System.Text;

using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.SystemRepository.RDBMS.Paging;

namespace MelsaLor.SystemRepository.RDBMS.PostgreSQL
{
    public class PostgreSystemSchedulingPagingBuilder : PostgrePagingBuilderBase
    {
        protected override string SelectItems
        {
            get
            {
                return @"CAST(item.""Id"" AS varchar(255)) AS ""Id"",
                        item.""Name"",
                        item.""ReportName"",
                        item.""ReportId"" AS ""ReportId"",
                        item.""StartDate"" AS ""StartDate"",
                        item.""LastOccurrenceDate"" AS ""LastOccurrenceDate"",
                        item.""NextOccurrenceDate"" AS ""NextOccurrenceDate"",
                        item.""LastExecutionStatus"" AS ""LastExecutionStatus"",
                        item.""Enabled"" AS ""Enabled""";
            }
        }

        protected override string BuildWhereQuery()
        {
            var criteria = pageRequest.Criteria;
            // Null criteria produce no filter.
            if (criteria == null)
            {
                return string.Empty;
            }

            var sqlBuilder = new StringBuilder();
            foreach (var searchCriteria in criteria)
            {
                if (searchCriteria.Key.Equals("Id", StringComparison.OrdinalIgnoreCase))
                {
                    // The criterion's value is not embedded; the id comes from the @SearchId
                    // parameter.
                    sqlBuilder.AppendFormat(@" AND item.""{0}"" = @SearchId", "Id");
                }
                else if (searchCriteria.Key.Equals("Enabled", StringComparison.OrdinalIgnoreCase))
                {
                    // Empty pieces are dropped, so "1,,0" gives two values, and an empty value
                    // gives none and adds no filter.
                    var searchStatuses = searchCriteria.Value.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    if (searchStatuses.Count() > 0)
                    {
                        var customizedSearch = string.Empty;
                        for (int i = 0; i < searchStatuses.Count(); i++)
                        {
                            // Each value gets its own numbered parameter; "true,false" produces "
                            // OR item."Enabled" = @SearchStatus_0 OR item."Enabled" =
                            // @SearchStatus_1".
                            customizedSearch += string.Format(@" OR item.""{0}"" = @SearchStatus_{1}", searchCriteria.Key, i);
                        }

                        customizedSearch = customizedSearch.Trim();
                        // Trim removes the leading space and Remove(0, 2) removes the first "OR",
                        // which leaves the parenthesised OR list.
                        sqlBuilder.AppendFormat(" AND ({0})", customizedSearch.Remove(0, 2));
                    }
                }
                else if (searchCriteria.Key.Equals("Name", StringComparison.OrdinalIgnoreCase) || searchCriteria.Key.Equals("ReportName", StringComparison.OrdinalIgnoreCase))
                {
                    // A blank value or the all keyword adds no filter, so every name matches.
                    if (!string.IsNullOrWhiteSpace(searchCriteria.Value))
                    {
                        if (!searchCriteria.Value.Equals(Constant.KEYWORD_ALL, StringComparison.OrdinalIgnoreCase))
                        {
                            sqlBuilder.AppendFormat(@" AND item.""{0}"" LIKE @Search_Key", searchCriteria.Key);
                        }
                    }
                }
                else if (searchCriteria.Key.Equals("LastOccurrenceDate", StringComparison.OrdinalIgnoreCase) || searchCriteria.Key.Equals("NextOccurrenceDate", StringComparison.OrdinalIgnoreCase) || searchCriteria.Key.Equals("LastModifiedDate", StringComparison.OrdinalIgnoreCase) || searchCriteria.Key.Equals("CreatedDate", StringComparison.OrdinalIgnoreCase))
                {
                    DateTime parsedValue;
                    // The value is only checked to be a date; the comparison itself uses
                    // SEARCH_KEY, and a value that does not parse adds nothing.
                    if (DateTime.TryParse(searchCriteria.Value, out parsedValue))
                    {
                        if (searchCriteria.Key.Equals("LastOccurrenceDate", StringComparison.OrdinalIgnoreCase))
                        {
                            sqlBuilder.AppendFormat(" AND (CAST(item.{0} AS TIMESTAMP) = SEARCH_KEY) ", searchCriteria.Key);
                        }
                        else if (searchCriteria.Key.Equals("LastModifiedDate", StringComparison.OrdinalIgnoreCase))
                        {
                            sqlBuilder.AppendFormat(" AND (CAST(item.{0} AS TIMESTAMP) = SEARCH_KEY) ", searchCriteria.Key);
                        }
                        else if (searchCriteria.Key.Equals("NextOccurrenceDate", StringComparison.OrdinalIgnoreCase))
                        {
                            sqlBuilder.AppendFormat(" AND (CAST(item.{0} AS TIMESTAMP) = SEARCH_KEY) ", searchCriteria.Key);
                        }
                        else if (searchCriteria.Key.Equals("CreatedDate", StringComparison.OrdinalIgnoreCase))
                        {
                            sqlBuilder.AppendFormat(" AND (CAST(item.{0} AS TIMESTAMP) = SEARCH_KEY) ", searchCriteria.Key);
                        }
                    }
                }
                else if (searchCriteria.Key.Equals("LastExecutionStatus", StringComparison.OrdinalIgnoreCase))
                {
                    sqlBuilder.AppendFormat(" AND (CAST(item.{0} AS INTEGER) = SEARCH_KEY) ", searchCriteria.Key);
                    var searchStatuses = searchCriteria.Value.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    if (searchStatuses.Count() > 0)
                    {
                        var customizedSearch = string.Empty;
                        for (int i = 0; i < searchStatuses.Count(); i++)
                        {
                            // The pattern {{{1}}} writes the index between literal braces, so
                            // value index 0 becomes {0} in the SQL text.
                            customizedSearch += string.Format(@" OR item.""{0}"" = {{{1}}}", searchCriteria.Key, i);
                        }

                        customizedSearch = customizedSearch.Trim();
                        sqlBuilder.AppendFormat(" AND ({0})", customizedSearch.Remove(0, 2));
                    }

                    // Rows whose status is null or 0 are always left out of this branch's results.
                    sqlBuilder.AppendLine(" AND (item.\"LastExecutionStatus\" IS NOT NULL AND item.\"LastExecutionStatus\" != 0) ");
                }
                else if (searchCriteria.Key.Equals("LastExecutionStatus_Regular", StringComparison.OrdinalIgnoreCase))
                {
                    // Matches the LastExecutionStatus column against zero.
                    sqlBuilder.AppendFormat(@" AND (item.""{0}"" = 0) ", "LastExecutionStatus");
                }
                else if (searchCriteria.Key.All(c => char.IsLetterOrDigit(c) || c == '_'))
                {
                    // This branch is reached only by keys made entirely of letters, digits and
                    // underscores, and the key is placed unquoted as the column name.
                    sqlBuilder.AppendFormat(" AND item.{0} LIKE @Search_Key ", searchCriteria.Key);
                }
            }

            return sqlBuilder.ToString();
        }

        protected override string BuildOrderByQuery()
        {
            var sortOrder = pageRequest.SortOrders;
            // Sorting is handled entirely by SystemSchedulingOrderingBuilder.
            return SystemSchedulingOrderingBuilder.BuildOrder(sortOrder);
        }
    }
}
