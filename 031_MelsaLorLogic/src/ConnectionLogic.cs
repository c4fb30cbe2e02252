/*
 * Manages stored database connections per tenant. It reads them with connection-string details
 * filled in, changes their visibility, deletes, tests and saves them, and reloads their remote
 * schema through the data source adaptor picked by server type id. Visibility changes, deletion
 * and saving require system-admin permission and clear the selected tenant's report hash, data
 * source category and data-model-access caches before writing. A schema reload runs
 * GetRemoteSchema, then SelectNewFields, then MergeDBSource. The merge marks categories, query
 * sources and fields with PhysicalChange: 1 when added, 2 when removed, 3 when a field data type
 * differs and 4 on changed items and their containers. Connection strings are decrypted for
 * adaptor calls and encrypted again just before the system repository stores them.
 */
using MelsaLor.Core;
using MelsaLor.Core.Utility;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Resource;
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using MelsaLor.Logic.Contracts;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Framework.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Utility.Comparer;
using MelsaLor.Framework;
using MelsaLor.RDBMS.Models;
using MelsaLor.Logging;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.HierachyComparer;
using MelsaLor.Logic.Authorization;
using MelsaLor.Logic.Authorization.FilteringHandler.ConnectionFilter;
using MelsaLor.Logic.Authorization.Validators;
using MelsaLor.Logic.DatabaseSetup;
using Microsoft.CSharp;
using System.Linq.Expressions;
using MelsaLor.Framework.Models.Permissions;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models.Permissions.DataSetup;
using MelsaLor.Framework.Models.Permissions.RoleSetup;
using Newtonsoft.Json;

namespace MelsaLor.Logic
{
    #region Class ConnectionLogic

    public partial class ConnectionLogic : BusinessLogicBase, IConnectionLogic
    {
        private const string NamePropertyName = "Name";
        private const string ConnectionStringPropertyName = "ConnectionString";

        /// <summary>
        /// Stays null when the extensibility factory returns no default log manager. It is used
        /// through ?. here but handed as is to LoadConnectionDetail.
        /// </summary>
        private readonly ILog _log;
        /// <summary>
        /// Only the two-argument constructor sets this. GetConnectionDetails, UpdateConnection and
        /// the secure-token step after AddNewConnection read it, so instances built with the
        /// one-argument constructor need to avoid those paths.
        /// </summary>
        private readonly IAdvancedSettingLogic _advancedSettingLogic;

        #region Constructor
        /// <summary>
        /// Leaves _advancedSettingLogic unset, so this constructor suits callers that only use
        /// paths without advanced settings.
        /// </summary>
        public ConnectionLogic(IExtensibilityFactory extensibility)
            : base(extensibility)
        {
            this._log = this.extensibility.GetDefaultLogManager()?.GetLogger(this.GetType());
        }

        public ConnectionLogic(IExtensibilityFactory extensibility, IAdvancedSettingLogic advancedSettingLogic)
            : base(extensibility)
        {
            this._advancedSettingLogic = advancedSettingLogic;
            _log = this.extensibility.GetDefaultLogManager()?.GetLogger(this.GetType());
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Get all connections from Database, the connection string is decrypted.
        /// </summary>
        /// <returns></returns>
        public List<Connection> GetAllConnections()
        {
            var connections = Repository.GetAllConnections();
            // Only connections that have a server type and a database name but no database server
            // are passed on. The filtered list holds the same Connection instances, so whatever
            // RetrieveConnectionStringInfo sets on them also shows in the returned list.
            ConnectionUtil.RetrieveConnectionStringInfo(connections.Where(conn => (!string.IsNullOrWhiteSpace(conn.ServerTypeName) && !string.IsNullOrWhiteSpace(conn.DatabaseName) && string.IsNullOrWhiteSpace(conn.DatabaseServer))).ToList(), extensibility);
            return connections;
        }

        /// <summary>
        /// Set connection visible to true
        /// </summary>
        /// <param name="connectionId">the connection Id</param>
        /// <returns>true if connection was setted status</returns>
        public bool SetVisible(Guid connectionId)
        {
            AuthorizationService.RequireSystemAdminPermission();
            // The three tenant caches are cleared before the visibility update runs, so they are
            // dropped even when no row ends up changed.
            RemoveReportHashCache(UserContextUtil.GetSelectedTenant());
            RemoveDataSourceCategoriesCache(UserContextUtil.GetSelectedTenant());            
            ClearDataModelAccessConnectionDetailsCache(UserContextUtil.GetSelectedTenant());

            int result = UpdateConnectionToStatus(connectionId, true);
            // The repository's count of updated rows becomes the result; an id with no stored row
            // gives 0 and so false.
            return result > 0;
        }

        /// <summary>
        /// Set Connection visible to false
        /// </summary>
        /// <param name="connectionId"></param>        
        /// <returns></returns>
        public bool SetInvisible(Guid connectionId)
        {
            AuthorizationService.RequireSystemAdminPermission();
            // Same order as SetVisible: permission check, cache clearing for the selected tenant,
            // then the update.
            RemoveReportHashCache(UserContextUtil.GetSelectedTenant());
            RemoveDataSourceCategoriesCache(UserContextUtil.GetSelectedTenant());            
            ClearDataModelAccessConnectionDetailsCache(UserContextUtil.GetSelectedTenant());

            int result = UpdateConnectionToStatus(connectionId, false);
            return result > 0;
        }

        /// <summary>
        /// Get all supported connections.
        /// </summary>
        /// <returns>all supported connections</returns>
        public List<DatabaseType> GetSupportedAdaptors()
        {
            List<DBServerTypeSupporting> DBSupporting = extensibility.GetSupportedAdaptors();
            // Each supported adaptor entry becomes one DatabaseType with its id, long name and
            // short name, in the adaptor list's order.
            return DBSupporting.Select(ds => new DatabaseType()
            {
                Id = ds.DatabaseTypeId,
                Name = ds.DatabaseTypeName,
                ShortName = ds.ShortDbTypeName
            }).ToList();
        }

        /// <summary>
        /// Test the connection string
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public ConnectionStatus TestConnection(Guid serverType, string connectionString, Guid connectionId = default(Guid))
        {
            AuthorizationService.RequireSystemAdminPermission();

            var connectionStatus = new ConnectionStatus();
            // The string is decrypted with the system pass phrase before any check, so every later
            // test runs on the decrypted form.
            var decryptedConnectionString = ConnectionUtil.DecryptConnectionString(connectionString, SystemConfiguration.PassPhrase);
            // An empty server type id or an empty decrypted string ends the test early with
            // DatabaseNotSupported and the invalid-connection-string message; no adaptor is
            // contacted.
            if (serverType == Guid.Empty || string.IsNullOrEmpty(decryptedConnectionString))
            {
                connectionStatus.Status = ConnectDBStatus.DatabaseNotSupported;
                connectionStatus.ErrorMessage = Messages.InvalidConnectionString;

                return connectionStatus;
            }

            // When decryption changed the text, the caller sent the stored form rather than a
            // plain string. That form is accepted only for an existing connection whose saved
            // ConnectionString equals it exactly. A new connection (Guid.Empty id) or a mismatch
            // is reported as an invalid connection string.
            if (decryptedConnectionString != connectionString)
            {
                string currentConnectionString = string.Empty;
                if (connectionId != Guid.Empty)
                {
                    // Loads the saved connection without its query sources (second argument false)
                    // only to read its stored string for the comparison below.
                    currentConnectionString = this.Repository.GetConnection(connectionId, false).ConnectionString;
                }

                if (connectionId == Guid.Empty || !(currentConnectionString == connectionString))
                {
                    connectionStatus.Status = ConnectDBStatus.DatabaseNotSupported;
                    connectionStatus.ErrorMessage = Messages.InvalidConnectionString;

                    return connectionStatus;
                }
            }


            var dataSourceAdapter = this.extensibility.GetDataSourceAdaptor(serverType);
            // A server type with no registered adaptor yields DatabaseNotSupported with the
            // not-supported-database message instead of an exception.
            if (dataSourceAdapter == null)
            {
                connectionStatus.Status = ConnectDBStatus.DatabaseNotSupported;
                connectionStatus.ErrorMessage = Messages.NotSupportedDatabase;

                return connectionStatus;
            }

            // The adaptor's status object replaces the local one, so the early-exit messages above
            // never reach this point.
            connectionStatus = dataSourceAdapter.TestConnection(serverType, decryptedConnectionString);
            if (connectionStatus.Status != ConnectDBStatus.Success)
            {
                // A richer error message is loaded only on failure; a successful status is
                // returned as the adaptor produced it.
                DatabaseMessageUtils.LoadErrorMessage(connectionStatus, extensibility, serverType, decryptedConnectionString);
            }
            return connectionStatus;
        }

        /// <summary>
        /// Get database name from connection string
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="connectionString"></param>
        public string GetDatabaseName(Guid serverType, string connectionString)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // The adaptor parses the decrypted string; the server type picks which adaptor does
            // the parsing.
            var decryptedConnectionString = ConnectionUtil.DecryptConnectionString(connectionString, SystemConfiguration.PassPhrase);
            var dataSourceAdapter = this.extensibility.GetDataSourceAdaptor(serverType);
            return dataSourceAdapter.GetDatabaseName(decryptedConnectionString);
        }

