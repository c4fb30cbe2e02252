/*
 * Builds the tenant's report data source categories from one flat query result. Rows are grouped
 * first by category id and then by query source id, and each visible, named row becomes a field of
 * its query source. A query source is kept only if it has at least one field or is marked dynamic.
 * The category with an empty name is held back and added last with an empty Guid id, so named
 * categories keep the order in which the query returns them.
 */
using Dapper;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Enums;
using MelsaLor.Logging;
using MelsaLor.SystemRepository;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelsaLor.SystemRepository.RDBMS
{
    /// <summary>
    ///     This class will provide a service layer for creating, reading, updating, and deleting all system settings,
    ///     regardless of the way the system is stored
    /// </summary>
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public List<ReportDataSourceCategory> GetReportDataSourceCategories(Guid? tenantId)
        {
            var lst = new List<ReportDataSourceCategory>();

            // The query text gets the request's table prefix through string.Format, while
            // tenantId, which may be null, goes in as a parameter.
            var rows = Query<dynamic>(string.Format(Queries.GetReportDataSourceCategories(), RequestContext.TablePrefix), new { tenantId });
            // GroupBy keeps the order in which keys first appear, and all rows with a null
            // category id fall into one group whose key is null.
            var categories = rows.GroupBy(r => r.DataSourceCategoryId);
            ReportDataSourceCategory defaultCategory = null;

            foreach (var categoryRows in categories)
            {
                // Name takes the category name from the group's rows, while rows with a null
                // category id give an empty name, which marks the uncategorised group below.
                var category = new ReportDataSourceCategory
                {
                    Name = categoryRows.Key == null ? string.Empty : Convert.ToString(categoryRows.First().DataSourceCategoryName),
                    QuerySource = new List<ReportQuerySource>()
                };
                // Each group holds the rows of one query source; the key is parsed as a Guid, so
                // it must be present and well formed.
                var querySources = categoryRows.GroupBy(q => q.QuerySourceId);

                foreach (var querySrcRows in querySources)
                {
                    var querySource = new ReportQuerySource
                    {
                        Id = Guid.Parse(querySrcRows.Key.ToString()),
                        Fields = new List<QuerySourceField>()
                    };

                    foreach (var row in querySrcRows)
                    {
                        // Every row in the group shares the same category id, so rewriting it on
                        // each row leaves one consistent value.
                        category.Id = row.DataSourceCategoryId == null ? null : Guid.Parse(row.DataSourceCategoryId.ToString());

                        // These properties are copied from every row, so the last row wins, and
                        // they are set even for rows that later add no field.
                        querySource.Name = row.QuerySourceName;
                        querySource.OriginalName = row.QuerySourceOriginalName;
                        querySource.QuerySourceCategoryName = row.QuerySourceCategoryName;
                        querySource.Type = row.Type;
                        querySource.ConnectionName = row.ConnectionName;
                        querySource.DataSourceCategoryId = row.DataSourceCategoryId != null ? Guid.Parse(row.DataSourceCategoryId.ToString()) : Guid.Empty;
                        querySource.DataSourceCategoryName = row.DataSourceCategoryName;

                        var extendedProperties = row.QuerySourceExtendedProperties;
                        // IsDynamic is read from the extended properties JSON through dynamic
                        // member access, and only for stored procedures.
                        if (!string.IsNullOrEmpty(extendedProperties) && querySource.Type.Equals("Stored Procedure", StringComparison.OrdinalIgnoreCase))
                        {
                            var properties = JsonConvert.DeserializeObject(extendedProperties);
                            querySource.IsDynamic = properties.IsDynamic;
                        }

                        // Rows without a field name, or with a hidden field, add no field.
                        if (row.Name == null || !Convert.ToBoolean(row.Visible))
                            continue;

                        var field = new ReportQuerySourceField
                        {
                            Id = row.Id == null ? Guid.Empty : Guid.Parse(row.Id.ToString()),
                            QuerySourceId = querySource.Id,
                            Name = row.Name,
                            OriginalName = row.OriginalName,
                            DataType = row.DataType,
                            TelteraDataType = row.TelteraDataType,
                            Visible = Convert.ToBoolean(row.Visible),
                            Filterable = Convert.ToBoolean(row.Filterable),
                            ExtendedProperties = row.ExtendedProperties,
                            IsCalculated = Convert.ToBoolean(row.IsCalculated),
                            IsParameter = row.IsParameter == 1,
                            ReportId = row.ReportId == null ? null : Guid.Parse(row.ReportId.ToString()),
                            AllowDistinct = Convert.ToBoolean(row.AllowDistinct),
                            Expression = row.Expression,
                            FunctionName = row.FunctionName,
                            IsRunningField = Convert.ToBoolean(row.IsRunningField),
                            MatchedTenant = Convert.ToBoolean(row.MatchedTenant)
                        };

                        querySource.Fields.Add(field);
                    }

                    // For example, a stored procedure whose rows are all hidden but whose JSON
                    // sets IsDynamic is still kept, while a table with no visible fields is
                    // dropped.
                    if (querySource.Fields.Any() || querySource.IsDynamic)
                        category.QuerySource.Add(querySource);
                }

                // A stored category name that is null or empty also lands here, and if more than
                // one group does, only the last is kept.
                if (string.IsNullOrEmpty(category.Name))
                {
                    category.Id = Guid.Empty;
                    defaultCategory = category;
                    continue;
                }

                lst.Add(category);
            }

            // The default category goes at the end, after every named one.
            if (defaultCategory != null)
                lst.Add(defaultCategory);

            return lst;
        }
    }
}
