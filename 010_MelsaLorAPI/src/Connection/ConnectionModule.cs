/*
 * Serves HTTP routes for database connections: tenant listings, detail trees with optional paging,
 * visibility changes, deletion, schema validation and loading, saving, connection tests,
 * database-name lookup, visible counts and distinct connections across tenants. The constructor
 * registers each route as a lambda that reads route parameters, query strings or a bound request
 * body, calls IConnectionLogic and returns JSON. Most lambdas run inside
 * ExecuteInMornitoringContext from the base module. The save and remote-schema routes get that
 * wrapping inside private helpers instead. The verify route maps a status code onto result flags
 * through TestConnection.
 */
using MelsaLor.API.Helper;
using MelsaLor.API.Models;
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Enums;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Logic.Contracts;
using MelsaLor.Logic.Tenant;
using Nancy;
using Nancy.ModelBinding;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.API.Results;

namespace MelsaLor.API.Connection
{
    public class ConnectionModule : TelteraModule
    {
        /// <summary>
        /// Every route and helper below calls this logic object; it is the only place data is read
        /// or changed.
        /// </summary>
        private readonly IConnectionLogic connectionLogic;
        private readonly IAdvancedSettingLogic advancedSettingLogic;
        /// <summary>
        /// Only the connection and advanced-setting logic are stored here; the authorization, user
        /// and tenant logic and the extensibility factory go to the base module, together with the
        /// "connection" name.
        /// </summary>
        public ConnectionModule(IConnectionLogic connectionLogic, IAdvancedSettingLogic advancedSettingLogic, IDatabaseSettingLogic databaseSettingLogic, IAuthorizationLogic authenticationLogic, IUserLogic userLogic, ITenantLogic tenantLogic, IExtensibilityFactory extensibility)
            : base(extensibility, authenticationLogic, userLogic, tenantLogic, "connection")
        {
            this.connectionLogic = connectionLogic;
            this.advancedSettingLogic = advancedSettingLogic;

            // The tenant segment is optional, so GetConnections can be called without a tenant id.
            Get["/{tenantId?}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                string tenantId = parameters.tenantId;
                var connections = this.connectionLogic.GetConnections(tenantId, true);
                //Hide empty parent for current tenant which doesn't have any visible children database
                return this.Response.AsJson(connections);
            });

            Get["/basicInfo/{tenantId?}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                string tenantId = parameters.tenantId;
                var connections = connectionLogic.GetConnectionsBasicInfo(tenantId);
                // Hidden connections are dropped, and each remaining one becomes a key/value pair,
                // e.g. a connection named Sales becomes Key = its Id as text and Value = "Sales".
                var items = connections.Where(connection => connection.Visible).Select(c => new Item { Key = c.Id.ToString(), Value = c.Name });
                return this.Response.AsJson(items);
            });

