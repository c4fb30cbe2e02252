/*
 * Builds a tree of source connections for copying a report by unique name, with console-specific
 * parameter mapping. BuildSourceConnections first loads the source report's parameters in full. It
 * flattens them into one query source per connection, category and name, and fills each from the
 * repository. It then groups them back into connections and categories, linked by id. Finally it
 * returns that tree with flat lists of query sources and fields, filtered on whether their aliases
 * are empty. EvaluateReportParams overrides the base hook so copied parameters go through the
 * console workspace-mapping utility.
 */
namespace MelsaLor.Logic.CopyManagement
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using App.Reporting;
    using MelsaLor.Core.Factories;
    using MelsaLor.Core.Utility;
    using MelsaLor.Framework.Models;
    using MelsaLor.Framework.Models.CopyManagement;
    using MelsaLor.Framework.Models.DBStructure;
    using MelsaLor.Framework.Models.ReportDesigner;
    using MelsaLor.Logic.Contracts;
    using MelsaLor.SystemRepository;
    using Teltera.Synergy.SystemRepository;

    public partial class ReportUniqueNameConsoleCopier : ReportUniqueNameCopier
    {
        /// <summary>
        /// Used only by BuildSourceConnections, to load fields onto the connection tree it builds.
        /// </summary>
        private readonly IConnectionLogic connectionLogic;

        /// <summary>
        /// All arguments except connectionLogic pass straight to the base copier, which exposes
        /// them as the fields used below.
        /// </summary>
        public ReportUniqueNameConsoleCopier(ReportDefinition sourceReportDefinition, Guid tenantId, List<WorkspaceMappingDetail> mappings, List<Connection> destinationConnections, ISystemRepository repository, IExtensibilityFactory extensibility, IConnectionLogic connectionLogic)
            : base(sourceReportDefinition, tenantId, mappings, destinationConnections, repository, extensibility)
        {
            this.connectionLogic = connectionLogic;
        }

        protected override void EvaluateReportParams(List<Connection> selectedSourceConnections, ReportDefinition copiedReportDefinition)
        {
            // Replaces the copy's parameters wholesale with the result of the console mapping,
            // computed from the source definition rather than from the copy.
            copiedReportDefinition.ReportParams = ReportUtility.GetTenantReportParamByWorkspaceMappingConsole(sourceReportDefinition, extensibility, selectedSourceConnections, destinationConnections, mappings, tenantId);
        }

        public object BuildSourceConnections()
        {
            var sourceConnections = repository.GetConnections(sourceReportDefinition.TenantId);
            // Must run before the query below, which reads Categories and QuerySourceNames from
            // each ReportParams entry.
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(new List<ReportDefinition> { sourceReportDefinition }, repository);
            // Flattens parameter × category × name into one QuerySource each; for example, one
            // connection with categories holding 2 and 3 names yields 5 entries, all carrying that
            // connection's id and name.
            var querySources = sourceReportDefinition.ReportParams
                                                     .SelectMany(r => r.Categories, (r, c) => new { CategoryId = c.Id, ConnectionId = r.Id, ConnectionName = r.Name, QuerySourceCategoryName = c.Name, c.QuerySourceNames })
                                                     .SelectMany(r => r.QuerySourceNames, (r, querySourceName) => new QuerySource
                                                     {
                                                         ConnectionName = r.ConnectionName,
                                                         QuerySourceCategoryName = r.QuerySourceCategoryName,
                                                         CategoryId = r.CategoryId,
                                                         ConnectionId = r.ConnectionId,
                                                         Name = querySourceName
                                                     })
                                                     .ToList();
            // Fills each entry's id, alias, type and data source category from stored records;
            // unmatched entries keep those values unset.
            FillQuerySources(sourceReportDefinition.ReportParams, querySources);
            // One connection per distinct ConnectionId, named after the first entry in its group;
            // a parameter with no query source names produces no connection here.
            var sourceConn = new List<Connection>(
                              (from querySource in querySources
                               group querySource by querySource.ConnectionId into connectionGroup
                               select new Connection
                               {
                                   Id = connectionGroup.Key,
                                   Name = connectionGroup.First().ConnectionName
                               }).ToList());

            // Groups by the nullable CategoryId; a null key becomes the default value, and
            // ConnectionId comes from the group's first entry only.
            var querySourceCategories = (from querySource in querySources
                                         group querySource by querySource.CategoryId into categoryGroup
                                         select new QuerySourceCategory
                                         {
                                             Id = categoryGroup.Key.GetValueOrDefault(),
                                             Name = categoryGroup.First().QuerySourceCategoryName,
                                             ConnectionId = categoryGroup.First().ConnectionId
                                         }).ToList();

            // Links categories to connections by ConnectionId, so each connection's DBSource lists
            // only its own categories.
            sourceConn.ForEach(r => r.DBSource = new DBSource { QuerySources = querySourceCategories.Where(g => g.ConnectionId == r.Id).ToList() });
            // Entries whose CategoryId is null never equal a category's Id, so they are attached
            // to no category.
            querySourceCategories.ForEach(r => r.QuerySources = querySources.Where(t => t.CategoryId == r.Id).ToList());
            // Called after the tree is linked, so it receives the full connection, category and
            // query source hierarchy.
            connectionLogic.LoadQuerySourceFields(sourceConn);
            // The default-checked flag is true whenever the looked-up value is non-zero.
            ConnectionUtil.SetDefaultChecked(sourceConn, ResourceBundle.GetDataSourceName(28092) != 0);
            // One row per query source, kept only when its empty-alias indicator (1 for null or
            // empty, 0 otherwise) equals the looked-up value.
            var querySourceInfos = sourceConn.SelectMany(c => c.DBSource.QuerySources, (c, category) => new { ConnectionName = c.Name, CategoryName = category.Name, category.QuerySources })
                                             .SelectMany(r => r.QuerySources, (r, qs) => new { r.ConnectionName, r.CategoryName, QuerySourceName = qs.Name, QuerySourceAlias = qs.Alias })
                                             .Where(qs => (string.IsNullOrEmpty(qs.QuerySourceAlias) ? 1 : 0) == ResourceBundle.GetDataSourceName(42228))
                                             .Select(qs => new QuerySourceInfo { ConnectionName = qs.ConnectionName, QuerySourceCategoryName = qs.CategoryName, Name = qs.QuerySourceName, Alias = qs.QuerySourceAlias })
                                             .ToList();
            // The same flattening taken down one level, giving one row per field, filtered on the
            // field alias in the same way.
            var querySourceFieldInfos = sourceConn.SelectMany(c => c.DBSource.QuerySources, (c, category) => new { ConnectionName = c.Name, CategoryName = category.Name, category.QuerySources })
                                                  .SelectMany(r => r.QuerySources, (r, qs) => new { r.ConnectionName, r.CategoryName, QuerySourceName = qs.Name, QuerySourceAlias = qs.Alias, qs.QuerySourceFields })
                                                  .SelectMany(r => r.QuerySourceFields, (r, qf) => new { r.ConnectionName, r.CategoryName, r.QuerySourceName, r.QuerySourceAlias, FieldName = qf.Name, FieldAlias = qf.Alias })
                                                  .Where(qs => (string.IsNullOrEmpty(qs.FieldAlias) ? 1 : 0) == ResourceBundle.GetDataSourceName(42232))
                                                  .Select(qs => new QuerySourceFieldInfo { ConnectionName = qs.ConnectionName, QuerySourceCategoryName = qs.CategoryName, QuerySourceName = qs.QuerySourceName, QuerySourceAlias = qs.QuerySourceAlias, Name = qs.FieldName, FieldAlias = qs.FieldAlias })
                                                  .ToList();
            // Returned as an anonymous object, so callers receive it only as object.
            return new
            {
                SourceConnections = sourceConn,
                SourceConnectionInfos = querySourceInfos,
                SourceConnectionFieldInfos = querySourceFieldInfos
            };
        }

        /// <summary>
        /// Fetches stored query sources for every category id across all parameters in one
        /// repository call, then matches each entry in memory.
        /// </summary>
        private void FillQuerySources(
            List<ReportConnectionParam> list,
            List<QuerySource> querySources)
        {
            var categoryQuerySources = repository.GetAllQuerySourceByCategory(list.SelectMany(r => r.Categories).Select(r => r.Id).ToList());
            querySources.ForEach(querySource => FillQuerySource(querySource, categoryQuerySources));
        }

        // Takes the id, alias and type of the stored query source of the same name in the same category.
        private static void FillQuerySource(QuerySource querySource, List<QuerySource> categoryQuerySources)
        {
            // Matches within the same category only and ignores case in the name; if several
            // stored records match, the first one wins.
            var stored = categoryQuerySources.FirstOrDefault(q => q.CategoryId == querySource.CategoryId
                && string.Equals(q.Name, querySource.Name, StringComparison.OrdinalIgnoreCase));
            if (stored == null) return;
            querySource.Id = stored.Id;
            querySource.Alias = stored.Alias;
            querySource.Type = stored.Type;
            querySource.DataSourceCategoryId = stored.DataSourceCategoryId;
        }
    }
}
