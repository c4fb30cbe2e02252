/*
 * Provisions a reporting server for a set of replicated databases, driving it through its HTTP API
 * plus a few direct SQL updates to its own database. ConfigureTelteraDatabase and
 * ConfigureTelteraDatabaseConsole run the same fixed sequence: write the config, point the
 * server's URL settings at BaseUrl, set misc defaults, replace the connections, sync one category
 * per database, upsert three roles, build data models, create table relationships, then sync users
 * from the configuration database. One HttpClient carrying an access_token header is shared by
 * every step. The category list from the sync feeds the data-model and relationship steps, and the
 * user sync expects the roles to exist already. A checked step that fails stops the run with
 * false.
 */
using MelsaLor.API.Results;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logic.CustomConfiguration;
using MobileDashboard.Helpers;
using Newtonsoft.Json;
using Sage.BISQL;
using Sage.SQL;
using Connection = MelsaLor.Framework.Models.Connection;
using Sage.ALLAREL.dbo;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace Dashboard.Core
{
    public class TelteraSynchronize : Dashboard.Core.Interfaces.ITelteraSyncService
    {
        /// <summary>
        /// Status sink for progress text. Almost every step and loop iteration sends a message, so
        /// callers can follow a long run.
        /// </summary>
        private readonly Dashboard.Core.Interfaces.IStatus _status;
        private readonly Dashboard.Core.Logging.IVelreLorLogger _logger;
        private readonly string _telteraConfigPath;
        /// <summary>
        /// Sent as the access_token header on every request made through the shared HttpClient
        /// built in the configure methods.
        /// </summary>
        private readonly string _adminuser;
        /// <summary>
        /// Only its Scheme and Port are used, to build the entitlement URL on the local machine. It
        /// is also passed to HeaderHelper.
        /// </summary>
        private readonly Uri _baseURI; 
        /// <summary>
        /// Used as the token for HeaderHelper.CreateHeaderModel and as the X-Credentials header in
        /// ReadEntitlementsForUser. The console path never reads it.
        /// </summary>
        private readonly string _credentials;
        /// <summary>
        /// This field and _izusername are only handed on to HeaderHelper in CreateTelteraUsers.
        /// </summary>
        private readonly string _instanceName;
        private readonly string _izusername;

        private readonly Dashboard.Core.Interfaces.ITelteraAccessLimitHelper _accessLimitHelper;
        private readonly Dashboard.Core.Interfaces.ITelteraConnection _telteraConnection;
        /// <summary>
        /// Replaced with a new instance bound to the current HttpClient on each configure call, so
        /// it is only usable while that call's client is alive.
        /// </summary>
        private Dashboard.Core.Interfaces.ITelteraService _telteraService;
        private DashboardScopedLogger _dashboardScopedLogger;

        /// <summary>
        /// Reads every connection setting once into readonly fields. Values the connection objects
        /// hold later are not seen, apart from BaseUrl and ConnectionString, which are read from
        /// _telteraConnection each time they are used.
        /// </summary>
        public TelteraSynchronize(
            Dashboard.Core.Interfaces.ITelteraConnection telteraConnection,
            Dashboard.Core.Interfaces.ICREConnection creConnection,
            Dashboard.Core.Interfaces.IStatus status,
            Dashboard.Core.Logging.IVelreLorLogger logger)

        {
            _telteraConfigPath = telteraConnection.ConfigPath;
            _status = status;
            _adminuser = creConnection.AdminUser;
            _baseURI = telteraConnection.BaseURI;
            _credentials = creConnection.Credentials;
            _instanceName = telteraConnection.InstanceName;
            _izusername = telteraConnection.Izusername;
            _logger = logger;
            _telteraConnection = telteraConnection;

            // Built once here. It is used only at the end of each user sync to assign access
            // limits to all users at once.
            _accessLimitHelper = new Dashboard.Core.Helpers.TelteraAccessLimitHelper(_status, logger);
            _dashboardScopedLogger = new DashboardScopedLogger(_logger);
        }

        /// <summary>
        /// Returns false at the first checked step that fails. Roles and users are not checked,
        /// because those methods return no result and only log their problems. Exceptions from the
        /// steps, other than those caught inside CreateTableRelationships, reach the caller.
        /// </summary>
        public async Task<bool> ConfigureTelteraDatabase(Server server, List<ReplicatedDatabase> databasesToReplicate)

        {
            using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "ConfigureTelteraDatabase"))
            {
                // Schema names handed to DataModelHelper, which builds data models from views in
                // these schemas for every category.
                string[] SCHEMAVIEWLIST = new[] { "Std", "Reports" };

                var message = "Configuring Teltera Database";
                _dashboardScopedLogger.LogInfo(nameof(TelteraSynchronize), nameof(ConfigureTelteraDatabase), message);
                _status.SendStatus(message);


                using (var scopeLogger2 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraConnection", "WriteConfig"))
                {
                    // The config is written before ConnectionString(server) is read below, so the
                    // connection string is built after the write completes.
                    await _telteraConnection.WriteConfig().ConfigureAwait(false);
                }

                foreach (var r in databasesToReplicate)
                {
                    _dashboardScopedLogger.LogInfo(nameof(TelteraSynchronize), nameof(ConfigureTelteraDatabase), $"  {r.DatabaseName}");
                }

                // One connection string serves three purposes: the direct SQL updates, the user
                // clean-up SQL, and as the template for the per-database connections.
                var telteraConnectionString = _telteraConnection.ConnectionString(server);

                // An infinite timeout means no request on this client ever times out. A server
                // that never answers stalls the whole run at that step.
                using (var http = new HttpClient
                {
                    Timeout = System.Threading.Timeout.InfiniteTimeSpan
                })
                {
                    http.DefaultRequestHeaders.Add("access_token", _adminuser);

                    _telteraService = new Services.TelteraService(http, _telteraConnection, _logger);

                    // Database info goes to the service before the settings rows are updated and
                    // before any API step runs.
                    await _telteraService.SetDatabaseInfo(telteraConnectionString).ConfigureAwait(false);

                    using (var telteraConnection = new SqlConnection(telteraConnectionString))
                    {
                        telteraConnection.Open();

                        using (var telteraCommand = new SqlCommand("update [dbo].[TelteraSystemSetting] set [Value] = @baseUrl where [Name] = 'WebUrl'", telteraConnection))
                        {
                            telteraCommand.Parameters.AddWithValue("@baseUrl", _telteraConnection.BaseUrl);
                            telteraCommand.ExecuteNonQuery();
                        }

                        using (var telteraCommand = new SqlCommand("update [dbo].[TelteraSystemSetting] set [Value] = @webAPI where [Name] = 'WebAPIUrl'", telteraConnection))
                        {
                            telteraCommand.Parameters.AddWithValue("@webAPI", _telteraConnection.BaseUrl + "api/");
                            telteraCommand.ExecuteNonQuery();
                        }
                    }

                    using (var scopeLogger3 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "SetTelteraDefaults"))
                    {
                        _dashboardScopedLogger.LogInfo(nameof(TelteraSynchronize), nameof(SetTelteraDefaults), "Setting defaults.");

                        // Defaults must be readable and writable over the API. If they are not,
                        // nothing after this point runs.
                        if (!(await SetTelteraDefaults(http, _telteraConnection.BaseUrl).ConfigureAwait(false)))
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), nameof(SetTelteraDefaults), "Failed to set teltera defaults.");
                            return false;
                        }
                    }

                    using (var scopeLogger3 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateConnectionPerDatabase"))
                    {
                        message = "Configuring Connections to Replicated Databases";
                        _status.SendStatus(message);
                        _dashboardScopedLogger.LogInfo(nameof(TelteraSynchronize), nameof(CreateConnectionPerDatabase), message);

                        // Connections are made before categories and relationships.
                        // CreateTableRelationships later looks each one up by the database name of
                        // its category.
                        if (!(await CreateConnectionPerDatabase(http, _telteraConnection.BaseUrl, databasesToReplicate, telteraConnectionString).ConfigureAwait(false)))
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), nameof(CreateConnectionPerDatabase), "Failed to create database connections.");
                            return false;
                        }
                    }

                    List<DataSourceCategory> categories;
                    using (var scopeLogger4 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateCategoryPerDatabase")) 
                    {
                        message = "Creating Categories for Databases";
                        _status.SendStatus(message);
                        _dashboardScopedLogger.LogInfo(nameof(ConfigureTelteraDatabase), nameof(CreateCategoryPerDatabase), message);
                        
                        // An empty list counts as failure. This happens when the category POST is
                        // rejected, when the final read returns nothing, or when the input list is
                        // empty, because every existing category is then deleted.
                        categories = await CreateCategoryPerDatabase(http, _telteraConnection.BaseUrl, databasesToReplicate).ConfigureAwait(false);
                         
                        if (categories.Count == 0)
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), nameof(CreateCategoryPerDatabase), "Failed to create categories.");
                            return false;
                        }
                    }

                    using (var scopeLogger5 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateTelteraRoles"))
                    {
                        message = "Creating Teltera Security Roles";
                        _status.SendStatus(message);
                        _dashboardScopedLogger.LogInfo(nameof(ConfigureTelteraDatabase), nameof(CreateTelteraRoles), message);
                        
                        // Not awaited for a result. A role that fails to save is only logged, and
                        // the user step then throws when it cannot find that role by name.
                        await CreateTelteraRoles(http, _telteraConnection.BaseUrl).ConfigureAwait(false);
                    }

                    using (var scopeLogger6 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("DataModelHelper", "CreateDataModelFromSchemaViews"))
                    {
                        message = "Creating DataModels";
                        _status.SendStatus(message);
                        _dashboardScopedLogger.LogInfo(nameof(ConfigureTelteraDatabase), nameof(Helpers.DataModelHelper), message);

                        // Data models are built per category from the SCHEMAVIEWLIST schemas. They
                        // must exist before relationships, which look up query sources and fields
                        // in them.
                        var dataModelCreator = new Helpers.DataModelHelper(http, _telteraConnection.BaseUrl, server, _status, _logger);
                        if (!(await dataModelCreator.CreateDataModelFromSchemaViews(categories, SCHEMAVIEWLIST).ConfigureAwait(false)))
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), "CreateDataModelFromSchemaViews", "Failed to create DataModels");
                            return false;
                        }
                    }

                    using (var scopeLogger7 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateTableRelationships"))
                    {
                        message = "Creating TableRelationships";
                        _status.SendStatus(message);
                        _dashboardScopedLogger.LogInfo(nameof(ConfigureTelteraDatabase), nameof(CreateTableRelationships), message);

                        if (!(await CreateTableRelationships(http, _telteraConnection.BaseUrl, server, categories).ConfigureAwait(false)))
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), nameof(CreateTableRelationships), "Failed to create TableRelationships");
                            return false;
                        }
                    }


                    using (var scopeLogger8 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateTelteraUsers"))
                    {
                        message = "Creating TelteraUsers";
                        _status.SendStatus(message);
                        _dashboardScopedLogger.LogInfo(nameof(ConfigureTelteraDatabase), nameof(CreateTelteraUsers), message);
                        
                        // Runs after roles exist, because it resolves all three role names with
                        // Single.
                        await CreateTelteraUsers(server, telteraConnectionString, http, _telteraConnection.BaseUrl, databasesToReplicate).ConfigureAwait(false);                       
                    }


                    using (var scopeLogger9 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateTelteraUsers"))
                    {
                        message = "Provisioning Teltera";
                        _status.SendStatus(message);
                        _dashboardScopedLogger.LogInfo(nameof(ConfigureTelteraDatabase), nameof(TelteraPostAsync), message);

                        // Only this variant posts to provisionStaticData, with null content. Any
                        // status other than 200 OK fails the whole run.
                        var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, _telteraConnection.BaseUrl, _logger);
                        if (await telteraAPI.TelteraPostAsync<string>("api/databaseSetup/provisionStaticData", null).ConfigureAwait(false) != HttpStatusCode.OK)
                        {
                            Logging.MobileDashboardEventSource.Log.Error(nameof(TelteraSynchronize), nameof(CreateTelteraUsers), "Failed to provision static data");
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Console variant of ConfigureTelteraDatabase. It reads the replicated databases from the
        /// server itself, uses entitlement lookups without credentials, and does not provision
        /// static data at the end.
        /// </summary>
        public async Task<bool> ConfigureTelteraDatabaseConsole(Server server)

        {
            // The scope logger keeps the non-console method name, so log scopes from both variants
            // look alike.
            using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "ConfigureTelteraDatabase"))
            {
                string[] SCHEMAVIEWLIST = new[] { "Std", "Reports" };

                _status.SendStatus("Configuring Teltera Database");

                using (var scopeLogger2 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraConnection", "WriteConfig"))
                {
                    await _telteraConnection.WriteConfig().ConfigureAwait(false);
                }

                var telteraConnectionString = _telteraConnection.ConnectionString(server);

                _status.SendStatus("TEST "+ server.UserName);

                using (var http = new HttpClient
                {
                    Timeout = System.Threading.Timeout.InfiniteTimeSpan
                })
                {

                    http.DefaultRequestHeaders.Add("access_token", _adminuser);

                    _telteraService = new Services.TelteraService(http, _telteraConnection, _logger);

                    await _telteraService.SetDatabaseInfo(telteraConnectionString).ConfigureAwait(false);

                    using (var telteraConnection = new SqlConnection(telteraConnectionString))
                    {
                        telteraConnection.Open();

                        using (var telteraCommand = new SqlCommand("update [dbo].[TelteraSystemSetting] set [Value] = @baseUrl where [Name] = 'WebUrl'", telteraConnection))
                        {
                            telteraCommand.Parameters.AddWithValue("@baseUrl", _telteraConnection.BaseUrl);
                            telteraCommand.ExecuteNonQuery();
                        }

                        using (var telteraCommand = new SqlCommand("update [dbo].[TelteraSystemSetting] set [Value] = @webAPI where [Name] = 'WebAPIUrl'", telteraConnection))
                        {
                            telteraCommand.Parameters.AddWithValue("@webAPI", _telteraConnection.BaseUrl + "api/");
                            telteraCommand.ExecuteNonQuery();
                        }
                    }

                    using (var scopeLogger3 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "SetTelteraDefaults"))
                    {
                        if (!(await SetTelteraDefaults(http, _telteraConnection.BaseUrl).ConfigureAwait(false)))
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), nameof(SetTelteraDefaults), "Failed to set teltera defaults.");
                            return false;
                        }
                    }

                    // Read here, after defaults are set. The same list then drives connections,
                    // categories, date format and user sync for the rest of the run.
                    var replicatedDatabases = server.GetReplicatedDatabases();

                    using (var scopeLogger4 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateConnectionPerDatabase"))
                    {
                        _status.SendStatus("Configuring Connections to Replicated Databases");

                        if (!(await CreateConnectionPerDatabase(http, _telteraConnection.BaseUrl, replicatedDatabases, telteraConnectionString).ConfigureAwait(false)))
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), nameof(CreateConnectionPerDatabase), "Failed to create database connections.");
                            return false;
                        }
                    }

                    List<DataSourceCategory> categories;
                    using (var scopeLogger5 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateCategoryPerDatabase"))
                    {
                        _status.SendStatus("Creating Categories for Databases");
                        categories = await CreateCategoryPerDatabase(http, _telteraConnection.BaseUrl, replicatedDatabases).ConfigureAwait(false);
                       
                        if (categories.Count == 0)
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), nameof(CreateCategoryPerDatabase), "Failed to create categories.");
                            return false;
                        }
                    }

                    using (var scopeLogger6 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateTelteraRoles"))
                    {
                        _status.SendStatus("Creating Teltera Security Roles");
                        await CreateTelteraRoles(http, _telteraConnection.BaseUrl).ConfigureAwait(false);
                    }

                    using (var scopeLogger7 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("DataModelHelper", "CreateDataModelFromSchemaViews"))
                    {
                        _status.SendStatus("Creating DataModels");

                        var dataModelCreator = new Helpers.DataModelHelper(http, _telteraConnection.BaseUrl, server, _status, _logger);
                        if (!(await dataModelCreator.CreateDataModelFromSchemaViews(categories, SCHEMAVIEWLIST).ConfigureAwait(false)))
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), "CreateDataModelFromSchemaViews", "Failed to create DataModels");
                            return false;
                        }
                    }

                    using (var scopeLogger8 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateTableRelationships"))
                    {
                        _status.SendStatus("Creating TableRelationships");

                        if (!(await CreateTableRelationships(http, _telteraConnection.BaseUrl, server, categories).ConfigureAwait(false)))
                        {
                            _dashboardScopedLogger.LogError(nameof(ConfigureTelteraDatabase), nameof(CreateTableRelationships), "Failed to create TableRelationships");
                            return false;
                        }
                    }

                    using (var scopeLogger9 = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "CreateTelteraUsers"))
                    {
                        _status.SendStatus("Creating TelteraUsers");                        
                        // Entitlements come from ReadEntitlementsForUserConsole, which sends no
                        // credentials header. Users are saved through the HTTP API rather than
                        // UserIntegrationConfig.
                        await CreateTelteraUsersConsole(server, telteraConnectionString, http, _telteraConnection.BaseUrl, replicatedDatabases).ConfigureAwait(false);                        
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Serializes content with Json.NET and posts it as UTF-8 JSON to baseUrl + api. Only the
        /// status code comes back; the response body is never read. Null content is sent as the
        /// JSON literal null.
        /// </summary>
        private async Task<HttpStatusCode> TelteraPostAsync<T>(HttpClient http, string baseUrl, string api, T content)

        {
            var cereal = JsonConvert.SerializeObject(content);

            using (var entityCall = new StringContent(cereal, Encoding.UTF8, "application/json"))
            {
                var response = await http.PostAsync(new Uri(baseUrl + api), entityCall).ConfigureAwait(false);

                return response.StatusCode;
            }
        }

        /// <summary>
        /// Read-modify-write on the misc settings. The whole object from the GET is posted back, so
        /// every field other than the two schema-name flags keeps the value the server returned.
        /// Returns false when the GET yields null or the POST status is not 200 OK.
        /// </summary>
        private async Task<bool> SetTelteraDefaults(HttpClient http, string baseUrl)

        {
            var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, baseUrl, _logger);
            var miscSetting = await telteraAPI.TelteraAsyncGet<OtherSetting>("api/advancedSetting/miscSetting").ConfigureAwait(false);

            if (miscSetting == null)
            {
                return false;
            }

            miscSetting.ShowSchemaNameDefaultValue = true;
            miscSetting.ShowSchemaNameValue = true;

            var status = await this.TelteraPostAsync(http, baseUrl, "api/advancedSetting/miscSetting", miscSetting).ConfigureAwait(false);

            return (HttpStatusCode.OK == status);
        }

        /// <summary>
        /// Replaces the server's connections rather than merging them. Every existing connection is
        /// deleted (delete results are ignored), then one is created per database. The first failed
        /// create returns false; connections made before it stay and the deleted ones are not
        /// restored. A null GET result makes ToList throw.
        /// </summary>
        private async Task<bool> CreateConnectionPerDatabase(HttpClient http, string baseUrl, List<ReplicatedDatabase> databaseList, string connectionString)
        {
            var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, baseUrl, _logger);
            var currentConnections = await telteraAPI.TelteraAsyncGet<Connection[]>("api/connection").ConfigureAwait(false);


            foreach (var c in currentConnections.ToList())
            {
                await telteraAPI.TelteraDeleteAsync<OperationResult>("api/connection/" + c.Id).ConfigureAwait(false);
            }

            // Parsed once and reused. Only InitialCatalog changes per iteration, so every
            // connection points at the same server with the same login as the report database.
            var csb = new SqlConnectionStringBuilder(connectionString);

            foreach (var database in databaseList)
            {
                _status.SendStatus("Configuring Connections to Replicated Databases: " + database.DatabaseName);

                csb.InitialCatalog = database.DatabaseName;

                var conn = new Connection()
                {
                    Name = database.DatabaseName,
                    Visible = true,
                    ServerTypeId = Guid.Parse("5E9A5FDE-A692-40AD-8CD3-A27DA8FB4955") // MS SQLSERVER.
                };

                // Only four parts are copied. For database "Sales" on data source "SQL1" the
                // string starts "Server=SQL1;Database=Sales;" followed by the user id and
                // password. Any other option in the source string, such as integrated security or
                // encryption flags, is dropped.
                conn.ConnectionString = String.Format(CultureInfo.InvariantCulture, "Server={0};Database={1};User Id={2};Password={3}", csb.DataSource, csb.InitialCatalog, csb.UserID, csb.Password);

                var response = await telteraAPI.TelteraPostAsync<Connection, SaveConnectionStatus>("api/connection", conn).ConfigureAwait(false);

                if (!response.Success)
                {
                    _dashboardScopedLogger.LogWarning(nameof(TelteraSynchronize), nameof(CreateConnectionPerDatabase), "Failed to create connection for [" + database.DatabaseName + "]: " + CombineTelteraOperationResultMessages(response));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Syncs categories to the database names with case-sensitive matching. For databases [A,
        /// B] and existing categories [B, C], it posts [A], deletes C, then returns the server's
        /// fresh list (A and B, with their server Ids). A failed POST returns an empty list before
        /// anything is deleted. A failed delete is only logged.
        /// </summary>
        private async Task<List<DataSourceCategory>> CreateCategoryPerDatabase(HttpClient http, string baseUrl, List<ReplicatedDatabase> databaseList)
        {
            var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, baseUrl, _logger);
            var currentCategories = await telteraAPI.TelteraAsyncGet<DataSourceCategory[]>("api/advancedSetting/category").ConfigureAwait(false);

            // A deferred query. It runs at ToList in the POST below, so it is evaluated against
            // the categories read before any delete. An empty list is still posted when nothing is
            // missing.
            var catsToAdd = from db in databaseList
                            where !currentCategories.Any(c => c.Name == db.DatabaseName)
                            select new DataSourceCategory() { Name = db.DatabaseName };

            if (HttpStatusCode.OK != await TelteraPostAsync(http, baseUrl, "api/advancedSetting/category", catsToAdd.ToList()).ConfigureAwait(false))
            {
                return new List<DataSourceCategory>();
            }

            foreach (var cat in currentCategories)
            {
                if (!databaseList.Any(d => d.DatabaseName == cat.Name))
                {
                    _status.SendStatus("Creating Categories for Databases: " + cat.Name);
                    var result = await telteraAPI.TelteraDeleteAsync<OperationResult>($"api/advancedSetting/category/{cat.Id}").ConfigureAwait(false);
                    if(result == null || !result.Success)
                    {
                        _dashboardScopedLogger.LogWarning(nameof(TelteraSynchronize), nameof(CreateCategoryPerDatabase), "Failed to remove category for [" + cat.Name + "]: " + CombineTelteraOperationResultMessages(result));
                    }
                }
            }

            // Re-read rather than built locally, so the callers get the server-assigned Ids. A
            // null response becomes an empty list, which the caller treats as failure.
            return (await telteraAPI.TelteraAsyncGet<DataSourceCategory[]>("api/advancedSetting/category").ConfigureAwait(false))?.ToList() ?? new List<DataSourceCategory>();
        }

        /// <summary>
        /// Flattens an operation result for log text: one line per ModelError, with that error's
        /// messages joined by ", ". Errors ["a","b"] and ["c"] give "a, b" and "c" on separate
        /// lines. A null result gives an empty string, so callers may pass a missing response.
        /// </summary>
        private string CombineTelteraOperationResultMessages(OperationResult result)
        {
            if(result == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            foreach(ModelError e in result.Messages)
            {
                sb.AppendLine(string.Join(", ", e.Messages));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Upserts the three fixed roles. An existing role is matched by exact name and updated in
        /// place, so its Id is kept; otherwise a new one is posted. Each role is set active and its
        /// Permission replaced wholesale. The designer and user permissions are built from the
        /// report and dashboard categories the server offers to roles. Save failures are only
        /// logged.
        /// </summary>
        private async Task CreateTelteraRoles(HttpClient http, string baseUrl)
        {
            var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, baseUrl, _logger);
            var reportCategoryList = await telteraAPI.ReadTelteraList<Category, CategoryPagedRequest>("api/role/availableCategory", new CategoryPagedRequest { Type = AvailableCategoryType.Report }).ConfigureAwait(false);
            var dashboardCategoryList = await telteraAPI.ReadTelteraList<Category, CategoryPagedRequest>("api/role/availableCategory", new CategoryPagedRequest { Type = AvailableCategoryType.Dashboard }).ConfigureAwait(false);
            var roleList = await telteraAPI.TelteraAsyncGet<RoleDetail[]>("api/role/all").ConfigureAwait(false);

            var desiredRoles = new List<Tuple<string, MelsaLor.Framework.Models.Permissions.Permission>>();
            desiredRoles.Add(new Tuple<string, MelsaLor.Framework.Models.Permissions.Permission>("Mobile Application Administrator", new Models.AppAdminPermissions()));
            desiredRoles.Add(new Tuple<string, MelsaLor.Framework.Models.Permissions.Permission>("Mobile Dashboard Designer", new Models.DashboardDesignerPermissions(reportCategoryList, dashboardCategoryList)));
            desiredRoles.Add(new Tuple<string, MelsaLor.Framework.Models.Permissions.Permission>("Mobile Dashboard User", new Models.DashboardUserPermissions(reportCategoryList, dashboardCategoryList)));

            foreach (var desiredRole in desiredRoles)
            {
                _status.SendStatus("Creating Teltera Security Roles: " + desiredRole.Item1);
                // SingleOrDefault throws if two server roles share the name, which aborts the
                // whole configure call.
                var telteraRole = roleList.SingleOrDefault(r => r.Name == desiredRole.Item1);
                if (telteraRole == null)
                {
                    telteraRole = new RoleDetail
                    {
                        Name = desiredRole.Item1
                    };
                }
                telteraRole.Active = true;
                telteraRole.Permission = desiredRole.Item2;
                var saveResult = await telteraAPI.TelteraPostAsync<RoleDetail, Models.SavedRoleResult>("api/role", telteraRole).ConfigureAwait(false);
                if (!saveResult.success)
                {
                    _dashboardScopedLogger.LogWarning(nameof(TelteraSynchronize), nameof(CreateTelteraRoles), "Problem creating role: \"" + telteraRole.Name + "\"");
                }
            }
        }

        /// <summary>
        /// For each category, loads the matching connection's detail, then reads
        /// REPORTING_RELATIONSHIP rows from that database through the server and creates each
        /// relationship. A category whose connection detail fails is skipped with a warning. Any
        /// exception, including Single finding zero or several connections, ends the loop and
        /// returns false; categories already done keep their relationships.
        /// </summary>
        private async Task<bool> CreateTableRelationships(HttpClient http, string baseUrl, Server server, List<DataSourceCategory> categories)
        {
            try
            {
                var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, baseUrl, _logger);
                var connectionList = await telteraAPI.TelteraAsyncGet<Connection[]>("api/connection").ConfigureAwait(false);

                foreach (var cat in categories)
                {
                    using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", $"CreateTableRelationships {cat.Name}"))
                    {
                        _status.SendStatus("Creating TableRelationships: " + cat.Name);

                        // Matched on DatabaseName, not Name. It relies on each connection
                        // reporting the catalog set into its connection string in
                        // CreateConnectionPerDatabase.
                        var connection = connectionList.Single(c => c.DatabaseName == cat.Name);
                        var connectionResult = await telteraAPI.TelteraAsyncGet<ConnectionResult>("api/connection/detail/" + connection.Id).ConfigureAwait(false);
                        if (!connectionResult.Success)
                        {
                            _dashboardScopedLogger.LogWarning(nameof(TelteraSynchronize), nameof(CreateTableRelationships), "Failed to create relationships " + cat.Name + ": " + CombineTelteraOperationResultMessages(connectionResult));
                            continue;
                        }

                        var detailConn = connectionResult.Connection;
                        var db = server.GetDatabase(cat.Name);
                        using (var conn = db.CreateConnection())
                        using (var tran = conn.BeginNoopTransaction())
                        {
                            // The rows are read under a no-op transaction that stays open while
                            // each relationship is created over HTTP.
                            var rels = REPORTING_RELATIONSHIP.SelectList(tran);
                            for (var i = 0; i < rels.Count; i++)
                            {
                                // Progress is 1-based. The third of 40 rows for "Sales" reads
                                // "Sales 3 of 40".
                                _status.SendStatus($"Creating TableRelationships: {cat.Name} {i + 1} of {rels.Count}");
                                await CreateTableRelationship(telteraAPI, detailConn, cat.Name, rels[i]).ConfigureAwait(false);
                            }
                        }
                    }
                }
            }
            catch(Exception E)
            {
                _dashboardScopedLogger.LogError(nameof(TelteraSynchronize), nameof(CreateTableRelationships), $"Failed to Create Relationships: {E}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates one relationship between two tables of the same connection, or silently returns
        /// when a piece is missing. It needs the schema query source, both tables under it, and
        /// both columns. It also returns when the relationship already exists in either direction.
        /// Guid.Parse on a field Key that is not a GUID throws, and CreateTableRelationships
        /// catches that as failure.
        /// </summary>
        private async Task CreateTableRelationship(Dashboard.Core.Helpers.TelteraAPI telteraAPI, Connection connection, string category, REPORTING_RELATIONSHIP relationship)
        {
            var srcType = relationship.SourceType;
            var srcSchema = relationship.SourceSchema;
            var srcTbl = relationship.SourceTableName;
            var srcCol = relationship.SourceColumnName;
            var joinType = relationship.JoinType;
            var dstType = relationship.DestinationType;
            var dstSchema = relationship.DestinationSchema;
            var destTbl = relationship.DestinationTableName;
            var destCol = relationship.DestinationColumnName;

            // Schema groups are matched by name against SourceSchema. Both tables are then
            // searched among this group's children, so the destination table is looked for under
            // the same schema.
            var querySource = connection.DBSource.QuerySources.SingleOrDefault(q => q.Name == srcSchema);
            if (querySource == null)
            {
                return;
            }

            var telteraSrcTbl = querySource.QuerySources.SingleOrDefault(q => q.Name == srcTbl);
            if (telteraSrcTbl == null)
            {
                return;
            }

            var rels = await telteraAPI.ReadTelteraList<Relationship, RelationshipPagedRequest>("api/dataModel/loadRelationships", new RelationshipPagedRequest { QuerySourceId = telteraSrcTbl.Id }).ConfigureAwait(false);
            // Skips when the source table already joins srcCol to destTbl.destCol.
            if (rels.Any(r => r.JoinFieldName == srcCol && r.ForeignQuerySourceName == destTbl && r.ForeignFieldName == destCol))
            {
                return;
            }

            var sourceQuerySourceFields = await telteraAPI.ReadTelteraListGet<MelsaLor.Framework.Models.Item>($"api/dataModel/basicQuerySourceFieldsInfo/{telteraSrcTbl.Id}").ConfigureAwait(false);
            // Fields are matched by Item.Value against the column name. Item.Key holds the field
            // id that is parsed into a GUID below.
            var telteraSrcField = sourceQuerySourceFields.SingleOrDefault(f => f.Value == srcCol);
            if (telteraSrcField == null)
            {
                return;
            }

            var telteraDestTbl = querySource.QuerySources.SingleOrDefault(q => q.Name == destTbl);
            if (telteraDestTbl == null)
            {
                return;
            }

            var relsD = await telteraAPI.ReadTelteraList<Relationship, RelationshipPagedRequest>("api/dataModel/loadRelationships", new RelationshipPagedRequest { QuerySourceId = telteraDestTbl.Id }).ConfigureAwait(false);
            // The reverse check: skips when the destination table already joins back to
            // srcTbl.srcCol, so a pair is never created twice from opposite rows.
            if (relsD.Any(r => r.JoinFieldName == destCol && r.ForeignQuerySourceName == srcTbl && r.ForeignFieldName == srcCol))
            {
                return;
            }

            var destQuerySourceFields = await telteraAPI.ReadTelteraListGet<MelsaLor.Framework.Models.Item>($"api/dataModel/basicQuerySourceFieldsInfo/{telteraDestTbl.Id}").ConfigureAwait(false);
            var telteraDestField = destQuerySourceFields.SingleOrDefault(f => f.Value == destCol);
            if (telteraDestField == null)
            {
                return;
            }

            var rel = new Relationship
            {
                JoinConnectionId = connection.Id,
                JoinQuerySourceId = telteraSrcTbl.Id,
                ForeignConnectionId = connection.Id,
                ForeignQuerySourceId = telteraDestTbl.Id,
                JoinFieldId = Guid.Parse(telteraSrcField.Key),
                ForeignFieldId = Guid.Parse(telteraDestField.Key),
                Alias = string.Empty,
                SystemRelationship = false,
                JoinType = joinType
            };

            // Posted as a one-element array. A rejected relationship is logged with category,
            // tables, columns and join type; the loop goes on to the next row.
            var result = await telteraAPI.TelteraPostAsync<Relationship[], OperationResult>("api/dataModel/relationships", new[] { rel }).ConfigureAwait(false);
            if (!result.Success)
            {
                var errorMsg = CombineTelteraOperationResultMessages(result);
                _dashboardScopedLogger.LogWarning(nameof(TelteraSynchronize), nameof(CreateTableRelationship), "Failed to create relationship for |" + category + "| " + srcTbl + "." + srcCol + " [" + joinType + "] " + destTbl + "." + destCol + ": " + errorMsg);
            }
        }

        /// <summary>
        /// Same flow as CreateTelteraUsers, except that users are saved through the HTTP API and
        /// entitlements are read with ReadEntitlementsForUserConsole.
        /// </summary>
        private async Task CreateTelteraUsersConsole(Server server, string telteraConnectionString, HttpClient http, string baseUrl, List<ReplicatedDatabase> databaseList)
        {
            var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, baseUrl, _logger);
            // A snapshot of existing users, used only to find users to remove. RemoveTelteraUser
            // shrinks it as deletes succeed.
            var telteraUsers = await telteraAPI.ReadTelteraList<UserDetail>("api/user/all").ConfigureAwait(false);
            var config = server.GetConfigurationDatabase();

            // The date format comes from the first database in the list only, and is applied to
            // every user saved. With an empty list it stays empty and a warning is logged.
            string dateFormat = string.Empty;
            if (databaseList.Any())
            {
                string dbName = databaseList[0].DatabaseName;
                var csrDateFormat = server.GetDatabase(dbName).GetGeneralDateFormat();
                dateFormat = Helpers.DateFormatHelper.ConvertCRE300DateFormatToTeltera(csrDateFormat);
            }
            else
            {
                _dashboardScopedLogger.LogWarning(nameof(TelteraSynchronize), nameof(CreateTelteraUsers), $"Unable to retrieve the default date format.");
            }

            using (var conn = config.CreateConnection())
            using (var tran = conn.BeginNoopTransaction())
            {
                var roles = await telteraAPI.TelteraAsyncGet<RoleDetail[]>("api/role/all").ConfigureAwait(false);
                // Single throws unless each role exists exactly once, so CreateTelteraRoles must
                // have run first and succeeded for all three names.
                var designerRole = roles.Single(r => r.Name == "Mobile Dashboard Designer");
                var userRole = roles.Single(r => r.Name == "Mobile Dashboard User");
                var adminRole = roles.Single(r => r.Name == "Mobile Application Administrator");

                var users = new List<Sage.BISQL.DashboardUser>();
                using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("DashboardUser", "Select"))
                {
                    // Every dashboard user is read from the configuration database. Each one is
                    // then removed, skipped or saved on the server.
                    users = Sage.BISQL.DashboardUser.Select(tran);

                }

                foreach (var user in users)
                {
                    var creUserName = user.Name;
                    // Disabled users are removed from the server if present, and no entitlement
                    // lookup is made for them.
                    if (!user.Enabled)
                    {
                        await RemoveTelteraUser(telteraAPI, telteraUsers, creUserName, "failed to remove disabled user ").ConfigureAwait(false);
                        continue;
                    }


                    var userRoles = new List<Role>();
                    var adminuser = user.ApplicationAdministrator;


                    Helpers.EntitlementConsoleDTO model;
                    using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "ReadEntitlementsForUser"))
                    {
                        model = await ReadEntitlementsForUserConsole(creUserName).ConfigureAwait(false);
                    }

                    // Designer implies user. Designer plus admin gives [designer, user, admin];
                    // user alone gives [user]. The admin role comes from the user's flag, not from
                    // entitlements.
                    if (model.DashboardDesigner)
                    {
                        userRoles.Add(designerRole);
                    }

                    if (model.DashboardUser || model.DashboardDesigner)
                    {
                        userRoles.Add(userRole);
                    }

                    if (adminuser)
                    {
                        userRoles.Add(adminRole);
                    }

                    // A user with no roles is neither created nor updated. A user who already
                    // exists and has lost every entitlement is removed from the server.
                    if (!userRoles.Any())
                    {
                        await RemoveTelteraUser(telteraAPI, telteraUsers, creUserName, "failed to remove user without roles ").ConfigureAwait(false);
                    }
                    else
                    {
                        // The user name also fills first and last name. The SQL below then blanks
                        // LastName directly in the table.
                        var userDetail = new UserDetail
                        {
                            UserName = creUserName,
                            EmailAddress = String.Empty,
                            FirstName = creUserName,
                            LastName = creUserName,
                            Deleted = false,
                            Active = true,
                            SystemAdmin = false,
                            Roles = userRoles,
                            TenantDisplayId = string.Empty,
                            DateFormat = dateFormat
                        };


                        UserDetail iUser = null;
                        using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("UserIntegrationConfig", "AddOrUpdateUser"))
                        {
                            // The save result is ignored. The user is found again by exact name in
                            // a fresh full list to get its Id; if not found, iUser is null and
                            // reading iUser.Id below throws, ending the sync.
                            await telteraAPI.TelteraPostAsyncBool("api/user/integration/saveUser", userDetail).ConfigureAwait(false);
                            var pagedRequest = new PagedRequest();
                            iUser = (await telteraAPI.ReadTelteraList<UserDetail, PagedRequest>("api/user/all", pagedRequest).ConfigureAwait(false)).FirstOrDefault(u => u.UserName == userDetail.UserName);
                        }


                        // A new SQL connection is opened per saved user for the clean-up
                        // statement.
                        using (var telteraConnection = new SqlConnection(telteraConnectionString))
                        {
                            telteraConnection.Open();

                            // Workaround to resolve Teltera bug where new user is getting into deleted state due to wildcard delete clause of the stored procedure
                            using (var telteraCommand = new SqlCommand("update [dbo].[TelteraUser] set [LastName] = '' where [Id] = @UserId; delete [dbo].[TelteraUserRole] where [UserId] = @UserId and [Deleted] = 1", telteraConnection))
                            {
                                telteraCommand.Parameters.AddWithValue("@UserId", iUser.Id);
                                telteraCommand.ExecuteNonQuery();
                            }
                        }


                    }
                }

                using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraAccessLimitHelper", "AssignUserAccessLimits"))
                {
                    // Runs once after the loop, so access limits reflect every user saved above.
                    await _accessLimitHelper.AssignUserAccessLimits(http, baseUrl).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Syncs dashboard users onto the server. Disabled users are removed. Each enabled user
        /// gets roles from its entitlements and admin flag. A user with no roles is removed; any
        /// other user is saved through UserIntegrationConfig with the first database's date format.
        /// After the loop, access limits are assigned once.
        /// </summary>
        private async Task CreateTelteraUsers(Server server, string telteraConnectionString, HttpClient http, string baseUrl, List<ReplicatedDatabase> databaseList)
        {
            var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, baseUrl, _logger);
            var telteraUsers = await telteraAPI.ReadTelteraList<UserDetail>("api/user/all").ConfigureAwait(false);
            var config = server.GetConfigurationDatabase();
            
            string dateFormat = string.Empty;
            if (databaseList.Any())
            {
                string dbName = databaseList[0].DatabaseName;
                var csrDateFormat = server.GetDatabase(dbName).GetGeneralDateFormat();
                dateFormat = Helpers.DateFormatHelper.ConvertCRE300DateFormatToTeltera(csrDateFormat);
            }
            else
            {
                _dashboardScopedLogger.LogWarning(nameof(TelteraSynchronize), nameof(CreateTelteraUsers), $"Unable to retrieve the default date format.");
            }

            using (var conn = config.CreateConnection())
            using (var tran = conn.BeginNoopTransaction())
            {
                var roles = await telteraAPI.TelteraAsyncGet<RoleDetail[]>("api/role/all").ConfigureAwait(false);
                // Single throws unless each role name exists exactly once on the server, which
                // CreateTelteraRoles sets up earlier in the run.
                var designerRole = roles.Single(r => r.Name == "Mobile Dashboard Designer");
                var userRole = roles.Single(r => r.Name == "Mobile Dashboard User");
                var adminRole = roles.Single(r => r.Name == "Mobile Application Administrator");
                var token = _credentials;

                var users = new List<Sage.BISQL.DashboardUser>();
                using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("DashboardUser", "Select"))
                {
                     users = Sage.BISQL.DashboardUser.Select(tran);
                    
                }

                foreach (var user in users)
                {
                    var creUserName = user.Name;
                    if (!user.Enabled)
                    {
                        await RemoveTelteraUser(telteraAPI, telteraUsers, creUserName, "failed to remove disabled user ").ConfigureAwait(false);
                        continue;
                    }


                    var userRoles = new List<Role>();
                    var adminuser = user.ApplicationAdministrator;

                    
                    Models.HeaderModel model;
                    using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("HeaderHelper", "CreateHeaderModel"))
                    {
                        // A HeaderHelper and header model are built for every user with the same
                        // inputs. The model's two entitlement flags are then overwritten by
                        // ReadEntitlementsForUser.
                        var headerHelper = new Dashboard.Core.Helpers.HeaderHelper(_instanceName, _telteraConfigPath, _izusername, _baseURI, _logger);
                        model = await headerHelper.CreateHeaderModel(token, "As Designed");
                    }

                    using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraSynchronize", "ReadEntitlementsForUser"))
                    {
                        await ReadEntitlementsForUser(model, token, creUserName).ConfigureAwait(false);
                    }
                    
                    if (model.DashboardDesigner)
                    {
                        userRoles.Add(designerRole);
                    }

                    if (model.DashboardUser || model.DashboardDesigner)
                    {
                        userRoles.Add(userRole);
                    }

                    if (adminuser)
                    {
                        userRoles.Add(adminRole);
                    }

                    // A user with no roles is removed if present, and is not created.
                    if (!userRoles.Any())
                    {
                        await RemoveTelteraUser(telteraAPI, telteraUsers, creUserName, "failed to remove user without roles ").ConfigureAwait(false);
                    }
                    else
                    {
                        var userDetail = new UserDetail {
                            UserName = creUserName,
                            EmailAddress = String.Empty,
                            FirstName = creUserName,
                            LastName = creUserName,
                            Deleted = false,
                            Active = true,
                            SystemAdmin = false,
                            Roles = userRoles,
                            TenantDisplayId = string.Empty,
                            DateFormat = dateFormat
                        };

                        
                        User iUser = null;
                        using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("UserIntegrationConfig", "AddOrUpdateUser"))
                        {
                            // Saved through UserIntegrationConfig, called synchronously here,
                            // rather than the HTTP API. The returned User supplies the Id for the
                            // SQL below.
                            iUser = UserIntegrationConfig.AddOrUpdateUser(userDetail);
                        }
                      

                        using (var telteraConnection = new SqlConnection(telteraConnectionString))
                        {
                            telteraConnection.Open();

                            // Workaround to resolve Teltera bug where new user is getting into deleted state due to wildcard delete clause of the stored procedure
                            using (var telteraCommand = new SqlCommand("update [dbo].[TelteraUser] set [LastName] = '' where [Id] = @UserId; delete [dbo].[TelteraUserRole] where [UserId] = @UserId and [Deleted] = 1", telteraConnection))
                            {
                                telteraCommand.Parameters.AddWithValue("@UserId", iUser.Id);
                                telteraCommand.ExecuteNonQuery();
                            }
                        }

                        
                    }
                }

                using (var scopeLogger = new Dashboard.Core.Logging.MobileDashboardScopeLogger("TelteraAccessLimitHelper", "AssignUserAccessLimits"))
                {
                    await _accessLimitHelper.AssignUserAccessLimits(http, baseUrl).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Removes the report user of that name, if present; it leaves the local list only when
        /// the delete succeeds, and a failed delete is logged with the given reason.
        /// </summary>
        private async Task RemoveTelteraUser(Dashboard.Core.Helpers.TelteraAPI telteraAPI, List<UserDetail> telteraUsers, string creUserName, string failure)
        {
            // SingleOrDefault throws if the snapshot holds two users with this name.
            var telteraUser = telteraUsers.SingleOrDefault(u => u.UserName == creUserName);
            if (telteraUser != null)
            {
                if (!await telteraAPI.TelteraDeleteAsyncBool($"api/user/{telteraUser.Id}").ConfigureAwait(false))
                {
                    // Logged under the CreateTelteraUsers name, whichever variant called it.
                    _dashboardScopedLogger.LogError(nameof(TelteraSynchronize), nameof(CreateTelteraUsers), failure + creUserName);
                }
                else
                {
                    telteraUsers.Remove(telteraUser);
                }
            }
        }

        /// <summary>
        /// Makes sure the role exists, then grants it in the given permission. A role with an empty
        /// Id is created first, and the saved role returned by the server is used from then on. The
        /// role is added to the access limits, and a role-assigned default is appended with fixed
        /// report and dashboard right ids. The permission is changed in place. Returns null,
        /// leaving the permission untouched, when creation fails.
        /// </summary>
        private async Task<RoleDetail> PreCreateDashboardDesignerRole(HttpClient http, string baseUrl, RoleDetail originalRole, MelsaLor.Framework.Models.Permissions.Permission originalPermission)
        {
            var telteraAPI = new Dashboard.Core.Helpers.TelteraAPI(http, baseUrl, _logger);
            var roleToAdd = originalRole;

            if (originalRole.Id == Guid.Empty)
            {
                var createdRole = await telteraAPI.TelteraPostAsync<RoleDetail, Models.SavedRoleResult>("api/role", originalRole).ConfigureAwait(false);
                if (!createdRole.success)
                {
                    _dashboardScopedLogger.LogError(nameof(TelteraSynchronize), nameof(PreCreateDashboardDesignerRole), $"Could not create Dashboard Designer Role.");
                    return null;
                }
                roleToAdd = createdRole.role;
            }

            originalPermission.Access.AccessLimits.Value.Add(roleToAdd);
            var accessDefaults = originalPermission.Access.AccessDefaults.Value;
            var dashboardDesignerRoleAccessDefault = new UserPermission();
            dashboardDesignerRoleAccessDefault.AssignedType = AssignedType.Role;
            dashboardDesignerRoleAccessDefault.Accessors = new List<Guid>() { roleToAdd.Id };
            dashboardDesignerRoleAccessDefault.ReportAccessRightId = new Guid("13698EBF-3E8E-43E1-9E2B-AD3F17D7D010");
            dashboardDesignerRoleAccessDefault.DashboardAccessRightId = new Guid("13698EBF-3E8E-43E1-9E2B-AD3F17D7D011");
            accessDefaults.Add(dashboardDesignerRoleAccessDefault);

            return roleToAdd;
        }

        private async Task ReadEntitlementsForUser(Models.HeaderModel model, string token, string user)

        {
            var url = string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/WebAPI/", _baseURI.Scheme, Environment.MachineName, _baseURI.Port);

            using (var http = new HttpClient
            {
                Timeout = System.Threading.Timeout.InfiniteTimeSpan
            })
            {
                http.DefaultRequestHeaders.Add("X-Credentials", token);

                using (var contentPost = new StringContent(String.Empty))
                {
                    var entitlementRequest = new Uri(url + "api/user/entitlements/getforuser?user=" + HttpUtility.UrlEncode(user), UriKind.RelativeOrAbsolute);
                    var postResult = await http.PostAsync(entitlementRequest, contentPost).ConfigureAwait(false);

                    var entitlements = JsonConvert.DeserializeObject<IList<DTO.EntitlementDTO>>(await postResult.Content.ReadAsStringAsync().ConfigureAwait(false));

                    // An entitlement counts only while ExpirationDate is on or after today's local
                    // date, so one expiring today still grants access. "BI" sets DashboardUser and
                    // "MD" sets DashboardDesigner.
                    model.DashboardUser = entitlements.Any(e => e.Name == "BI" && e.ExpirationDate >= DateTime.Today);
                    model.DashboardDesigner = entitlements.Any(e => e.Name == "MD" && e.ExpirationDate >= DateTime.Today);
                }
            }
        }
        /// <summary>
        /// Same lookup as ReadEntitlementsForUser but without the X-Credentials header. It returns
        /// a new DTO instead of changing a caller's model.
        /// </summary>
        private async Task<Helpers.EntitlementConsoleDTO> ReadEntitlementsForUserConsole(string user)

        {
            var url = string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/WebAPI/", _baseURI.Scheme, Environment.MachineName, _baseURI.Port);
            var entitlementConsoleDTO = new Helpers.EntitlementConsoleDTO();

            using (var http = new HttpClient
            {
                Timeout = System.Threading.Timeout.InfiniteTimeSpan
            })
            {

                using (var contentPost = new StringContent(String.Empty))
                {
                    var entitlementRequest = new Uri(url + "api/user/entitlements/getforuser?user=" + HttpUtility.UrlEncode(user), UriKind.RelativeOrAbsolute);
                    var postResult = await http.PostAsync(entitlementRequest, contentPost).ConfigureAwait(false);

                    var entitlements = JsonConvert.DeserializeObject<IList<DTO.EntitlementDTO>>(await postResult.Content.ReadAsStringAsync().ConfigureAwait(false));
                    // Both flags use the same today-inclusive expiry test, with "MD" giving
                    // designer and "BI" giving user.
                    entitlementConsoleDTO.DashboardDesigner = entitlements.Any(e => e.Name == "MD" && e.ExpirationDate >= DateTime.Today);
                    entitlementConsoleDTO.DashboardUser = entitlements.Any(e => e.Name == "BI" && e.ExpirationDate >= DateTime.Today);
                }
            }

            return entitlementConsoleDTO; 
        }
    }
}