            // The route default makes loadField true when the segment is absent; the remaining
            // options come from the query string.
            Get["/detailInfo/{tenantId?}/{loadField?true}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                string tenantId = parameters.tenantId;
                string tenantName = string.Empty;
                bool? loadStoreProcSchema = Request.Query.loadStoreProcSchema;
                bool? loadInactiveConnections = Request.Query.loadInactiveConnections;
                bool? removeEmptyParent = Request.Query.removeEmptyParent;
                bool? defaultChecked = Request.Query.defaultChecked;
                // Unset query flags fall back to fixed defaults: no stored-procedure schema, no
                // inactive connections, empty parents removed and items checked. tenantName is
                // filled through the out parameter.
                var connections = connectionLogic.GetConnectionDetails(tenantId, out tenantName,
                    true, true, loadStoreProcSchema: loadStoreProcSchema.GetValueOrDefault(false), loadInactiveConnections: loadInactiveConnections.GetValueOrDefault(false),
                    removeEmptyParent: removeEmptyParent.GetValueOrDefault(true), defaultChecked: defaultChecked.GetValueOrDefault(true));
                // This GET always passes true as the third argument, so fields are loaded first
                // and stripped afterwards when the path says loadField is false.
                if (!parameters.loadField)
                    connectionLogic.RemoveQuerySourceFields(connections);
                return JsonUtcResult.CreateResponse(new { TenantName = tenantName, Connections = connections }, HttpStatusCode.OK);
            });
            
            // Reads the same options as the GET route from the request body and adds optional
            // paging, so callers can fetch the tree page by page.
            Post["/detailInfo"] = parameters => ExecuteInMornitoringContext(false, null,
                () =>
                {
                    var param = this.BindAnonymous(
                        new
                        {
                            TenantId = default(Guid?),
                            LoadField = default(bool?),
                            LoadStoreProcSchema = default(bool?),
                            LoadInactiveConnections = default(bool?),
                            RemoveEmptyParent = default(bool?),
                            DefaultChecked = default(bool?),
                            PageIndex = default(int?),
                            PageSize = default(int?)
                        });
                    string tenantId = string.Empty;
                    // A missing TenantId and Guid.Empty are treated alike: GetValueOrDefault turns
                    // null into Guid.Empty, so tenantId stays an empty string.
                    if (!param.TenantId.GetValueOrDefault().Equals(Guid.Empty))
                        tenantId = param.TenantId.ToString();
                    string tenantName = string.Empty;
                    Dictionary<string, object> paging = null;
                    PagedRequest pagedRequest = null;
                    // Paging needs both values; with only PageIndex = 2 and no PageSize, both
                    // paging objects stay null and the full tree is returned.
                    if (param.PageIndex.HasValue && param.PageSize.HasValue)
                    {
                        // The dictionary is passed as treePagingInfo, and its five keys are read
                        // back below to build the paged response.
                        paging = new Dictionary<string, object>();
                        pagedRequest = new PagedRequest { PageSize = param.PageSize.GetValueOrDefault(0), PageIndex = param.PageIndex.GetValueOrDefault(0) };
                    }

                    // Unlike the GET route, loadField goes straight to GetConnectionDetails. A
                    // false value also triggers RemoveQuerySourceFields below.
                    bool loadField = param.LoadField.GetValueOrDefault(true);
                    var connections = connectionLogic.GetConnectionDetails(tenantId, out tenantName,
                        loadField, true, loadStoreProcSchema: param.LoadStoreProcSchema.GetValueOrDefault(false), loadInactiveConnections: param.LoadInactiveConnections.GetValueOrDefault(false),
                        removeEmptyParent: param.RemoveEmptyParent.GetValueOrDefault(true), defaultChecked: param.DefaultChecked.GetValueOrDefault(true),
                        pagedRequest: pagedRequest, treePagingInfo: paging);
                    if (!loadField)
                        connectionLogic.RemoveQuerySourceFields(connections);
                    // Paged calls add the totals and tree-state values to the response; unpaged
                    // calls return only the tenant name and connections.
                    if (paging != null)
                    {
                        return JsonUtcResult.CreateResponse(new
                        {
                            TenantName = tenantName,
                            Connections = connections,
                            TotalItems = paging["TotalItems"],
                            NumOfChilds = paging["NumOfChilds"],
                            NumOfCheckedChilds = paging["NumOfCheckedChilds"],
                            Indeterminate = paging["Indeterminate"],
                            LastNodeLeaf = paging["LastNodeLeaf"]
                        }, HttpStatusCode.OK);
                    }
                    return JsonUtcResult.CreateResponse(new { TenantName = tenantName, Connections = connections }, HttpStatusCode.OK);
                });

            Post["/visible/{connectionId}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                string connectionId = parameters.connectionId;
                Guid connectionGuid;
                // When the id does not parse, connectionGuid stays Guid.Empty and is still passed
                // to SetVisible. Success reports whatever SetVisible returns.
                Guid.TryParse(connectionId, out connectionGuid);
                return Response.AsJson(new OperationResult { Success = connectionLogic.SetVisible(connectionGuid) });
            });

            Post["/invisible/{connectionId}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                string connectionId = parameters.connectionId;
                Guid connectionGuid;
                // Same parsing as the visible route: an unparsable id reaches SetInvisible as
                // Guid.Empty.
                Guid.TryParse(connectionId, out connectionGuid);
                return Response.AsJson(new OperationResult { Success = connectionLogic.SetInvisible(connectionGuid) });
            });

            Delete["/{connectionId}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                string connectionId = parameters.connectionId;
                Guid connectionGuid;
                // An unparsable id reaches DeleteConnection as Guid.Empty, and the returned bool
                // becomes Success.
                Guid.TryParse(connectionId, out connectionGuid);
                return Response.AsJson(new OperationResult { Success = connectionLogic.DeleteConnection(connectionGuid) });
            });

            Post["/validateSchema"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                // The connection is bound from the request body, and the route returns the
                // validation result as a bare JSON boolean.
                var connection = this.Bind<Framework.Models.Connection>();
                bool connectionSchemaValidated = connectionLogic.ValidateConnectionSchema(connection);
                return Response.AsJson(connectionSchemaValidated);
            });

            // Binding happens outside any monitoring context; ProcessUpdateConnection adds that
            // wrapping around the save itself.
            Post["/"] = parameters =>
            {
                var connection = this.Bind<Framework.Models.Connection>();
                return Response.AsJson(ProcessUpdateConnection(connection));
            };

            Post["/loadRemoteSchema"] = parameters =>
            {
                var schemaRequest = this.Bind<SchemaRequest>();
                return Response.AsJson(ProcessGetRemoteSchema(schemaRequest));
            };

            // The route parameter is unused; everything comes from the bound SchemaRequest.
            Post["/reloadRemoteSchema"] = c =>
            {
                var schemaRequest = this.Bind<SchemaRequest>();
                return Response.AsJson(ProcessReloadRemoteSchema(schemaRequest));
            };

            Get["/detail/{connectionId}"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                string connectionId = parameters.connectionId;
                Guid connectionGuid;
                // Success is set to true no matter what GetConnection returns, including for an id
                // that did not parse and became Guid.Empty.
                Guid.TryParse(connectionId, out connectionGuid);
                var result = new ConnectionResult
                {
                    Success = true,
                    Connection = connectionLogic.GetConnection(connectionGuid, false)
                };
                return JsonUtcResult.CreateResponse(result, HttpStatusCode.OK);
            });

            Post["/verify"] = c => ExecuteInMornitoringContext(false, null, () =>
            {
                // The body supplies server type, connection string and connection id, and
                // TestConnection turns the status into flags and messages.
                var dbSetupInfo = this.Bind<DBSetupInfo>();
                var result = TestConnection(dbSetupInfo);
                return Response.AsJson(result);
            });

            Post["/databaseName"] = c => ExecuteInMornitoringContext(false, null, () =>
            {
                var dbSetupInfo = this.Bind<DBSetupInfo>();
                string databaseName = connectionLogic.GetDatabaseName(dbSetupInfo.ServerTypeId, dbSetupInfo.ConnectionString);
                return Response.AsJson(databaseName);
            });

            Get["/visible/{tenantId?}/count"] = parameters => ExecuteInMornitoringContext(false, (object)parameters, () =>
            {
                Guid? tenantId = null;
                // A missing or empty tenant segment leaves tenantId null. Otherwise Guid.Parse
                // throws on malformed text, unlike the TryParse used by the other routes.
                if(!string.IsNullOrEmpty(parameters.tenantId))
                {
                    tenantId = Guid.Parse(parameters.tenantId);
                }

                int visibleConnectionCount = this.connectionLogic.CountVisibleConnection(tenantId);

                return Response.AsJson(visibleConnectionCount);
            });

            #region Methods to support store procedure result set
            Post["/loadDistinctConnections"] = parameters =>
            {
                // The body is bound before entering the context so that the bound object can be
                // passed as its second argument. TenantIds stays null when the body omits it.
                var param = this.BindAnonymous(new {
                    TenantIds = default(List<Guid>)
                });
                return ExecuteInMornitoringContext(true, param, () =>
                {
                    var connections = connectionLogic.GetDistinctConnectionByTenants(param.TenantIds);
                    return JsonUtcResult.CreateResponse(connections, HttpStatusCode.OK);
                });
            };
            #endregion
        }

        /// <summary>
        /// Wraps the save so the connection id returned by SaveConnection is returned as
        /// ConnectionId, with Success set to true once the call returns.
        /// </summary>
        private OperationResult ProcessUpdateConnection(Framework.Models.Connection connection)
        {
            return ExecuteInMornitoringContext(true, null, () =>
            {
                var result = new SaveConnectionStatus
                {
                    Success = true,
                    ConnectionId = connectionLogic.SaveConnection(connection)
                };
                return result;
            });
        }
        
        /// <summary>
        /// Fetches the schema for the given server type and connection string without needing a
        /// stored connection id.
        /// </summary>
        private OperationResult ProcessGetRemoteSchema(SchemaRequest schemaRequest)
        {
            return ExecuteInMornitoringContext(true, null, () =>
            {
                var dbSource = connectionLogic.GetRemoteSchema(schemaRequest.ServerTypeId, schemaRequest.ConnectionString);
                var result = new SchemaResult
                {
                    Success = true,
                    DBSource = dbSource,
                };
                return result;
            });
        }

        private OperationResult ProcessReloadRemoteSchema(SchemaRequest schemaRequest)
        {
            return ExecuteInMornitoringContext(true, null, () =>
            {
                bool isDifferentConnectionAndSchema = false;

                // A missing ConnectionId is sent as Guid.Empty. The out flag reports whether the
                // connection and schema differ, and it is copied into the result.
                var dbSource = connectionLogic.ReloadRemoteSchema(schemaRequest.ServerTypeId, schemaRequest.ConnectionString, schemaRequest.ConnectionId.GetValueOrDefault(),  out isDifferentConnectionAndSchema);
                var result = new SchemaResult
                {
                    Success = true,
                    DBSource = dbSource,
                    DifferentConnectionAndSchema = isDifferentConnectionAndSchema
                };
                return result;
            });
        }

        /// <summary>
        /// Calls the logic's connection test and maps its single status onto four flags, so at most
        /// one flag is true. For example, NoLoginSuccess gives LoginFail = true and Success =
        /// false, and a status outside the four listed leaves every flag false.
        /// </summary>
        private ConnectionVerificationResult TestConnection(DBSetupInfo dbSetupInfo)
        {
            var result = new ConnectionVerificationResult();
            var connectionStatus = connectionLogic.TestConnection(dbSetupInfo.ServerTypeId, dbSetupInfo.ConnectionString, dbSetupInfo.ConnectionId);
            result.Success = connectionStatus.Status == ConnectDBStatus.Success;
            result.DatabaseNotValid = connectionStatus.Status == ConnectDBStatus.NoDatabaseSelected;
            result.LoginFail = connectionStatus.Status == ConnectDBStatus.NoLoginSuccess;
            result.ServerNotValid = connectionStatus.Status == ConnectDBStatus.NoConnection;

            if (dbSetupInfo.ConnectionId != Guid.Empty)
            {
                string actualConnectionString = connectionLogic.GetConnectionString(dbSetupInfo.ConnectionId);
            }

            // On success Messages is null. On failure with a message, for example "timeout", it
            // holds one ModelError with an empty key and that text. On failure without a message
            // it is an empty list.
            result.Messages = !result.Success
                ? (!string.IsNullOrEmpty(connectionStatus.ErrorMessage)
                    ? new List<ModelError>
                    {
                        new ModelError
                        {
                            Key = string.Empty,
                            Messages = new List<string> {connectionStatus.ErrorMessage}
                        }
                    }
                    : new List<ModelError>())
                : null;

            return result;
        }
    }
}
