using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Dapper;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Interfaces;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Scheduling;
using MelsaLor.Framework.Utility;

namespace MelsaLor.SystemRepository.RDBMS
{
    public abstract partial class RDBMSSystemRepository
    {
        private CacheRepository cacheRepository;

        /// <summary>
        /// The schedule cache of this repository, loaded from its Schedule table.
        /// </summary>
        protected CacheRepository CacheRepository
        {
            get { return cacheRepository ?? (cacheRepository = new CacheRepository(() => Query<Schedule>(Queries.Scheduling_Schedule_SelectAll))); }
        }

        /// <summary>
        /// The tenant's reports that are not deleted (IsPart true gives none: parts are not listed).
        /// </summary>
        protected List<ReportCacheItem> GetCachedItemsByFilterDeleted(Guid? reportId, ReportFilteringParams filter, Guid? userId, ILiteTenantConfigurationAccessor tenantConfiguration, CacheHeaders headers)
        {
            if (filter?.IsPart == true)
            {
                return new List<ReportCacheItem>();
            }
            return SelectByField<Report>(x => x.TenantId, tenantConfiguration?.TenantId)
                .Where(r => reportId == null || r.Id == reportId)
                .Select(r => new ReportCacheItem { Report_ID = r.Id, Report_Name = r.Name }).ToList();
        }

        /// <summary>
        /// After a data model save, the sources still in the tree are marked as stored: those that
        /// were new or updated (and their fields) become Unchanged, with the tenant set where
        /// none is.
        /// </summary>
        protected void UpdateObjectsFromSources(List<QuerySource> querySources, Guid? tenantId)
        {
            foreach (var querySource in querySources)
            {
                if (querySource.Status == QuerySourceStatus.New || querySource.Status == QuerySourceStatus.Updated)
                {
                    querySource.Status = QuerySourceStatus.Unchanged;
                }
                foreach (var field in querySource.QuerySourceFields ?? new List<QuerySourceField>())
                {
                    if (field.Status == QuerySourceStatus.New || field.Status == QuerySourceStatus.Updated)
                    {
                        field.Status = QuerySourceStatus.Unchanged;
                    }
                }
            }
        }

        /// <summary>
        /// Runs a delete the query commands wrote for T; unless ignoreConcurrent, a delete that
        /// removes no row is reported as a concurrent change.
        /// </summary>
        public int Delete<T>(string sql, object param, bool ignoreConcurrent) where T : Framework.Models.Common.Entity
        {
            var deletedCount = Execute(sql, param);
            if (!ignoreConcurrent && deletedCount == 0)
                HandleConcurrentExecution(1, deletedCount);
            return deletedCount;
        }

        /// <summary>
        /// Calculated fields without a data type take the one of their function.
        /// </summary>
        private void FillCalculatedFieldWithDataTypeForAllReportType(ReportDefinition report, List<QuerySourceField> querySourceFields)
        {
            foreach (var field in report.GetAllFields().Where(f => f.IsCalculated && string.IsNullOrEmpty(f.DataFieldType)))
            {
                field.DataFieldType = field.FunctionDataType;
            }
        }

        /// <summary>
        /// Pivot fields without their source data take it from the query-source field they name.
        /// </summary>
        private void FillMissingDataForPivot(ReportDefinition report, List<QuerySource> querySources, List<QuerySourceField> querySourceFields)
        {
            FillMissingFieldData(report.GetAllFields(), querySources, querySourceFields);
        }

        /// <summary>
        /// Client-report fields without their source data take it from the query-source field they name.
        /// </summary>
        private void FillMissingDataForClientReport(ReportDefinition report, List<QuerySource> querySources, List<QuerySourceField> querySourceFields)
        {
            FillMissingFieldData(report.GetAllFields(), querySources, querySourceFields);
        }

        private static void FillMissingFieldData(List<ReportField> fields, List<QuerySource> querySources, List<QuerySourceField> querySourceFields)
        {
            foreach (var field in fields)
            {
                var source = querySourceFields.FirstOrDefault(q => q.Id == field.FieldId);
                if (source == null)
                    continue;
                if (string.IsNullOrEmpty(field.DataFieldType))
                    field.DataFieldType = source.TelteraDataType;
                if (field.QuerySourceId == null)
                    field.QuerySourceId = source.QuerySourceId;
                if (string.IsNullOrEmpty(field.QuerySourceAlias))
                    field.QuerySourceAlias = source.QuerySource?.Alias;
            }
        }

