/*
 * Reads report-designer metadata from the relational store: filter operator rules, query sources
 * and their fields, data source categories and server type mappings. Each method gets its SQL from
 * Queries, either as fixed text or as text built from the given ids. It passes that SQL, sometimes
 * with an anonymous parameter object, to the shared generic Query method, which maps rows to model
 * types. ColumnExist is built on GetFieldsByFullNames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        public List<FilterOperatorRule> GetFilterOperatorRules()
        {
            var sql = Queries.GetFilterOperatorRules;
            return Query<FilterOperatorRule>(sql);
        }

        public List<ReportQuerySourceField> GetReportQuerySourceFieldTelteraTypeByIds(List<Guid> ids)
        {
            // A null or empty id list returns an empty list without building or running any SQL.
            if (ids == null || !ids.Any())
            {
                return new List<ReportQuerySourceField>();
            }

            var sql = Queries.GetReportQuerySourceFieldTelteraTypeByIds(ids);
            return Query<ReportQuerySourceField>(sql);
        }

        public Dictionary<Guid, DataSourceCategory> GetDataSourceCategoryByIds(List<Guid> ids)
        {
            var dic = new Dictionary<Guid, DataSourceCategory>();
            if (ids == null || !ids.Any())
            {
                return dic;
            }

            var sql = Queries.GetDataSourceCategoryByIds(ids);
            // Rows come back as dynamic, so Id and CategoryId are read through ToString and
            // Guid.Parse, which throws on text that is not a GUID.
            var categories = Query<dynamic>(sql);
            foreach (var category in categories)
            {
                // The row Id is the dictionary key, so dic.Add throws if two rows share the same
                // Id.
                var key = Guid.Parse(category.Id.ToString());

                // Use an empty id when there is no category
                var id = category.CategoryId == null ? Guid.Empty : Guid.Parse(category.CategoryId.ToString());

                // Add to dic
                dic.Add(key, new DataSourceCategory
                {
                    Id = id,
                    Name = category.Name
                });
            }

            return dic;
        }

        public QuerySourceFieldInfo GetQuerySourceFieldInfoById(Guid querySourceFieldId)
        {
            var sql = Queries.GetQuerySourceFieldInfoById;
            var param = new { querySourceFieldId };
            // Returns the first matching row, or the type's default when no row matches.
            return Query<QuerySourceFieldInfo>(sql, param).FirstOrDefault();
        }

        public List<QuerySourceField> GetQuerySourceFieldByIds(List<Guid> querySourceFieldIds)
        {
            // A one-argument call binds here, because C# prefers the overload that needs no
            // default filled in. It passes false for includeDeleted.
            return GetQuerySourceFieldByIds(querySourceFieldIds, false);
        }

        public List<QuerySourceField> GetQuerySourceFieldByIds(List<Guid> querySourceFieldIds, bool includeDeleted = false)
        {
            if (querySourceFieldIds == null || !querySourceFieldIds.Any())
            {
                return new List<QuerySourceField>();
            }

            var sql = Queries.GetQuerySourceFieldByIds(querySourceFieldIds, includeDeleted);
            return Query<QuerySourceField>(sql);
        }

        /// <summary>
        /// selected defaults to true, and a null value is passed on unchanged to Queries.
        /// </summary>
        public List<QuerySource> GetQuerySourceByIds(List<Guid> querySourceIds, bool? selected = true)
        {
            if (querySourceIds == null || !querySourceIds.Any())
            {
                return new List<QuerySource>();
            }

            var sql = Queries.GetQuerySourceByIds(querySourceIds, selected);
            return Query<QuerySource>(sql);
        }

        public bool ColumnExist(string columnFullName)
        {
            // True when at least one field matches the single full name.
            var listFullName = new List<string> {columnFullName};
            var fields = GetFieldsByFullNames(listFullName);
            return fields.Any();
        }

        public List<QuerySourceField> GetFieldsByFullNames(List<string> columnFullNames)
        {
            var fields = new List<QuerySourceField>();
            // Runs one query per name, and a null list throws here.
            foreach (var columnFullName in columnFullNames)
            {
                // Only names with exactly three dot-separated parts count; for example,
                // "Sales.Orders.Total" gives the database, table and field names. Any other name
                // is skipped silently.
                var parts = columnFullName.Split('.');
                if (parts.Count() == 3)
                {
                    var databaseName = parts[0];
                    var databaseTableName = parts[1];
                    var databaseFieldName = parts[2];
                    
                    var sql = Queries.GetQuerySourceFieldByFullName;
                    var field = Query<QuerySourceField>(sql, new { databaseName = databaseName, databaseTableName = databaseTableName, databaseFieldName = databaseFieldName });

                    // Matches from every name are appended without removing duplicates.
                    fields.AddRange(field);
                }
            }
            return fields;
        }

        public List<ServerTypeMapping> GetAllServerTypeMapping()
        {
            // The SQL is generated from the ServerTypeMapping type instead of taken as fixed query
            // text.
            var sql = Queries.GenerateSelectAllQuery<ServerTypeMapping>();
            return Query<ServerTypeMapping>(sql);
        }
    }
}
