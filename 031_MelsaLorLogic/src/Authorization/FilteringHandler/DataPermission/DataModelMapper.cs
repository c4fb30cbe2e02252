/*
 * Rewrites the connection parameters of global reports so they point at a tenant's workspace
 * connections. A report's parameters are matched against the tenant's global database mappings
 * through cached connection lists. The matched mappings are then realigned to the casing of the
 * workspace connections. Finally each parameter's Category id is swapped for the mapping's new id,
 * and the report's Params JSON is rebuilt and reloaded. The single-report path throws when the
 * mapping is incomplete, while the batch path silently skips such reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.CacheProvider;
using MelsaLor.Core.Factories;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Contexts;
using MelsaLor.Framework.Models.CopyManagement;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.SystemRepository;
using Newtonsoft.Json;
using Teltera.Synergy.SystemRepository;

namespace MelsaLor.Logic.Authorization.FilteringHandler.DataPermission
{
    public class DataModelMapper
    {
        public DataModelMapper()
        {

        }

        /// <summary>
        /// The tenant comes from the current user context; with no context or no tenant, the
        /// private overload gets a null id and returns null.
        /// </summary>
        public List<ReportConnectionParam> GetTenantReportParam(
            Guid reportId,
            IExtensibilityFactory extensibility)
        {
            Guid? tenantId = UserContext.Current?.CurrentTenant?.Id;
            return this.GetTenantReportParam(reportId, tenantId, extensibility);
        }

        /// <summary>
        /// Widens the tenant id to Guid? so both public entry points share the private overloads.
        /// </summary>
        public Dictionary<Guid, List<ReportConnectionParam>> GetTenantReportParam(
            List<ReportDefinition> reports,
            Guid tenantId,
            IExtensibilityFactory extensibility)
        {
            return this.GetTenantReportParam(reports, (Guid?)tenantId, extensibility);
        }

        #region Private methods

        /// <summary>
        /// Steps run in a fixed order. Params are loaded, mappings are collected, they are
        /// realigned to workspace casing and then validated. Only after that are Category ids
        /// replaced and Params serialized back.
        /// </summary>
        private List<ReportConnectionParam> GetTenantReportParam(
            Guid reportId,
            Guid? currentTenantId,
            IExtensibilityFactory extensibility)
        {
            var systemRepository = extensibility.GetSystemRepository(null);
            var reportInfo = systemRepository.GetReportById(reportId);

            // If the report is not global or empty param, return null
            if ((currentTenantId.GetValueOrDefault().Equals(Guid.Empty))
                || (reportInfo == null)
                || (string.IsNullOrEmpty(reportInfo.Params))
                || (!reportInfo.IsGlobal))
            {
                return null;
            }

            // Fills ReportParams from the Params JSON; the later steps read ReportParams, not the
            // raw string.
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(
                new List<ReportDefinition> { reportInfo }, systemRepository);

            var cacheProvider = extensibility.GetDefaultCacheProvider();
            // Connections without a workspace (null id) are cached under one shared key, while the
            // workspace connections below use a key formatted with the tenant id.
            var originalConnections = this.GetOriginalConnections(
                cacheProvider,
                Constants.ORIGINAL_CONNECTIONS_CACHE_KEY,
                null,
                extensibility);
            var workspaceConnections = this.GetOriginalConnections(
                cacheProvider,
                string.Format(Constants.WORKSPACE_CONNECTIONS_CACHE_KEY,currentTenantId),
                currentTenantId,
                extensibility);
            // Only this tenant's mappings are considered; the list is loaded in full and filtered
            // in memory.
            var globalDatabaseMappings = systemRepository.SelectAll<GlobalDatabaseMappingDetailInfo>().Where(x => x.WorkspaceId == currentTenantId).ToList();
            var workspaceParams = new List<GlobalDatabaseMappingDetailInfo>();

            // Fills workspaceParams with the mappings whose original connection matches each
            // report parameter.
            this.BuildReportConnectionParams(
                reportInfo,
                originalConnections,
                globalDatabaseMappings,
                workspaceParams);

            this.BuildWorkspaceConnections(
                workspaceConnections,
                workspaceParams);

            // Example: a report with 3 parameters but only 2 collected mappings throws. One
            // mapping failing IsMatch also throws. A parameter can collect several mappings, so
            // the count test is only a lower bound.
            if (workspaceParams.Count < reportInfo.ReportParams.Count
                || workspaceParams.Any(x => !x.IsMatch()))
            {
                throw new TelteraException(Constants.INCOMPLETE_MAPPING);
            }

            // Maps each report parameter id to the new parameter id of its mapping.
            var workspaceDictionary = this.GetWorkspaceDictionary(workspaceParams);
            reportInfo.ReportParams.ForEach(rp =>
            {
                // The indexer throws KeyNotFoundException if a parameter id has no entry; the
                // batch overload checks ContainsKey first instead.
                rp.Category = (new ReportCategoryParam()
                {
                    Id = workspaceDictionary[rp.Id],
                    ParamName = rp.Category.ParamName
                });
            });

            // Writes the rewritten parameters back as JSON and reloads them, so ReportParams
            // reflects the new Category ids.
            reportInfo.Params = JsonConvert.SerializeObject(reportInfo.ReportParams);
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(
                new List<ReportDefinition> { reportInfo }, systemRepository);

            return reportInfo.ReportParams;
        }

        /// <summary>
        /// Batch form. It returns an empty dictionary for no tenant, and otherwise maps report id
        /// to rewritten parameters for only those reports whose mapping is complete.
        /// </summary>
        private Dictionary<Guid, List<ReportConnectionParam>> GetTenantReportParam(
            List<ReportDefinition> reports,
            Guid? currentTenantId,
            IExtensibilityFactory extensibility)
        {
            if (currentTenantId.GetValueOrDefault().Equals(Guid.Empty))
            {
                return new Dictionary<Guid, List<ReportConnectionParam>>();
            }

            // Reports with empty Params are dropped up front and never appear in the result.
            var reportsWithReportParams = new List<ReportDefinition>();
            reports.ForEach(x =>
            {
                if (!string.IsNullOrEmpty(x.Params))
                {
                    reportsWithReportParams.Add(x);
                }
            });

            // Despite the name, this is a list of the reports that mapped fully; it becomes the
            // dictionary at the end.
            var workspaceReportDictionary = new List<ReportDefinition>();

            // Set repository to only retrieve global params
            var systemRepository = extensibility.GetSystemRepository(null);
            // Connection lists and mappings are loaded once and shared by all reports in the loop
            // below.
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(reportsWithReportParams, systemRepository);

            var cacheProvider = extensibility.GetDefaultCacheProvider();
            var originalConnections = this.GetOriginalConnections(
                cacheProvider,
                Constants.ORIGINAL_CONNECTIONS_CACHE_KEY,
                null,
                extensibility);
            var workspaceConnections = this.GetOriginalConnections(
                cacheProvider,
                string.Format(Constants.WORKSPACE_CONNECTIONS_CACHE_KEY, currentTenantId),
                currentTenantId,
                extensibility);
            var globalDatabaseMappings = systemRepository.SelectAll<GlobalDatabaseMappingDetailInfo>().Where(x => x.WorkspaceId == currentTenantId).ToList();
            var workspaceParams = new List<GlobalDatabaseMappingDetailInfo>();

            reportsWithReportParams.ForEach(x =>
            {
                // The buffer is reused across reports, so it is emptied before each one.
                workspaceParams.Clear();

                this.BuildReportConnectionParams(
                    x,
                    originalConnections,
                    globalDatabaseMappings,
                    workspaceParams);

                this.BuildWorkspaceConnections(
                    workspaceConnections,
                    workspaceParams);

                // An incomplete or mismatched mapping skips this report instead of throwing.
                if (workspaceParams.Count < x.ReportParams.Count
                    || workspaceParams.Any(y => !y.IsMatch()))
                {
                    return;
                }

                var workspaceDictionary = this.GetWorkspaceDictionary(workspaceParams);
                // A report is also skipped when any parameter id is missing from the dictionary,
                // so the indexer below cannot throw.
                if (x.ReportParams.Any(rp => !workspaceDictionary.ContainsKey(rp.Id)))
                {
                    return;
                }

                x.ReportParams.ForEach(rp =>
                {
                    // Params is reserialized after each parameter change, so the last pass holds
                    // all new Category ids.
                    rp.Category = new ReportCategoryParam()
                    {
                        Id = workspaceDictionary[rp.Id],
                        ParamName = rp.Category.ParamName
                    };
                    x.Params = JsonConvert.SerializeObject(x.ReportParams);
                });

                workspaceReportDictionary.Add(x);
            });

            // Reloads the parameter details for only the successfully rewritten reports before
            // building the result.
            ReportDefinitionUniqueNameToIdAdaptor.LoadReportParamFullInfo(workspaceReportDictionary, systemRepository);
            return workspaceReportDictionary.ToDictionary(
                x => x.Id,
                x => x.ReportParams);
        }

        /// <summary>
        /// Read-through cache. It returns the cached list when present; otherwise it loads from the
        /// repository and stores the result for MAPPING_DB_CACHE_DURATION seconds.
        /// </summary>
        private List<Connection> GetOriginalConnections(
            ICacheProvider cacheProvider,
            string cacheKey,
            Guid? currentWorkspaceId,
            IExtensibilityFactory extensibility)
        {
            var originalConnections = cacheProvider.Get<List<Connection>>(cacheKey);
            if (originalConnections == null)
            {
                originalConnections = this.GetOrginalConnections(currentWorkspaceId, extensibility);
                // An empty list is still cached, so only a missing entry triggers a reload.
                cacheProvider.AddWithExactLifetime(
                    cacheKey,
                    originalConnections,
                    TimeSpan.FromSeconds(Constants.MAPPING_DB_CACHE_DURATION));
            }

            return originalConnections;
        }

        /// <summary>
        /// Loads a workspace's connections (null means those without a workspace) and enriches them
        /// with connection string details and their query source category.
        /// </summary>
        private List<Connection> GetOrginalConnections(Guid? currentWorkspaceId, IExtensibilityFactory extensibility)
        {
            var repository = extensibility.GetSystemRepository(null);
            var connections = repository.GetConnections(currentWorkspaceId);

            // We need to include DatabaseServer because it is a field of the SQLServer connection.
            // Currently, we only support SQL Server case insensitive.
            ConnectionUtil.RetrieveConnectionStringInfo(connections.Where(x => !string.IsNullOrWhiteSpace(x.ServerTypeName)
                && (!string.IsNullOrWhiteSpace(x.DatabaseName)
                    || !string.IsNullOrWhiteSpace(x.DatabaseServer))).ToList(), extensibility);

            // To migrate a case sensitive database to a case insenstive database,
            // we have to set the QuerySourceCategory to the Connection
            var querySourceCategories = repository.GetQuerySourceCategoryByConnectionIds(connections.Select(x => x.Id).ToList());
            // Each connection gets the first category whose ConnectionId equals its id, or null
            // when none exists.
            connections.ForEach(x => x.QuerySourceCategory = querySourceCategories.FirstOrDefault(y => y.ConnectionId == x.Id));
            return connections;
        }

        /// <summary>
        /// Appends matching global mappings to workspaceParams and records the source server type
        /// on each parameter.
        /// </summary>
        private void BuildReportConnectionParams(
            ReportDefinition reportInfo,
            List<Connection> originalConnections,
            List<GlobalDatabaseMappingDetailInfo> globalDatabaseMappings,
            List<GlobalDatabaseMappingDetailInfo> workspaceParams)
        {
            reportInfo.ReportParams.ForEach(rp =>
            {
                //Get current connectioninfo by param value
                var connectionId = rp.Value.ToGuidDef(Guid.Empty);
                int ordinal;
                // When the parameter value names a known connection, found through
                // TryIsCaseInsensitive, mappings are matched on OriginalConnectionId alone.
                if (ConnectionDescriptor.TryIsCaseInsensitive(originalConnections, connectionId, out ordinal))
                {
                    var connectionSource = originalConnections[ordinal];
                    globalDatabaseMappings.ForEach(x =>
                    {
                        //Condition to filter the right Native connection to be copy
                        if (x.OriginalConnectionId != connectionId)
                        {
                            return;
                        }

                        workspaceParams.Add(x);
                        rp.CopiedFromType = connectionSource.ServerTypeName;
                    });
                    // Skips the descriptor-based matching below for this parameter.
                    return;
                }

                // Otherwise a predicate is built from the parameter. A mapping is added when the
                // predicate accepts both the mapping against the parameter and a connection
                // against a parameter made from that mapping.
                var connectionInfoCondition = ConnectionDescriptor.Create(rp, originalConnections);
                globalDatabaseMappings.ForEach(x =>
                    originalConnections.ForEach(y =>
                    {
                        //Condition to filter the right Native connection to be copy
                        if (!connectionInfoCondition(x, rp)
                            || !connectionInfoCondition(
                                y,
                                new ReportConnectionParam()
                                {
                                    Columns = x.Columns,
                                    ConnectionId = y.Id,
                                    DatabaseName = x.DatabaseName,
                                    DatabaseServer = x.DatabaseServer
                                }))
                        {
                            return;
                        }

                        // Added once per accepted connection, so one mapping can appear more than
                        // once.
                        workspaceParams.Add(x);

                        rp.CopiedFromType = y.ServerTypeName;
                    }));
            });
        }

        /// <summary>
        /// Copies the exact server and database name casing of the workspace connection onto each
        /// mapping that matches it, ignoring case. If several connections match, the last one wins.
        /// </summary>
        private void BuildWorkspaceConnections(
            List<Connection> workspaceConnections,
            List<GlobalDatabaseMappingDetailInfo> workspaceParams)
        {
            workspaceParams.ForEach(x =>
            {
                //Get all workspace's connections
                workspaceConnections.ForEach(y =>
                {
                    if (!string.Equals(y.DatabaseServer, x.DatabaseServer, StringComparison.OrdinalIgnoreCase)
                        || !string.Equals(y.DatabaseName, x.DatabaseName, StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }

                    x.DatabaseServer = y.DatabaseServer;
                    x.DatabaseName = y.DatabaseName;
                });
            });
        }

        /// <summary>
        /// The first mapping for a parameter id sets the entry; a later one replaces it only if it
        /// passes IsMatch. Example: p1→N1 (no match) followed by p1→N2 (match) yields p1→N2.
        /// </summary>
        private Dictionary<Guid, Guid> GetWorkspaceDictionary(List<GlobalDatabaseMappingDetailInfo> workspaceParams)
        {
            var workspaceDictionary = new Dictionary<Guid, Guid>();
            workspaceParams.ForEach(x =>
            {
                // ReportParamId is converted with ToGuidDef, defaulting to Guid.Empty.
                if (!workspaceDictionary.ContainsKey(x.ReportParamId.ToGuidDef(Guid.Empty)))
                {
                    workspaceDictionary.Add(x.ReportParamId.ToGuidDef(Guid.Empty), x.NewReportParamId);
                }
                else if (x.IsMatch())
                {
                    workspaceDictionary[x.ReportParamId.ToGuidDef(Guid.Empty)] = x.NewReportParamId;
                }
            });

            return workspaceDictionary;
        }
        #endregion
    }
}