        /// <summary>
        /// Update the visible status of a connection
        /// </summary>
        /// <param name="connectionId">the connection Id</param>
        /// <param name="visible">the new visible status</param>
        /// <returns>number of updated connections</returns>
        private int UpdateConnectionToStatus(Guid connectionId, bool visible)
        {
            // Only the id and the visible flag are filled, so the repository's visibility update
            // reads just these two values.
            var connection = new Connection() { Id = connectionId, Visible = visible };
            return Repository.UpdateVisibleConnection(connection);
        }

        /// <summary>
        /// Delete a connection
        /// </summary>
        /// <param name="connectionId"></param>
        public bool DeleteConnection(Guid connectionId)
        {
            AuthorizationService.RequireSystemAdminPermission();
            // Caches are cleared before the delete, mirroring SetVisible, and the repository's
            // result is returned as is.
            RemoveReportHashCache(UserContextUtil.GetSelectedTenant());
            RemoveDataSourceCategoriesCache(UserContextUtil.GetSelectedTenant());
            ClearDataModelAccessConnectionDetailsCache(UserContextUtil.GetSelectedTenant());

            return Repository.DeleteConnection(connectionId);
        }

        /// <summary>
        /// Gets connections by tenant
        /// </summary>
        /// <returns></returns>
        public List<Connection> GetConnections(string tenantId, bool systemAdminIsRequired)
        {
            // With systemAdminIsRequired false no permission is checked at all, and any caller
            // gets the tenant's connections.
            if (systemAdminIsRequired)
            {
                AuthorizationService.RequireSystemAdminPermission();
            }

            return GetConnectionsByTenantId(tenantId);
        }

        public List<Connection> GetConnectionsBasicInfo(string tenantId)
        {
            if (!AuthorizationService.IsSystemAdmin())
            {
                // An unparsable or empty tenant id becomes null here, so the tenant-access check
                // is made against null.
                var tenantGuid = GetTenantIdFromString(tenantId);
                AuthorizationService.RequireTenantAccess(tenantGuid);

                // Non-admins also need the DataSetup data model permission; system admins skip
                // both checks.
                AuthorizationService.RequirePermission((x) =>
                    x.DataSetup.DataModel.Value
                );
            }

            return GetConnectionsByTenantId(tenantId);
        }

        /// <summary>
        /// Get distinct connections for trial tenant users
        /// </summary>
        /// <param name="tenantIds"></param>
        public List<Connection> GetDistinctConnectionByTenants(List<Guid> tenantIds)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // Invisible connections are dropped before anything else, so they never take part in
            // the deduplication below.
            var listHost = extensibility.GetSystemRepository().GetDistinctConnectionByTenants(tenantIds).Where(tenant => tenant.Visible).ToList();

            ConnectionUtil.RetrieveConnectionStringInfo(listHost.Where(item => !string.IsNullOrWhiteSpace(item.ServerTypeName) && !string.IsNullOrWhiteSpace(item.DatabaseName) && string.IsNullOrWhiteSpace(item.DatabaseServer)).ToList(), extensibility);
            // Connections are grouped by server type name, database name and database server,
            // keeping the first of each group. For example, two tenants pointing at the same
            // server and database give one entry. Grouping runs after
            // RetrieveConnectionStringInfo, so database servers filled in there are part of the
            // key.
            var listResult = listHost.GroupBy(t => new { t.ServerTypeName, t.DatabaseName, t.DatabaseServer }).Select(p => p.First()).ToList();

            return listResult;
        }

        /// <summary>
        /// Get In Database Connection Details
        /// </summary>
        /// <returns></returns>
        /// <param name="tenantId">Tenant identifier</param>
        /// <param name="loadFields">loadFields in execution</param>
        /// <param name="loadSelectedQuerySources">load selected querysource in execution</param>
        /// <param name="loadStoreProcSchema">load stored procedure schema in execution</param>
        /// <param name="loadInactiveConnections">load unvisible connections in execution</param>
        /// <param name="removeEmptyParent">remove querysourcecategory that has no querysource</param>
        /// <param name="initDefaultValue">initDefaultValue</param>
        public List<Connection> GetConnectionDetails(
            string tenantId,
            out string hashCode,
            bool loadFields = true,
            bool loadSelectedQuerySources = true,
            bool loadStoreProcSchema = false,
            bool loadInactiveConnections = false,
            bool removeEmptyParent = true,
            bool initDefaultValue = true,
            bool defaultChecked = true,
            PagedRequest pagedRequest = null,
            Dictionary<string, object> treePagingInfo = null)
        {
            if (!AuthorizationService.IsSystemAdmin())
            {
                var tenantGuid = GetTenantIdFromString(tenantId);
                AuthorizationService.RequireTenantAccess(tenantGuid);

                // A non-admin passes with any one of these role-setup rights; lacking all of them
                // raises UnAuthorizeException.
                Expression<Func<Permission, bool>> permissionExpression = (x) =>
                    x.RoleSetup.Actions.Create ||
                    x.RoleSetup.Actions.Edit ||
                    x.RoleSetup.Actions.Del ||
                    x.RoleSetup.DataModelAccess.Value ||
                    x.RoleSetup.Permissions.Value ||
                    x.RoleSetup.GrantRoleWithFullReportAndDashboardAccess.Value;

                if (!AuthorizationService.HasPermission(permissionExpression))
                {
                    throw new UnAuthorizeException();
                }
            }

            // An unparsable tenant id leaves tenantIdValue as Guid.Empty. Settings are then read
            // with a null tenant and the repository is queried with Guid.Empty.
            var tenantIdConverted = Guid.TryParse(tenantId, out Guid tenantIdValue);
            var otherSetting = tenantIdValue != Guid.Empty ? this._advancedSettingLogic.GetOtherSettings(tenantIdValue) : this._advancedSettingLogic.GetOtherSettings(null);
            // The repository result is re-sorted by connection name. OrderBy is stable, so
            // connections with equal names keep the repository's order.
            var connections = Repository.GetConnectionDetails(tenantIdValue, otherSetting.SortColumnNameValue).OrderBy(c => c.Name).ToList();
            ConnectionUtil.RetrieveConnectionStringInfo(connections.Where(conn => !string.IsNullOrWhiteSpace(conn.ServerTypeName) && !string.IsNullOrWhiteSpace(conn.DatabaseName) && string.IsNullOrWhiteSpace(conn.DatabaseServer)).ToList(), extensibility);

            if (!loadInactiveConnections)
            {
                // Unless inactive connections are requested, invisible ones are removed before
                // fields are loaded and before the hash is built.
                var removeInvisible = connections.RemoveAll(conn => !conn.Visible);
            }

            //loadFields

            LoadQuerySourceFields(connections, otherSetting);


            // When stored procedure schema is not wanted, sources of type "StoredProc" lose their
            // fields whose Type is FieldType.Field. Fields of other types remain, so such sources
            // can still count as non-empty in RemoveEmptyParent.
            if (!loadStoreProcSchema)
            {
                var removeEmptyFields = connections.SelectMany(conn => conn.DBSource.QuerySources).ToList().SelectMany(queryCatetory => queryCatetory.QuerySources).Where(query => query.Type.Equals("StoredProc")).ToList();
                removeEmptyFields.ForEach((query) => query.QuerySourceFields.RemoveAll(field => field.Type == (int)FieldType.Field));
            }

            // The hash is taken after visibility and stored-procedure trimming but before the
            // custom-name, selection, empty-parent and default-value steps below. It therefore
            // reflects the fuller tree, not the returned one.
            hashCode = GetConnectionsHashCode(connections);

            foreach (var connection in connections)
            {
                // Within each category, a non-custom source whose name equals a custom source's
                // name is removed, so the custom one wins. For example, a custom "Orders" and a
                // table "Orders" leave only the custom one. The name match is case-sensitive.
                connection.DBSource.QuerySources.ForEach(qsCategory =>
                {
                    var customSourceNames = qsCategory.QuerySources.Where(qs => qs.IsCustomQuerySource).Select(qs => qs.Name).ToList();
                    qsCategory.QuerySources.RemoveAll(qs => !qs.IsCustomQuerySource && customSourceNames.Contains(qs.Name));
                });
            }

            if (loadSelectedQuerySources)
            {
                foreach (var connection in connections)
                {
                    // Only selected query sources remain in every category when
                    // loadSelectedQuerySources is set.
                    connection.DBSource.QuerySources.ForEach(qsCategory => qsCategory.QuerySources.RemoveAll(qs => qs.Selected == false));
                }

            }


            if (removeEmptyParent)
            {
                // Runs after the selection filter, so categories and connections left empty by
                // that filter are removed too.
                RemoveEmptyParent(connections);
            }


            //initDefaultValue
            if (initDefaultValue)
            {
                // Every remaining query source gets ApiUrlApplied false. PhysicalChange is then
                // reset to the default -1 across the whole tree before the default-checked state
                // is applied.
                connections.SelectMany(conn => conn.DBSource.QuerySources.SelectMany(queryCatetory => queryCatetory.QuerySources)).ToList().ForEach((qs) => { qs.ApiUrlApplied = false; });
                ResetPhysicalChange(connections);
                ConnectionUtil.SetDefaultChecked(connections, defaultChecked);
            }

            # region handle treePaging
            // Tree paging needs both a paged request and a paging info dictionary. Otherwise the
            // whole list goes through the connection filtering handler. Only the non-paged branch
            // passes through that filter.
            if (pagedRequest != null && treePagingInfo != null)
            {
                IHierarchyComparable rootFindByFullPath = null;
                IHierarchyComparable parentFindByFullPath = null;

                // Fills treePagingInfo from the connection tree; loadFields is passed on so fields
                // count as tree levels when they were loaded.
                ReportCommon.GetTreePagingInfo(connections.Cast<IHierarchyComparable>(), treePagingInfo, loadFields);
                // handle paging
                var parents = ReportCommon.FindObjectByFullPath(connections.Cast<IHierarchyComparable>(), pagedRequest.ParentIds, pagedRequest.SkipItems, ref rootFindByFullPath, ref parentFindByFullPath);

                bool isExistAdd = false;
                // Builds one page starting at level 1 with the requested page size. The builder
                // reports through isExistAdd, which is written back into treePagingInfo under the
                // IsExistAdd key for the caller.
                var model = ReportCommon.BuildPagingTree(parents, 1, pagedRequest.PageSize, loadFields, ref isExistAdd).Cast<Connection>().ToList();
                treePagingInfo[ReportApiProperties.IsExistAdd] = isExistAdd;

                // When parent ids were given, the page is attached as children of the found
                // parent, and only the root of that path is returned. The caller thus receives a
                // single connection carrying the path down to the page.
                if (pagedRequest.ParentIds.Count > 0)
                {
                    parentFindByFullPath.AddChilds(model.Cast<IHierarchyComparable>().ToList());
                    return new List<Connection>() { rootFindByFullPath as Connection };
                }
                return model;
            }
            else
            {
                // The filter receives the full list inside its context and returns the list the
                // caller gets.
                connections = AuthorizationService.Filter<ConnectionHandlerContext, List<Connection>, ConnectionFilteringHandler>(new ConnectionHandlerContext()
                {
                    Connections = connections
                });
                return connections;
            }
            #endregion
        }