        /// <summary>
        /// Fields whose format names a UI format get that format's text.
        /// </summary>
        private void UpdateOutputDataFormat(ReportDefinition report, List<DataFormat> uiFormats)
        {
            foreach (var field in report.GetAllFields().Where(f => f.Formating != null))
            {
                var format = uiFormats.FirstOrDefault(u => u.CustomId == field.Formating.Format);
                if (format != null)
                    field.Formating.Format = format.Format;
            }
        }
    }

    /// <summary>
    /// Roles as loaded: a role without a name gets an empty one, so name lookups ignore case safely.
    /// </summary>
    public static class RoleExtensions
    {
        public static void AddOrUpdateIgnoreCase(this Role role)
        {
            role.Name = role.Name ?? string.Empty;
        }
    }

    /// <summary>
    /// Connection strings shown to users.
    /// </summary>
    public static class ConnectionStringUtil
    {
        /// <summary>
        /// The connection string (decrypted with the first passphrase that works, if it is stored
        /// encrypted) without its password.
        /// </summary>
        public static string RemovePassword(string connectionString, params string[] passPhrases)
        {
            if (string.IsNullOrEmpty(connectionString))
                return connectionString;
            var builder = new DbConnectionStringBuilder();
            if (!TryParse(builder, connectionString))
            {
                var decrypted = passPhrases.Where(p => !string.IsNullOrEmpty(p)).Select(p => TryDecrypt(connectionString, p)).FirstOrDefault(d => d != null && TryParse(builder, d));
                if (decrypted == null)
                    return string.Empty;
            }
            foreach (var key in new[] { "Password", "Pwd" })
                builder.Remove(key);
            return builder.ConnectionString;
        }

        private static bool TryParse(DbConnectionStringBuilder builder, string connectionString)
        {
            try { builder.ConnectionString = connectionString; return true; }
            catch (ArgumentException) { return false; }
        }

        private static string TryDecrypt(string text, string passPhrase)
        {
            try { return text.Decrypt(passPhrase); }
            catch (Exception) { return null; }
        }
    }

    /// <summary>
    /// Text helpers of the user-function syntax.
    /// </summary>
    public static class Strings
    {
        public static char[] ToCharArray(string separator)
        {
            return separator.ToCharArray();
        }

        public static string Wrap(string value, string quote)
        {
            return quote + value + quote;
        }
    }

    /// <summary>
    /// Builds a tree of categories from joined (category, sub-category, item) rows.
    /// </summary>
    public static class CategoryTreeExtensions
    {
        /// <summary>
        /// Each row's parent and child are registered once by key (later rows reuse the first
        /// object); the row's item goes to the deepest of them through itemAction. Then every
        /// registered node is added under the node its parentKeySelector names (or
        /// parentSelector gives), and the nodes passing isRoot are returned. newChildren and
        /// newItems give the lists of a node seen first as a child with no list.
        /// </summary>
        public static List<TParent> QueryParentChild<TParent, TChild, TItem>(
            this IDbConnection connection,
            string sql,
            Func<TParent, Guid> keySelector,
            Func<TParent, List<TChild>> childSelector,
            Func<TParent, List<TChild>> newChildren,
            Func<TParent, List<TItem>> newItems,
            Func<TParent, Guid?> parentKeySelector,
            Func<TParent, TParent> parentSelector,
            Action<TParent, TItem> itemAction,
            Func<TParent, bool> isRoot,
            string splitOn = "Id",
            CommandType? commandType = null,
            IDbTransaction transaction = null,
            bool buffered = true) where TChild : class, TParent where TParent : class
        {
            var nodes = new Dictionary<Guid, TParent>();
            var order = new List<TParent>();
            Func<TParent, TParent> register = node =>
            {
                TParent known;
                if (nodes.TryGetValue(keySelector(node), out known))
                    return known;
                nodes.Add(keySelector(node), node);
                order.Add(node);
                return node;
            };
            connection.Query<TParent, TChild, TItem, TParent>(sql, (parent, child, item) =>
            {
                var target = register(parent);
                if (child != null && keySelector(child) != Guid.Empty)
                    target = register(child);
                itemAction(target, item);
                return target;
            }, null, transaction, buffered, splitOn, null, commandType);

            foreach (var node in order)
            {
                var parentKey = parentKeySelector(node);
                TParent parent = parentSelector(node);
                if (parent == null && parentKey != null)
                    nodes.TryGetValue(parentKey.Value, out parent);
                if (parent == null || ReferenceEquals(parent, node))
                    continue;
                var children = childSelector(parent) ?? newChildren(parent);
                if (node is TChild && !children.Contains((TChild)node))
                    children.Add((TChild)node);
            }
            return order.Where(isRoot).ToList();
        }
    }
}