        public void ResetPhysicalChange(List<Connection> connections, int physicalChange = -1)
        {
            // The default -1 is what GetConnectionDetails uses as its reset value. Every
            // connection is set first, then the category overload handles the rest of the tree.
            connections.ForEach(c => c.PhysicalChange = physicalChange);
            ResetPhysicalChange(connections.SelectMany(c => c.DBSource.QuerySources).ToList(), physicalChange);

        }

        public void ResetPhysicalChange(List<QuerySourceCategory> categories, int physicalChange = -1)
        {
            // Sets the same value on each category, each query source in them and each field of
            // those sources; the lists themselves are not changed.
            categories.ForEach(c => c.PhysicalChange = physicalChange);
            categories.SelectMany(c => c.QuerySources).ToList().ForEach(qs => qs.PhysicalChange = physicalChange);
            categories.SelectMany(c => c.QuerySources).ToList().SelectMany(q => q.QuerySourceFields).ToList().ForEach(qsf => qsf.PhysicalChange = physicalChange);

        }

        public void LoadQuerySourceFields(List<Connection> connections, OtherSetting orderSetting = null)
        {
            // Collects the ids of every query source in every category so the fields come from one
            // repository call.
            List<Guid> querySourceIds = connections.SelectMany(conn => conn.DBSource.QuerySources).SelectMany(queryCatetory => queryCatetory.QuerySources).Select(query => query.Id).ToList();
            var fields = Repository.GetQuerySourceFieldByQuerySourceIds(querySourceIds, orderSetting);
            // Each query source's field list is replaced by the fields whose QuerySourceId matches
            // its id. A source with no matching fields gets an empty list. Any fields it held
            // before are dropped.
            connections.SelectMany(conn => conn.DBSource.QuerySources).SelectMany(queryCatetory => queryCatetory.QuerySources).ToList().ForEach((query) => { query.QuerySourceFields = fields.Where(field => field.QuerySourceId.Equals(query.Id)).ToList(); });
        }

        /// <summary>
        /// Fills a connection that holds only its id with its stored details and query-source tree.
        /// </summary>
        public void LoadConnection(Connection connection)
        {
            // Reads the stored connection with the second argument true. When nothing is stored
            // under the id, the passed object is left unchanged.
            var stored = Repository.GetConnection(connection.Id, true);
            if (stored == null) return;
            connection.Name = stored.Name;
            connection.ConnectionString = stored.ConnectionString;
            connection.ServerTypeId = stored.ServerTypeId;
            connection.ServerTypeName = stored.ServerTypeName;
            connection.DatabaseName = stored.DatabaseName;
            connection.DatabaseServer = stored.DatabaseServer;
            connection.TenantId = stored.TenantId;
            connection.Visible = stored.Visible;
            // DBSource and Relationships take the stored object references rather than copies of
            // their contents.
            connection.DBSource = stored.DBSource;
            connection.Relationships = stored.Relationships;
        }

        /// <summary>
        /// Fills a category that holds only its id with its stored query sources.
        /// </summary>
        public void LoadQuerySourceCategory(QuerySourceCategory category)
        {
            // Replaces the category's query source list with the stored one for its id.
            category.QuerySources = Repository.GetQuerySourceByCategory(category.Id);
        }

        public void RemoveQuerySourceFields(List<Connection> connections)
        {
            var querySources = connections.SelectMany(conn => conn.DBSource.QuerySources).SelectMany(queryCatetory => queryCatetory.QuerySources).ToList();
            // Clears each list in place, so other holders of the same list objects see them empty
            // as well.
            querySources.ForEach((query) => { query.QuerySourceFields.Clear(); });
        }

        /// <summary>
        /// Save connection detail
        /// </summary>
        /// <returns></returns>
        public Guid SaveConnection(Connection connection)
        {
            AuthorizationService.RequireSystemAdminPermission();
            RemoveReportHashCache(UserContextUtil.GetSelectedTenant());
            RemoveDataSourceCategoriesCache(UserContextUtil.GetSelectedTenant());
            ClearDataModelAccessConnectionDetailsCache(UserContextUtil.GetSelectedTenant());

            // Decrypts first so the connection test, the connection string parsing and the schema
            // loading below all work on the plain string.
            connection.ConnectionString = ConnectionUtil.DecryptConnectionString(connection.ConnectionString, SystemConfiguration.PassPhrase);
            // Guid.Empty is passed on purpose: the string is already decrypted, so TestConnection
            // does not need the stored-form comparison that a connection id enables.
            var testStatus = TestConnection(connection.ServerTypeId, connection.ConnectionString, Guid.Empty);
            if (testStatus.Status != ConnectDBStatus.Success)
            {
                var errors = new ModelErrors();
                // A failed test becomes a model error on the ConnectionString property carrying
                // the adaptor's message, thrown as TelteraModelException.
                errors.AddError(() => connection.ConnectionString, testStatus.ErrorMessage);
                throw new TelteraModelException(errors);
            }

            // Fills server and database details on the connection, which the name default below
            // and the duplicate checks rely on.
            ConnectionUtil.RetrieveConnectionStringInfo(new List<Connection>() { connection }, extensibility);
            // The global RollbackSPWhenLoadSchema setting is what both add and update pass to the
            // adaptor as their acceptNullResult flag.
            var acceptDataModelWhenNullRowResult = GlobalSetting.RollbackSPWhenLoadSchema;

            if (string.IsNullOrEmpty(connection.Name))
            {
                // An empty name is replaced by the database name; this happens after
                // RetrieveConnectionStringInfo so that value can already be filled.
                connection.Name = connection.DatabaseName;
            }

            // A Guid.Empty id means a new connection; any other id updates the stored one with
            // that id.
            return connection.Id.Equals(Guid.Empty) ? AddNewConnection(connection, acceptDataModelWhenNullRowResult) : UpdateConnection(connection, acceptDataModelWhenNullRowResult);
        }

        #region [Update Connection]
        /// <summary>
        /// Update database columns and keys.
        /// </summary>
        /// <param name="connection">connection model</param>
        /// <param name="acceptNullResult">flag that determine accepting null row results when loading the connection detail</param>
        /// <returns>connection id if update success</returns>
        private Guid UpdateConnection(Connection connection, bool acceptNullResult)
        {
            connection.ConnectionString = ConnectionUtil.DecryptConnectionString(connection.ConnectionString, SystemConfiguration.PassPhrase);
            // GetConnection requires system-admin permission again and loads the stored connection
            // without the duplicate query source cleanup.
            var savedConnection = GetConnection(connection.Id);
            if (savedConnection == null)
            {
                var error = new ModelErrors();
                // A missing stored connection is reported as a server error on the
                // ConnectionString property.
                error.AddError(() => connection.ConnectionString, Messages.ServerError);
                throw new TelteraModelException(error);
            }

            // The saved string is decrypted so that ValidateUpdateConnection compares two plain
            // strings.
            savedConnection.ConnectionString = ConnectionUtil.DecryptConnectionString(savedConnection.ConnectionString, SystemConfiguration.PassPhrase);
            // Throws TelteraModelException when any validation error was collected.
            dynamic validate = ValidateUpdateConnection(connection, savedConnection);
            var dataSourceAdaptor = extensibility.GetDataSourceAdaptor(connection.ServerTypeId);

            // Connection details are loaded twice with the same settings, first with an empty
            // argument and then with "PrimaryKey".
            dataSourceAdaptor.LoadConnectionDetail(connection, acceptNullResult, "", true, _log, GlobalSetting.CommandTimeout);
            dataSourceAdaptor.LoadConnectionDetail(connection, acceptNullResult, "PrimaryKey", true, _log, GlobalSetting.CommandTimeout);

            // The tenant's security settings go to the repository together with the updated
            // connection.
            var advanceSetting = _advancedSettingLogic.GetSecuritySettings(connection.TenantId);
            // Encryption happens only after every adaptor call, so the adaptors never see the
            // encrypted form.
            connection.ConnectionString = ConnectionUtil.EncryptConnectionString(connection.ConnectionString, SystemConfiguration.PassPhrase);
            var result = extensibility.GetSystemRepository().UpdateConnection(connection, advanceSetting);
            return connection.Id;
        }

        private dynamic ValidateUpdateConnection(Connection connection, Connection savedConnection)
        {
            // The dynamic object carries two flags, both true by default; the checks below may
            // turn them false.
            dynamic validate = new System.Dynamic.ExpandoObject();
            validate.registerPhysicalChange = true;
            validate.haveDuplicatedConnectString = true;

            // The caller must have access to the connection's tenant before any field is
            // validated.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext()
            {
                Repository = Repository,
                TenantId = connection.TenantId
            });

            var errors = new ModelErrors();
            // A connection whose saved copy is invisible cannot be edited; this error is collected
            // with the others rather than thrown at once.
            if (!savedConnection.Visible)
            {
                errors.AddError(() => connection.ConnectionString, Messages.CannotEditInvisibleConnection);
            }

            // Names are compared ignoring case under the current culture. Only a real rename
            // triggers the name lookup and sets registerPhysicalChange to false, so renaming
            // "Sales" to "SALES" is not a rename here.
            if (!connection.Name.Equals(savedConnection.Name, StringComparison.CurrentCultureIgnoreCase))
            {
                validate.registerPhysicalChange = false;
                var foundConnection = extensibility.GetSystemRepository().GetConnectionByName(connection.Name, connection.TenantId);
                if (foundConnection != null)
                {
                    errors.AddError(() => connection.Name, Messages.ExistingDatabaseName);
                }
            }

            // Despite its name, this flag is true when the new connection string differs from the
            // saved one, ignoring case. Only then is the string checked against the tenant's other
            // connections.
            var haveDuplicatedConnectString = (connection.ConnectionString.Equals(savedConnection.ConnectionString, StringComparison.CurrentCultureIgnoreCase)) == false;
            validate.haveDuplicatedConnectString = haveDuplicatedConnectString;

            if (haveDuplicatedConnectString)
            {
                if (CheckDuplicateConnectionString(connection))
                {
                    errors.AddError(() => savedConnection.ConnectionString, Messages.ExistingConnectionString);
                }
            }

            // All collected errors are thrown together, so the caller sees every failed check at
            // once.
            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }

            return validate;
        }

        #endregion


        #region [Add Connection]

        /// <summary>
        /// Add new database connection.
        /// </summary>
        /// <param name="connection">connection model</param>
        /// <param name="acceptNullResult">flag that determine accepting null row results when loading the connection detail</param>
        /// <returns>connection id if add success</returns>
        private Guid AddNewConnection(Connection connection, bool acceptNullResult)
        {
            // The adaptor is fetched before validation; both rely on the same server type id.
            var dataSourceAdaptor = extensibility.GetDataSourceAdaptor(connection.ServerTypeId);
            // Validation runs before the new id is assigned, while the connection's id is still
            // Guid.Empty.
            ValidateAddConnection(connection);
            // Each new connection gets a fresh id and starts visible and not deleted.
            connection.Id = Guid.NewGuid();
            connection.Visible = true;
            connection.Deleted = false;

            //Get Database schema
            var dbSource = GetRemoteSchema(connection.ServerTypeId, connection.ConnectionString);
            //Get connection primary key
            SetDefaultSelectForPrimaryKey(connection, dbSource);
            // The schema from GetRemoteSchema becomes the connection's source tree before the
            // adaptor loads further connection details into it.
            connection.DBSource = dbSource;

            // Details are loaded only once here with an empty argument, unlike UpdateConnection,
            // which also loads with "PrimaryKey".
            dataSourceAdaptor.LoadConnectionDetail(connection, acceptNullResult, "", true, _log, GlobalSetting.CommandTimeout);

            if (connection.Relationships?.Count > 0)
            {
                var relationshipDistincs = new List<Relationship>();
                foreach (var relationship in connection.Relationships)
                {
                    // Relationships are deduplicated by join and foreign query source and field names,
                    // keeping the first occurrence; the comparison is case-sensitive.
                    if (relationshipDistincs.FirstOrDefault(r => r.JoinQuerySourceName == relationship.JoinQuerySourceName && r.JoinFieldName == relationship.JoinFieldName && r.ForeignQuerySourceName == relationship.ForeignQuerySourceName && r.ForeignFieldName == relationship.ForeignFieldName) == null)
                    {
                        relationshipDistincs.Add(relationship);
                    }
                }
                // The deduplicated list keeps the first occurrences in their original order and
                // replaces the loaded list.
                connection.Relationships = relationshipDistincs;
            }

            // The connection string is encrypted only just before storing, after all adaptor
            // calls.
            connection.ConnectionString = ConnectionUtil.EncryptConnectionString(connection.ConnectionString, SystemConfiguration.PassPhrase);
            var result = extensibility.GetSystemRepository().AddConnection(connection);
            // Runs only after the repository add and reads the tenant's security settings through
            // _advancedSettingLogic.
            ClearSecureToken(connection.TenantId);
            return connection.Id;
        }

        private void ValidateAddConnection(Connection connection)
        {
            // Tenant access is authorized first; the duplicate checks run only after it passes.
            AuthorizationService.Authorize<TenantAccessHandlerContext, TenantAccessAuthorizeHandler>(new TenantAccessHandlerContext()
            {
                Repository = Repository,
                TenantId = connection.TenantId
            });

            var errors = new ModelErrors();
            // On a new connection the id is Guid.Empty, so the duplicate check compares against
            // every connection of the tenant.
            if (CheckDuplicateConnectionString(connection))
            {
                errors.AddError(() => connection.ConnectionString, Messages.ExistingConnectionString);
            }

            // A name already used in the tenant adds a second error, and both errors are thrown
            // together below.
            var duplicatedConnection = extensibility.GetSystemRepository().GetConnectionByName(connection.Name, connection.TenantId);
            if (duplicatedConnection != null)
            {
                errors.AddError(() => connection.Name, Messages.ExistingDatabaseName);
            }

            if (errors.HasError())
            {
                throw new TelteraModelException(errors);
            }
        }
        #endregion
        #region [Get]
        /// <summary>
        /// GetConnection method get database connection from database
        /// </summary>
        /// <param name="connectionId"></param>
        /// <param name="removeDuplicateQuerySources"></param>
        /// <returns></returns>
        public Connection GetConnection(Guid connectionId, bool removeDuplicateQuerySources = false)
        {
            // Requires system-admin permission and reads the connection without the second
            // repository flag. A null result is returned as null.
            AuthorizationService.RequireSystemAdminPermission();

            var connection = Repository.GetConnection(connectionId, false);
            if (removeDuplicateQuerySources)
            {
                // The ?. and the null check inside RemoveDuplicatedQuerySources let a missing
                // connection pass through without error.
                RemoveDuplicatedQuerySources(connection?.DBSource);
            }
            return connection;
        }

        public string GetConnectionString(Guid connectionId)
        {
            // No permission check is made here; Guid.Empty returns an empty string without any
            // repository call.
            var connectionString = string.Empty;
            if (connectionId != Guid.Empty)
            {
                var connection = Repository.GetConnection(connectionId, false);
                connectionString = ConnectionUtil.DecryptConnectionString(connection.ConnectionString, SystemConfiguration.PassPhrase);
            }
            return connectionString;
        }

        public int CountVisibleConnection(Guid? tenantId)
        {
            // The tenant id may be null; the access check and the count both receive it unchanged.
            AuthorizationService.RequireTenantAccess(tenantId);
            return Repository.CountVisibleConnection(tenantId);
        }

        /// <summary>
        /// Retrieve database structure from Database
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public DBSource GetRemoteSchema(Guid serverType, string connectionString)
        {
            AuthorizationService.RequireSystemAdminPermission();

            var decryptedConnectionString = ConnectionUtil.DecryptConnectionString(connectionString, SystemConfiguration.PassPhrase);
            var dataSourceAdapter = this.extensibility.GetDataSourceAdaptor(serverType);
            // A missing adaptor throws ConnectionException here, before any connection test is
            // attempted.
            if (dataSourceAdapter == null)
            {
                throw new ConnectionException(Messages.NotSupportedDatabase);
            }

            // TestConnection checks system-admin permission again and gets the already decrypted
            // string with no connection id.
            var result = TestConnection(serverType, decryptedConnectionString);
            if (result.Status == ConnectDBStatus.Success)
            {
                var dbSource = dataSourceAdapter.LoadDatabaseSchema(decryptedConnectionString);
                dbSource.QuerySources.ForEach(queryCatetory =>
                {
                    // Every category and query source gets a new id on each call. The ids never
                    // match stored ones until MergeDBSource copies stored ids over matched items.
                    queryCatetory.Id = Guid.NewGuid();
                    queryCatetory.QuerySources.ForEach(query =>
                    {
                        query.Id = Guid.NewGuid();
                    });
                });
                // Duplicate non-custom names are removed after the new ids are assigned, so
                // removed items simply take their ids with them.
                RemoveDuplicatedQuerySources(dbSource);

                return dbSource;
            }
            else
            {
                throw new ConnectionException(result.ErrorMessage);
            }
        }

        /// <summary>
        /// Loads the remote schema again and marks on it what changed against the saved connection's schema.
        /// </summary>
        public DBSource ReloadRemoteSchema(Guid serverType, string connectionString, Guid connectionId, out bool differentConnectionAndSchema)
        {
            var remoteDbSource = GetRemoteSchema(serverType, connectionString);
            var savedConnection = GetConnection(connectionId);
            // When no saved connection exists, the fresh schema is returned unmerged and the out
            // flag is false.
            if (savedConnection == null)
            {
                differentConnectionAndSchema = false;
                return remoteDbSource;
            }
            // The flag is true when CompareConnection fails: the server types differ, or both the
            // database server and the database name differ.
            differentConnectionAndSchema = !CompareConnection(
                new Connection { ServerTypeId = serverType, ConnectionString = connectionString },
                new Connection { ServerTypeId = savedConnection.ServerTypeId, ConnectionString = savedConnection.ConnectionString });
            // A saved connection without a source tree is merged against an empty one, so every
            // remote category counts as new.
            var savedDbSource = savedConnection.DBSource ?? new DBSource();
            // Loads details into the remote tree and logical fields into the saved tree, and
            // zeroes the saved tree's change codes before the merge.
            SelectNewFields(serverType, connectionString, connectionId, remoteDbSource, savedDbSource, true);
            // The merge writes its results into remoteDbSource, which is what the caller receives;
            // its boolean result is not kept here.
            MergeDBSource(remoteDbSource, savedDbSource, connectionId);
            return remoteDbSource;
        }

        /// <summary>
        /// Lọc ra những querysource trùng với những giá trị trước đó
        /// </summary>
        /// <param name="dbSource"></param>
        private void RemoveDuplicatedQuerySources(DBSource dbSource)
        {
            // Lọc ra những querysource trùng với những giá trị trước đó
            if (dbSource != null)
            {
                dbSource.QuerySources.ForEach(categ =>
                {
                    // Categories whose query source list is null are skipped instead of failing.
                    if (categ.QuerySources != null)
                    {                        
                        // check querysource duplication by Name
                        var duplicatedQuerySourceNames = categ.QuerySources?.Where(dqs => !dqs.IsCustomQuerySource).GroupBy(qs => qs.Name)
                            .Where(dup => dup.Count() > 1)
                            .Select(dup => dup.First().Name).ToList();

                        if (duplicatedQuerySourceNames != null && duplicatedQuerySourceNames.Any())
                        {
                            _log?.Info($"Query sources with duplicated name has been removed: {string.Join(",", duplicatedQuerySourceNames)}");
                            var removeDuplicateQuerySource = categ.QuerySources.RemoveAll(dqs => !dqs.IsCustomQuerySource
                            && duplicatedQuerySourceNames.Contains(dqs.Name));
                        }
                    }
                });
            }
        }

        #endregion

        /// <summary>
        /// Checking if schema of a connection is updated.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public bool ValidateConnectionSchema(Connection connection)
        {
            AuthorizationService.RequireSystemAdminPermission();

            // A connection with a Guid.Empty id has nothing stored to compare with and is reported
            // as updated.
            if (connection.Id.Equals(Guid.Empty))
            {
                return true;
            }
            else
            {
                // The caller's connection object keeps the decrypted string after this call.
                connection.ConnectionString = ConnectionUtil.DecryptConnectionString(connection.ConnectionString, SystemConfiguration.PassPhrase);
                var dbSource2 = GetRemoteSchema(connection.ServerTypeId, connection.ConnectionString);

                SetDefaultSelectForPrimaryKey(connection, dbSource2);

                var currentConnection = Repository.GetConnection(connection.Id, false);
                // The fresh remote tree is merged with the stored tree. The result is true when
                // any remote category ends up with a non-zero PhysicalChange.
                var isSchemaUpdated = MergeDBSource(dbSource2, currentConnection.DBSource, connection.Id);
                return isSchemaUpdated == true;
            }

        }
        public string GetConnectionsHashCode(List<Connection> connections)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Sorting by id makes the hash independent of the list's order; two lists with the
            // same connections in another order give the same hash.
            connections.OrderBy(c => c.Id).ToList().ForEach(conn =>
            {
                stringBuilder.Append("{");
                stringBuilder.Append(conn.Id.ToString());
                stringBuilder.Append(conn.Name);
                stringBuilder.Append(conn.DatabaseServer);
                stringBuilder.Append(conn.DatabaseName);
                stringBuilder.Append(conn.ConnectionStringParameter);
                stringBuilder.Append(conn.Username);
                stringBuilder.Append(conn.Password);
                stringBuilder.Append(conn.ServerTypeName);
                stringBuilder.Append(conn.ServerTypeId.ToString());
                stringBuilder.Append(conn.ConnectionString);
                stringBuilder.Append(conn.TenantId.ToString());
                stringBuilder.Append(conn.Visible.ToString());
                stringBuilder.Append(conn.SortColumnName != null ? conn.SortColumnName.ToString() : string.Empty);

                // For each query source only its identity, flags and field count enter the hash,
                // not the fields themselves.
                conn.DBSource.QuerySources.ForEach(qscategory =>
                {
                    qscategory.QuerySources.ForEach(qs =>
                    {
                        stringBuilder.Append(qs.Type);
                        stringBuilder.Append(qs.Name);
                        stringBuilder.Append(qs.Id.ToString());
                        stringBuilder.Append(qs.Selected.ToString());
                        stringBuilder.Append(qs.IsCustomQuerySource.ToString());
                        stringBuilder.Append(qs.QuerySourceFields.Count.ToString());
                        // do not check SQL statement description if querysource is custom
                        if (!qs.IsCustomQuerySource)
                        {
                            // SQL text and extended properties are hashed only for non-custom
                            // sources, so edits to a custom source's SQL leave the hash unchanged.
                            stringBuilder.Append(FieldUtil.GetMd5Hash(qs.SqlStatement, string.Empty));
                            stringBuilder.Append(FieldUtil.GetMd5Hash(qs.ExtendedProperties, string.Empty));
                        }
                    });
                });
                stringBuilder.Append("}");
            });

            // The whole concatenated text is hashed with MD5 to give a fixed-length code for the
            // list.
            var hashCode = FieldUtil.GetMd5Hash(stringBuilder.ToString(), string.Empty);
            return hashCode;
        }

        private bool CheckCustomQuerysourceAppend(string Name, string dataSourceCategoryId, DBSource dbSource)
        {
            // A null source tree is treated as empty, so the result is false.
            dbSource = dbSource ?? new DBSource();
            // The category id is compared as its string form; a null DataSourceCategoryId matches
            // only a null dataSourceCategoryId argument.
            return dbSource.QuerySources.Any(c => c.QuerySources.Any(qs => qs.Name == Name && qs.DataSourceCategoryId?.ToString() == dataSourceCategoryId && qs.IsCustomQuerySource == true));
        }

        /// <summary>
        /// Set id and selected property for new data source which is custom query or doesn't exist before merging.
        /// </summary>
        /// <param name="serverType"></param>
        /// <param name="connectionString"></param>
        /// <param name="connectionId"></param>
        /// <param name="dbSource"></param>
        /// <param name="newDbSource"></param>
        /// <param name="acceptNullResult"></param>
        private void SelectNewFields(Guid serverType, string connectionString, Guid? connectionId, DBSource dbSource, DBSource newDbSource, bool acceptNullResult)
        {
            var decryptedConnectionString = ConnectionUtil.DecryptConnectionString(connectionString, SystemConfiguration.PassPhrase);
            var dataSourceAdapter = this.extensibility.GetDataSourceAdaptor(serverType);
            // A temporary connection holds just the decrypted string and the remote tree, so the
            // adaptor fills details into dbSource without touching any stored connection.
            var connection = new Connection()
            {
                ConnectionString = decryptedConnectionString,
                DBSource = dbSource
            };
            // Remote categories start with PhysicalChange 0 and every remote query source with
            // ApiUrlApplied false before details are loaded.
            dbSource.QuerySources.ForEach(queryCatetory =>
            {
                queryCatetory.PhysicalChange = 0;
                queryCatetory.QuerySources.ForEach(query => query.ApiUrlApplied = false);
            });
            dataSourceAdapter.LoadConnectionDetail(connection, acceptNullResult, "", true, _log, GlobalSetting.CommandTimeout);
            // Logical fields are loaded into the saved tree (newDbSource) through a wrapper
            // connection that holds only that tree.
            Repository.LoadLogicalQuerySourceFields(new Connection() { DBSource = newDbSource });

            // The saved tree's categories, sources and fields are all zeroed, so the merge starts
            // with no leftover change codes on the stored side.
            newDbSource.QuerySources.ForEach(queryCatetory => queryCatetory.PhysicalChange = 0);
            newDbSource.QuerySources.SelectMany(queryCatetory => queryCatetory.QuerySources).ToList().ForEach(query => query.PhysicalChange = 0);
            newDbSource.QuerySources.SelectMany(queryCatetory => queryCatetory.QuerySources).SelectMany(query => query.QuerySourceFields).ToList().ForEach(field => field.PhysicalChange = 0);
        }



        private bool CompareConnection(Connection currentContext, Connection otherContext)
        {
            // Both contexts are decrypted in place. ReloadRemoteSchema passes new objects, so
            // stored connections are not modified.
            currentContext.ConnectionString = ConnectionUtil.DecryptConnectionString(currentContext.ConnectionString, SystemConfiguration.PassPhrase);
            otherContext.ConnectionString = ConnectionUtil.DecryptConnectionString(otherContext.ConnectionString, SystemConfiguration.PassPhrase);

            if (currentContext.ServerTypeId.Equals(otherContext.ServerTypeId))
            {
                var dataSourceAdapter = extensibility.GetDataSourceAdaptor(currentContext.ServerTypeId);
                var isDatabaseServerEquals = dataSourceAdapter.GetDatabaseServer(currentContext.ConnectionString).Equals(dataSourceAdapter.GetDatabaseServer(otherContext.ConnectionString)) == true;
                var isDatabaseNameEquals = dataSourceAdapter.GetDatabaseName(currentContext.ConnectionString).Equals(dataSourceAdapter.GetDatabaseName(otherContext.ConnectionString)) == true;
                // With equal server types, a match on either the database server or the database
                // name is enough. For example, the same server with different database names still
                // returns true.
                return isDatabaseServerEquals || isDatabaseNameEquals;
            }
            else
            {
                return false;
            }
        }

        private bool CompareListQuerySource(List<QuerySource> currentLs, List<QuerySource> otherLs)
        {
            var IsChanged = false;
            foreach (var current in currentLs)
            {
                // Query sources are paired by name, ignoring case under the current culture;
                // sources with no partner are skipped.
                var other = otherLs.FirstOrDefault(item => item.Name.Equals(current.Name, StringComparison.CurrentCultureIgnoreCase));
                if (other != null)
                {
                    // Extended properties are compared by their MD5 hashes; any difference marks
                    // the list as changed, whatever happens below.
                    if (FieldUtil.GetMd5Hash(other.ExtendedProperties, string.Empty) != FieldUtil.GetMd5Hash(current.ExtendedProperties, string.Empty))
                    {
                        IsChanged = true;
                        if (!string.IsNullOrWhiteSpace(current.ExtendedProperties))
                        {
                            var currentExtProperty = JsonConvert.DeserializeObject<UserFunctionExtendedProperty>(current.ExtendedProperties);
                            var newExtProperty = JsonConvert.DeserializeObject<UserFunctionExtendedProperty>(other.ExtendedProperties);
                            // The expression and field levels of the current property are kept on
                            // the new property before the signatures are compared.
                            newExtProperty.ExpressionLevel = currentExtProperty.ExpressionLevel;
                            newExtProperty.FieldLevel = currentExtProperty.FieldLevel;
                            // The new property is adopted only when parameter types, parameters
                            // and returned value all hash equal. A selected source then gets
                            // PhysicalChange 4 and Approval 1.
                            if (CompareUserFunction(currentExtProperty, newExtProperty))
                            {
                                current.ExtendedProperties = newExtProperty.ToJson();
                                current.PhysicalChange = current.Selected ? 4 : current.PhysicalChange;
                                current.Approval = 1;
                            }
                        }
                        else
                        {
                            // When the current source has no extended properties, the other's are
                            // taken over directly with the same change and approval codes.
                            current.PhysicalChange = current.Selected ? 4 : current.PhysicalChange;
                            current.Approval = 1;
                            current.ExtendedProperties = other.ExtendedProperties;
                        }
                    }
                }
            }
            return IsChanged;
        }

        /// <summary>
        ///  Check DataSource is duplicated with current list or not.
        /// </summary>
        /// <param name="newConnection"></param>
        /// <returns></returns>
        public bool CheckDuplicateConnectionString(Connection newConnection)
        {
            var dataSourceAdapter = extensibility.GetDataSourceAdaptor(newConnection.ServerTypeId);
            var databaseServer = dataSourceAdapter.GetDatabaseServer(newConnection.ConnectionString);
            var databaseName = dataSourceAdapter.GetDatabaseName(newConnection.ConnectionString);
            // Only the tenant's connections with a different id are checked, so an update never
            // matches its own stored row.
            var connections = Repository.GetConnections(newConnection.TenantId).Where(conn => conn.Id != newConnection.Id);
            // Unlike the other callers, this filter does not require a server type name before
            // filling the connection string details.
            ConnectionUtil.RetrieveConnectionStringInfo(connections.Where(conn => !string.IsNullOrWhiteSpace(conn.DatabaseName) && string.IsNullOrWhiteSpace(conn.DatabaseServer)).ToList(), extensibility);
            foreach (var conn in connections)
            {
                // Both server and database name must match, ignoring case under the current
                // culture, for a connection to count as a duplicate.
                if (conn.DatabaseServer.Equals(databaseServer, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (conn.DatabaseName.Equals(databaseName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return true;
                    }
                }
            }

            return false;
        }


        #region [BEGIN - MergeSchema]

        /// <summary>
        ///  Merge and update the physical change between the currently used / previous data source with the retrieved / latest one
        /// </summary>
        /// <param name="dbSource1"></param>
        /// <param name="dbSource2"></param>
        /// <param name="connectionId"></param>
        /// <returns></returns>
        public bool MergeDBSource(DBSource dbSource1, DBSource dbSource2, Guid connectionId)
        {
            // dbSource1 is the freshly loaded tree and dbSource2 the stored one. Results are
            // written onto dbSource1's objects, and stored categories that no longer exist are
            // appended to it.
            var compareCategories = ListComparer.CompareTwoList(dbSource1.QuerySources, dbSource2.QuerySources);
            RegisterNewCategoryAndQuerySource(dbSource1, compareCategories, connectionId);

            foreach (var category in compareCategories.OldItems)
            {
                // First requires a stored category with the same name, ignoring case, for every
                // category the comparison reported as old.
                var newCategory = dbSource2.QuerySources.First(item => item.Name.Equals(category.Name, StringComparison.CurrentCultureIgnoreCase));
                // Copies the stored id, connection id and existence flag onto the fresh category
                // so that it maps to the stored row.
                MapPropertiesBetween(newCategory, category);
                var querySourceComparedResult = FilterApprovalQuerySourcesByName(category.QuerySources, newCategory.QuerySources);
                // Flags new and removed query sources of this category before the matched ones are
                // compared field by field.
                RegisterNewQuerySource(category, querySourceComparedResult);

                foreach (var querysource in querySourceComparedResult.OldItems)
                {
                    RegisterPhysicalForChangedFields(category, newCategory, querysource);
                }

                // A category is marked 4 while any of its query sources carries a change code,
                // otherwise 0.
                if (category.QuerySources.Where(c => c.PhysicalChange != 0).Any())
                {
                    category.PhysicalChange = 4;
                }
                else
                {
                    category.PhysicalChange = 0;
                }
                // Each query source in a matched category gets AllowDistinct false after the
                // comparison.
                category.QuerySources.ForEach(query => query.AllowDistinct = false);
            }

            // Categories from RegisterNewCategoryAndQuerySource carry 1 or 2, so any added or
            // removed category also makes this true.
            return dbSource1.QuerySources.Any(category => category.PhysicalChange != 0);
        }

        private void RegisterNewCategoryAndQuerySource(DBSource target, CompareListResult<QuerySourceCategory> categoryCompareResult, Guid connectionId)
        {
            // New categories take the connection id, PhysicalChange 1 and Existed false; their
            // sources and fields are set to 1 as well.
            categoryCompareResult.NewItems.ForEach(category => { category.ConnectionId = connectionId; category.PhysicalChange = 1; category.Existed = false; });
            //Register PhysicalChange for new querysource and its field
            foreach (var category in categoryCompareResult.NewItems)
            {
                category.QuerySources.ForEach(qs => qs.PhysicalChange = 1);
            }
            categoryCompareResult.NewItems.SelectMany(qsCategory => qsCategory.QuerySources).SelectMany(qs => qs.QuerySourceFields).ToList().ForEach(qsField => qsField.PhysicalChange = 1);
            //flag the physicalchange for deleted items
            categoryCompareResult.DeletedItems.ForEach(qsCategory => qsCategory.PhysicalChange = 2);
            categoryCompareResult.DeletedItems.SelectMany(qsCategory => qsCategory.QuerySources).ToList().ForEach(qs => qs.PhysicalChange = 2);
            //Move the removed querysource from DBSource2 to DBSource1 for physical flag
            target.QuerySources.AddRange(categoryCompareResult.DeletedItems);
            categoryCompareResult.DeletedItems.SelectMany(qsCategory => qsCategory.QuerySources).SelectMany(qs => qs.QuerySourceFields).ToList().ForEach(qsField => qsField.PhysicalChange = 2);
        }

        private void RegisterNewQuerySource(QuerySourceCategory currentQuerySourceCategory, CompareListResult<QuerySource> categoryCompareResult)
        {
            // Sources found only in the fresh tree get PhysicalChange 1 and Existed false; their
            // fields get 1.
            categoryCompareResult.NewItems.ForEach(qs => { qs.PhysicalChange = 1; qs.Existed = false; });
            categoryCompareResult.NewItems.SelectMany(qs => qs.QuerySourceFields).ToList().ForEach(field => field.PhysicalChange = 1);

            // Among stored sources that have no fresh counterpart, only custom ones are set to 2
            // with Approval 1; non-custom ones keep their stored codes.
            var deletedCustomQuerySources = categoryCompareResult.DeletedItems.Where(qs => qs.IsCustomQuerySource == true).ToList();
            deletedCustomQuerySources.ForEach(qs => { qs.PhysicalChange = 2; qs.Approval = 1; });
            deletedCustomQuerySources.SelectMany(qs => qs.QuerySourceFields).ToList().ForEach(field => { field.PhysicalChange = 2; field.Approval = 1; });

            // Every unmatched stored source is appended to the category, custom or not.
            currentQuerySourceCategory.QuerySources.AddRange(categoryCompareResult.DeletedItems);
            // The category is raised to 4 only when sources were added or custom sources were
            // removed.
            if (categoryCompareResult.NewItems.Any() || deletedCustomQuerySources.Any())
            {
                currentQuerySourceCategory.PhysicalChange = 4;
            }
        }

        private void RegisterPhysicalForChangedFields(QuerySourceCategory currentCategory, QuerySourceCategory newCategory, QuerySource currentQuerySource)
        {
            // First requires a stored source of the same name, ignoring case, for each matched
            // fresh source.
            var querySourceInNewQuerySourceCategory = newCategory.QuerySources.First(item => item.Name.Equals(currentQuerySource.Name, StringComparison.CurrentCultureIgnoreCase));
            // Stored id, selection, alias and extended properties are copied before the early
            // return, so unselected and custom sources still map to their stored rows.
            MapPropertiesBetween(querySourceInNewQuerySourceCategory, currentQuerySource);

            if (currentQuerySource.Selected == false || currentQuerySource.IsCustomQuerySource == true)
            {
                return;
            }
            else
            {
                // Stored procedures compare their fields including position; other types compare
                // fields without regard to position.
                var compareFieldsResult = currentQuerySource.Type.Equals(QuerySource.QuerySourceConstants.SP) ? ListComparer.CompareTwoListIncludePosition(currentQuerySource.QuerySourceFields, querySourceInNewQuerySourceCategory.QuerySourceFields) : ListComparer.CompareTwoList(currentQuerySource.QuerySourceFields, querySourceInNewQuerySourceCategory.QuerySourceFields);

                //register New field
                compareFieldsResult.NewItems.ForEach(field => { field.PhysicalChange = 1; field.Existed = false; });

                //flag the delete field
                compareFieldsResult.DeletedItems.ForEach(field => { field.PhysicalChange = 2; field.Existed = false; });
                // Removed fields set to 2 are appended to the fresh source so that they still
                // appear in the merge result.
                currentQuerySource.QuerySourceFields.AddRange(compareFieldsResult.DeletedItems);


                // Any added or removed field raises both the source and its category to 4.
                if (compareFieldsResult.NewItems.Any() || compareFieldsResult.DeletedItems.Any(field => field.PhysicalChange == 2))
                {
                    currentQuerySource.PhysicalChange = 4;
                    currentCategory.PhysicalChange = 4;
                }

                //Register for changed field
                foreach (var field in compareFieldsResult.OldItems)
                {
                    // Field data types are compared ignoring case; a difference sets the field to
                    // 3 and raises its source and category to 4.
                    var oldField = querySourceInNewQuerySourceCategory.QuerySourceFields.First(item => item.Name.Equals(field.Name, StringComparison.CurrentCultureIgnoreCase));
                    MapPropertiesBetween(oldField, field);
                    if (!field.DataType.Equals(oldField.DataType, StringComparison.CurrentCultureIgnoreCase))
                    {
                        field.PhysicalChange = 3;
                        currentQuerySource.PhysicalChange = 4;
                        currentCategory.PhysicalChange = 4;
                    }
                }

                //Register for position changed field
                foreach (var field in compareFieldsResult.ChangedPositionItems)
                {
                    // Fields that only moved position are set to 4 after the stored properties are
                    // copied onto them.
                    var oldField = querySourceInNewQuerySourceCategory.QuerySourceFields.First(item => item.Name.Equals(field.Name, StringComparison.CurrentCultureIgnoreCase));
                    MapPropertiesBetween(oldField, field);
                    field.PhysicalChange = 4;
                }
            }
        }

        private void MapPropertiesBetween(QuerySourceField source, QuerySourceField destination)
        {
            destination.Id = source.Id;
            destination.Alias = source.Alias;
            destination.Visible = source.Visible;
            destination.Filterable = source.Filterable;
            destination.QuerySourceId = source.QuerySourceId;
            destination.Deleted = source.Deleted;
            destination.Modified = source.Modified;
            destination.MatchedTenant = source.MatchedTenant;
            // Approval is taken from the source only when the destination has no change code and
            // the source has a non-zero change code and a non-zero approval; otherwise it is 0.
            destination.Approval = destination.PhysicalChange == 0 ? source.PhysicalChange != 0 && source.Approval != 0 ? source.Approval : 0 : 0;
            // The destination becomes 4 when it already had a change code or the source was 1;
            // otherwise it takes the source's code. For example, destination 0 with source 2 gives
            // 2, and destination 0 with source 1 gives 4.
            destination.PhysicalChange = destination.PhysicalChange != 0 || source.PhysicalChange == 1 ? 4 : source.PhysicalChange;
            destination.Existed = source.Existed;
            destination.AllowDistinct = source.AllowDistinct;
        }

        private void MapPropertiesBetween(QuerySource source, QuerySource destination)
        {
            destination.Id = source.Id;
            destination.Selected = source.Selected;
            destination.CategoryId = source.CategoryId;
            destination.DataSourceCategoryId = source.DataSourceCategoryId;
            destination.Alias = source.Alias;
            destination.Modified = source.Modified;
            destination.ExtendedProperties = source.ExtendedProperties;
            // Approval comes from the source only when the destination has code 0 and the source
            // has a non-zero code. PhysicalChange is then copied unchanged from the source.
            destination.Approval = destination.PhysicalChange == 0 ? source.PhysicalChange != 0 ? source.Approval : 0 : 0;
            destination.PhysicalChange = source.PhysicalChange;
            destination.Existed = source.Existed;
        }

        private void MapPropertiesBetween(QuerySourceCategory source, QuerySourceCategory destination)
        {
            // Only identity and existence are carried over; name and change code stay as they are
            // on the destination.
            destination.Id = source.Id;
            destination.ConnectionId = source.ConnectionId;
            destination.Existed = source.Existed;
        }
        #endregion

        private void RemoveEmptyParent(List<Connection> connections)
        {
            connections.SelectMany(c => c.DBSource.QuerySources).ToList().ForEach(qsCategory =>
            {
                // Non-custom sources without fields are removed, while custom sources stay even
                // without fields.
                qsCategory.QuerySources.RemoveAll(qs => qs.IsCustomQuerySource == false && qs.QuerySourceFields.Count == 0);
            });

            // Categories left with no sources are removed next, and then connections left with no
            // categories, so the order of the three passes matters.
            connections.ForEach(conn => conn.DBSource.QuerySources.RemoveAll(qsCategory => qsCategory.QuerySources.Count == 0));

            //remove empty ds
            var removeEmptyDs = connections.RemoveAll(conn => conn.DBSource.QuerySources.Count == 0);
        }

        #region bi tenant for user clear cache..

        private void ClearSecureToken(Guid? tenantId)
        {
            // Reads the tenant's security settings and writes them straight back through
            // SaveSecuritySettings.
            var advanceSetting = _advancedSettingLogic.GetSecuritySettings(tenantId);
            ClearSecureToken(advanceSetting);
        }
        private void ClearSecureToken(SecuritySetting securitySetting)
        {
            _advancedSettingLogic.SaveSecuritySettings(securitySetting);
        }

        /// <summary>
        /// Remove report hash code cache
        /// </summary>
        /// <param name="tenantId"></param>
        private void RemoveReportHashCache(Guid? tenantId)
        {
            // Delegates to the shared application cache for the given tenant; a null tenant id is
            // passed on as is.
            AppCache.Instance.RemoveReportHashCode(tenantId);
        }

        /// <summary>
        /// Remove datasource categories cache
        /// </summary>
        /// <param name="tenantId"></param>
        private void RemoveDataSourceCategoriesCache(Guid? tenantId)
        {
            AppCache.Instance.RemoveDataSourceCategoriesCache(tenantId);
        }

        #endregion

        private List<Connection> GetConnectionsByTenantId(string tenantId)
        {
            var guidResult = Guid.Empty;
            var connections = new List<Connection>();

            if (Guid.TryParse(tenantId, out guidResult))
            {
                // Guid.Empty and a null or empty string both load connections with a null tenant.
                if (guidResult.Equals(Guid.Empty))
                {
                    connections = extensibility.GetSystemRepository().GetConnections(null);
                }
                else
                {
                    // Any other string that is not a GUID, such as "abc", matches no branch and
                    // returns an empty list without a repository call.
                    connections = extensibility.GetSystemRepository().GetConnections(guidResult);
                }
            }
            else if (String.IsNullOrEmpty(tenantId))
            {
                connections = extensibility.GetSystemRepository().GetConnections(null);
            }
            // Connection string details are filled only for entries with a server type and a
            // database name but no database server.
            ConnectionUtil.RetrieveConnectionStringInfo(connections.Where(conn => !string.IsNullOrWhiteSpace(conn.ServerTypeName) && !string.IsNullOrWhiteSpace(conn.DatabaseName) && string.IsNullOrWhiteSpace(conn.DatabaseServer)).ToList(), extensibility);
            return connections;
        }

        private Guid? GetTenantIdFromString(string id)
        {
            Guid? result = null;
            var tenantGuid = Guid.Empty;

            if (Guid.TryParse(id, out tenantGuid))
            {
                // Guid.Empty and unparsable text both map to null, so the caller cannot tell them
                // apart.
                if (tenantGuid.Equals(Guid.Empty))
                {
                    result = null;
                }
                else
                {
                    result = tenantGuid;
                }
            }
            else
            {
                result = null;
            }
            return result;
        }

        private bool CompareUserFunction(UserFunctionExtendedProperty standardProperty, UserFunctionExtendedProperty userProperty)
        {
            // All three hashes (parameter types, parameters, returned value) must match for true;
            // the first mismatch returns false.
            if (FieldUtil.GetMd5Hash(standardProperty.InputParamDataTypes, string.Empty).Equals(FieldUtil.GetMd5Hash(userProperty.InputParamDataTypes, string.Empty)))
            {
                if (FieldUtil.GetMd5Hash(standardProperty.InputParams, string.Empty).Equals(FieldUtil.GetMd5Hash(userProperty.InputParams, string.Empty)))
                {
                    if (FieldUtil.GetMd5Hash(standardProperty.ReturnedValue, string.Empty).Equals(FieldUtil.GetMd5Hash(userProperty.ReturnedValue, string.Empty)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Compare the query sources of oldSources and newSources by name.
        /// A matched query source of newSources is picked by name, then lowest physical change, then selected first.
        /// </summary>
        private CompareListResult<QuerySource> FilterApprovalQuerySourcesByName(List<QuerySource> oldSources, List<QuerySource> newSources)
        {
            // Null lists are treated as empty, so a missing list leaves every item on the other
            // side unmatched.
            oldSources = oldSources ?? new List<QuerySource>();

            newSources = newSources ?? new List<QuerySource>();
            var sortedSources = new List<QuerySource>(newSources);

            var newItems = new List<QuerySource>();
            var deletedItems = new List<QuerySource>();
            var oldItems = new List<QuerySource>();

            // Candidates are ordered by name, then lowest PhysicalChange, then selected first. For
            // example, stored "Orders" with codes 2 and 0 yields a match on the 0 one and leaves
            // the 2 one as deleted.
            sortedSources = sortedSources.OrderBy(qs => qs.Name).ThenBy(qs => qs.PhysicalChange).ThenByDescending(qs => qs.Selected).ToList();
            oldSources.ForEach(oldSource =>
            {
                // Each match is removed from the candidates, so a second fresh source with the
                // same name pairs with the next candidate instead.
                var matchedSource = sortedSources.FirstOrDefault(qs => qs.Name.Equals(oldSource.Name, StringComparison.CurrentCultureIgnoreCase));
                if (matchedSource == null)
                {
                    // Fresh sources with no stored counterpart are reported as new items.
                    newItems.Add(oldSource);
                }
                else
                {
                    sortedSources.Remove(matchedSource);
                    oldItems.Add(oldSource);
                }
            });
            // Stored sources that no fresh source claimed become the deleted items.
            deletedItems.AddRange(sortedSources);

            return new CompareListResult<QuerySource>()
            {
                NewItems = newItems,
                DeletedItems = deletedItems,
                OldItems = oldItems
            };
        }
        #endregion
    }
    #endregion
}
