/*
 * Creates data models on a remote HTTP API from the schema-level query sources of each database
 * connection, then adds those sources and their fields to a named role.
 * CreateDataModelFromSchemaViews drives the run per connection: it reads the connection detail,
 * narrows it to the chosen schemas, posts one model per schema through UpdateDataModel and posts
 * the connection back. It then calls UpdateDataModelSprocs, which reposts the models with
 * stored-procedure fields and with parameter filter values read from the SQL database through
 * GetParameterFilterValues. GetColumnNames then loads the field lists that are merged into the
 * role. A non-OK post of a model or connection ends the whole run with false, while a failed role
 * post only logs a warning.
 */
using Dashboard.Core.Interfaces;
using Dashboard.Core.Logging;
using MelsaLor.API.Results;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models.Paging;
using Newtonsoft.Json;
using Sage.BISQL.StoredProcedureExecutors;
using Sage.SQL;
using Connection = MelsaLor.Framework.Models.Connection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Dashboard.Core.Helpers
{
    /// <summary>
    /// Builds Teltera data models for each connection whose database name matches a category. It
    /// selects schemas named in the list or prefixed "dbx_", then grants the resulting sources to
    /// the "Mobile Dashboard User" role.
    /// </summary>
    public class DataModelHelper
    {
        private readonly HttpClient _http;
        private readonly string _baseUrl;
        private readonly IStatus _status;
        private readonly Logging.IVelreLorLogger _logger;
        private readonly Server _server;
        /// <summary>
        /// Typed wrapper used for every GET and for the role post; model and connection posts go
        /// through the local TelteraPostAsync instead.
        /// </summary>
        private TelteraAPI _telteraAPI;
        /// <summary>
        /// Only query sources whose Type equals one of these strings exactly (case-sensitive) are
        /// put into data models or have their fields loaded.
        /// </summary>
        private readonly string[] QUERYSOURCETYPES = new string[] { "View", "Stored Procedure", "Table" };
        public DataModelHelper(HttpClient http, string baseUrl, Server server, IStatus status, Logging.IVelreLorLogger logger)
        {
            _http = http;
            _baseUrl = baseUrl;
            _status = status;
            _logger = logger;
            _server = server;

            // The wrapper is built on the same client, base URL and logger, so wrapper calls and
            // raw posts reach the same server.
            _telteraAPI = new TelteraAPI(http, baseUrl, logger);
        }
        public async Task<bool> CreateDataModelFromSchemaViews(List<DataSourceCategory> categories, string[] schemaviewlist)
        {
            try
            {
                var conns = await _telteraAPI.TelteraAsyncGet<Connection[]>("api/connection").ConfigureAwait(false);
                var dictSourcesForRoles = new Dictionary<QuerySource, List<QuerySourceField>>();
                foreach (var conn in conns)
                {
                    // SingleOrDefault throws if two categories share a name; the outer catch then
                    // turns that into false. No match gives null, and that connection is skipped
                    // with a warning.
                    var cat = categories.Where(c => c.Name == conn.DatabaseName).SingleOrDefault();
                    if (cat == null)
                    {
                        var message = $"Matching connection for {conn.DatabaseName} to category failed";
                        MobileDashboardEventSource.Log.Warning(nameof(DataModelHelper), nameof(CreateDataModelFromSchemaViews), message);
                        _logger.SendWarning(message);
                        continue;
                    }
                    _status.SendStatus($"Creating DataModels: {cat.Name}");
                    var db = await _telteraAPI.TelteraAsyncGet<ConnectionResult>($"api/connection/detail/{conn.Id}").ConfigureAwait(false);
                    var connection = db.Connection;
                    // Set before the connection is posted back in step 2, so the posted connection
                    // is marked visible.
                    connection.Visible = true;
                    var ds = connection.DBSource;
                    // A schema is kept if schemaviewlist names it exactly or if it starts with
                    // dbx_ in any case: DBX_Sales is kept, while Sales is kept only if it is
                    // listed.
                    var schemaSources = ds.QuerySources.Where(q => schemaviewlist.Contains(q.Name) || q.Name.StartsWith("dbx_", StringComparison.OrdinalIgnoreCase)).ToList();
                    if (schemaSources.Count == 0)
                    {
                        var message = $"Schema not found for {conn.DatabaseName}";
                        MobileDashboardEventSource.Log.Warning(nameof(DataModelHelper), nameof(CreateDataModelFromSchemaViews), message);
                        _logger.SendWarning(message);
                        continue;
                    }

                    // The child query sources of every unselected schema are emptied in memory, so
                    // the connection posted in step 2 carries only the chosen schemas' contents.
                    foreach (var schema in ds.QuerySources.Where(q => !schemaSources.Any(s => s.Name == q.Name)))
                    {
                        schema.QuerySources.Clear();
                    }
                    // 1. for each matching Schema, get the querysource fields and set up the datamodels
                    if (!await UpdateDataModel(schemaSources, cat, connection).ConfigureAwait(false))
                    {
                        // Returns at the first failure, so connections later in the array are not
                        // processed.
                        return false;
                    }

                    // 2. now update the connection because the prev update does not update the QuerySources
                    var statusCode = await TelteraPostAsync(_http, _baseUrl, "api/connection", connection).ConfigureAwait(false);
                    if (System.Net.HttpStatusCode.OK != statusCode)
                    {
                        return false;
                    }

                    // 3. for each of the schemas with sprocs, add the sprocs to the new models
                    if (!await UpdateDataModelSprocs(categories, schemaviewlist).ConfigureAwait(false))
                    {
                        return false;
                    }

                    // 4. get the column names for each querysource
                    dictSourcesForRoles = await GetColumnNames(schemaSources, cat, connection).ConfigureAwait(false);
                    // finally update the security role to make the dashboard view visible
                    var visibleQuerySources = dictSourcesForRoles.Select(d =>
                    {
                        d.Key.QuerySourceFields = d.Value;
                        return d.Key;
                    }).ToList();
                    // attempt to add to the role
                    // get the new Mobile Dashboard User role
                    var roles = await _telteraAPI.TelteraAsyncGet<RoleDetail[]>("api/role/all").ConfigureAwait(false);
                    // If no role has this name, the role step is skipped without a warning. If
                    // several roles share the name, SingleOrDefault throws and the run returns
                    // false.
                    var role = roles.SingleOrDefault(r => r.Name == "Mobile Dashboard User");
                    if (role != null)
                    {
                        var existingRole = await _telteraAPI.TelteraAsyncGet<RoleDetail>($"api/role/{role.Id}").ConfigureAwait(false);
                        if (existingRole.VisibleQuerySources != null)
                        {
                            // The role's existing visible sources are appended after the new ones,
                            // so the post keeps the earlier grants.
                            visibleQuerySources.AddRange(existingRole.VisibleQuerySources);
                        }
                        existingRole.VisibleQuerySources = visibleQuerySources;

                        var roleResult = await _telteraAPI.TelteraPostAsync<RoleDetail, OperationResult>("api/role", existingRole).ConfigureAwait(false);
                        // A failed role update only logs. The loop goes on, and the method can
                        // still return true.
                        if (!roleResult.Success)
                        {
                            var message = $"Problem assigning DataModel to to role \"{role.Name}\": {CombineTelteraOperationResultMessages(roleResult)}";
                            MobileDashboardEventSource.Log.Warning(nameof(DataModelHelper), nameof(CreateDataModelFromSchemaViews), message);
                            _logger.SendWarning(message);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Interpolating ex includes its type, message and stack trace in the log text.
                var message = $"Failed to create DataModels. {ex}";
                MobileDashboardEventSource.Log.Error(nameof(DataModelHelper), nameof(CreateDataModelFromSchemaViews), message);
                _logger.SendError(message);
                return false;
            }
        }

        /// <summary>
        /// Posts one data model per chosen schema. Each model holds that schema's query sources of
        /// the accepted types, each marked selected and tagged with the category id, category name
        /// and connection name. It returns false at the first non-OK response, after earlier
        /// schemas were already posted. An empty list returns true.
        /// </summary>
        private async Task<bool> UpdateDataModel(List<QuerySourceCategory> schemaSources, DataSourceCategory cat, Connection conn)
        {
            foreach (var source in schemaSources)
            {
                _status.SendStatus($"Creating DataModels: {cat.Name}.{source.Name}");

                var dataModel = new DataModel
                {
                    QuerySources = source.QuerySources.Where(q => QUERYSOURCETYPES.Contains(q.Type)).ToList()
                };
                for (int i = 0; i < dataModel.QuerySources.Count; i++)
                {
                    var querySource = dataModel.QuerySources[i];
                    // The status text is 1-based, for example "Creating DataModels: Cat.dbx_A 1 of
                    // 3" for the first of three sources.
                    _status.SendStatus($"Creating DataModels: {cat.Name}.{source.Name} {i + 1} of {dataModel.QuerySources.Count}");
                    querySource.Selected = true;
                    querySource.DataSourceCategoryName = cat.Name;
                    querySource.DataSourceCategoryId = cat.Id;
                    querySource.ConnectionName = conn.Name;
                }
                var statusCode = await TelteraPostAsync(_http, _baseUrl, "api/DataModel", dataModel).ConfigureAwait(false);
                if (System.Net.HttpStatusCode.OK != statusCode)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Serializes content with Newtonsoft.Json and posts it as UTF-8 application/json to
        /// baseUrl joined to api by plain string concatenation, so baseUrl needs a trailing slash.
        /// Only the status code is returned, and the response body is not read.
        /// </summary>
        [Obsolete]
        private async Task<System.Net.HttpStatusCode> TelteraPostAsync<T>(HttpClient http, string baseUrl, string api, T content)
        {
            var serializedContent = Newtonsoft.Json.JsonConvert.SerializeObject(content);
            using (var stringContent = new StringContent(serializedContent, Encoding.UTF8, "application/json"))
            {
                var response = await _http.PostAsync(new Uri(baseUrl + api), stringContent).ConfigureAwait(false);
                return response.StatusCode;
            }
        }
        /// <summary>
        /// Loads the field list of each accepted query source through the paged reader and maps
        /// that source to its list. Fields are set visible and filterable only for stored
        /// procedures or for any source in a dbx_ schema. Other fields keep the flags the server
        /// returned.
        /// </summary>
        private async Task<Dictionary<QuerySource, List<QuerySourceField>>> GetColumnNames(List<QuerySourceCategory> schemaSources, DataSourceCategory cat, Connection conn)
        {
            var dictSourcesForRoles = new Dictionary<QuerySource, List<QuerySourceField>>();

            foreach (var schemaSource in schemaSources)
            {
                var querySources = schemaSource.QuerySources.Where(q => QUERYSOURCETYPES.Contains(q.Type)).ToList();
                for (int i = 0; i < querySources.Count; i++)
                {
                    var querySource = querySources[i];
                    var fieldList = await _telteraAPI.ReadTelteraList<QuerySourceField, QuerySourceFieldPagedRequest>(
                        "api/dataModel/loadQuerySourceFields",
                        new QuerySourceFieldPagedRequest
                        {
                            QuerySource = querySource
                        }).ConfigureAwait(false);
                    if (querySource.Type == "Stored Procedure" || schemaSource.Name.StartsWith("dbx_", StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (var qsfield in fieldList)
                        {
                            qsfield.Visible = true;
                            qsfield.Filterable = true;
                        }
                    }
                    // Assigning through the indexer overwrites on a repeated key instead of
                    // throwing as Add would.
                    dictSourcesForRoles[querySource] = fieldList;
                }
            }

            return dictSourcesForRoles;
        }

        /// <summary>
        /// Repeats the caller's connection matching and schema selection against freshly fetched
        /// connection details. For each chosen schema it reposts a model whose stored procedures
        /// are selected, tagged and given their loaded fields. Sources of other accepted types go
        /// into the model as they were read. It returns false at the first non-OK post. It returns
        /// true when every post succeeds or when no connection matches.
        /// </summary>
        private async Task<bool> UpdateDataModelSprocs(List<DataSourceCategory> categories, string[] schemaviewlist)
        {
            var conns = await _telteraAPI.TelteraAsyncGet<Connection[]>("api/connection").ConfigureAwait(false);
            for (int j = 0; j < conns.Length; j++)
            {
                var conn = conns[j];
                var cat = categories.Where(c => c.Name == conn.DatabaseName).SingleOrDefault();
                if (cat == null)
                {
                    var message = $"Matching connection for {conn.DatabaseName} to category failed";
                    MobileDashboardEventSource.Log.Warning(nameof(DataModelHelper), nameof(UpdateDataModelSprocs), message);
                    _logger.SendWarning(message);
                    continue;
                }
                _status.SendStatus($"Re-reading Created DataModels: {cat.Name}");
                var db = await _telteraAPI.TelteraAsyncGet<ConnectionResult>($"api/connection/detail/{conn.Id}").ConfigureAwait(false);
                db.Connection.Visible = true;
                var ds = db.Connection.DBSource;
                // Uses the same selection rule as the caller, so both methods work on the same set
                // of schemas.
                var schemaSources = ds.QuerySources.Where(q => schemaviewlist.Contains(q.Name) || q.Name.StartsWith("dbx_", StringComparison.OrdinalIgnoreCase)).ToList();
                if (schemaSources.Count == 0)
                {
                    var message = $"Schema not found for {conn.DatabaseName}";
                    MobileDashboardEventSource.Log.Warning(nameof(DataModelHelper), nameof(UpdateDataModelSprocs), message);
                    _logger.SendWarning(message);
                    continue;
                }
                foreach (var schema in ds.QuerySources.Where(q => !schemaSources.Any(s => s.Name == q.Name)))
                {
                    schema.QuerySources.Clear();
                }
                foreach (var schemaSource in schemaSources)
                {
                    _status.SendStatus($"Updating DataModel StoredProcedures: {cat.Name}.{schemaSource.Name}");

                    var dataModel = new DataModel
                    {
                        QuerySources = schemaSource.QuerySources.Where(q => QUERYSOURCETYPES.Contains(q.Type)).ToList()
                    };
                    // Only stored procedures are selected, tagged and given fields here; views and
                    // tables keep the values they were read with.
                    var sprocList = dataModel.QuerySources.Where(qs => qs.Type == "Stored Procedure").ToList();
                    for (int i = 0; i < sprocList.Count; i++)
                    {
                        var querySource = sprocList[i];
                        _status.SendStatus($"Updating DataModel StoredProcedures: {cat.Name}.{schemaSource.Name} {i + 1} of {sprocList.Count}");
                        querySource.Selected = true;
                        querySource.DataSourceCategoryName = cat.Name;
                        querySource.DataSourceCategoryId = cat.Id;
                        querySource.ConnectionName = conn.Name;

                        var fieldList = await _telteraAPI.ReadTelteraList<QuerySourceField, QuerySourceFieldPagedRequest>(
                            "api/dataModel/loadQuerySourceFields",
                            new QuerySourceFieldPagedRequest
                            {
                                QuerySource = querySource
                            }).ConfigureAwait(false);
                        foreach (var qsfield in fieldList)
                        {
                            qsfield.Visible = true;
                            qsfield.Filterable = true;
                            // Parameter fields get a filter built from the database's allowed
                            // values; the filter is an empty string when there are none or when
                            // the lookup fails.
                            if (qsfield.IsParameter)
                            {
                                var filterValues = GetParameterFilterValues(cat.Name, schemaSource.Name, querySource.Name, qsfield.Name);
                                qsfield.FilteredValue = filterValues;
                            }
                        }
                        querySource.QuerySourceFields = fieldList;
                    }
                    var statusCode = await TelteraPostAsync(_http, _baseUrl, "api/DataModel", dataModel).ConfigureAwait(false);
                    if (System.Net.HttpStatusCode.OK != statusCode)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the database whose name is the category name, asks a stored-procedure helper for
        /// the allowed values of the argument and returns them as a JSON filter string. It returns
        /// an empty string when there are no values or when an error occurs.
        /// </summary>
        private string GetParameterFilterValues(string databaseName, string schema, string querySource, string fieldName)
        {
            var retval = string.Empty;
            using (var db = _server.GetDatabase(databaseName))
            {
                try
                {
                    // The doubled braces are literal in string.Format. For example, values A and B
                    // give {"type":"2","userDefinedValues":["A","B"]}.
                    var TEMPLATE = "{{\"type\":\"2\",\"userDefinedValues\":[{0}]}}";
                    var validVals = DashboardReportsMiscProcedures.GetReportArgumentList(db, schema, querySource, fieldName);
                    if (validVals.Any())
                    {
                        // Each value is wrapped in double quotes and the quoted values are joined
                        // with commas, giving the items of the JSON array.
                        var commaVals = string.Join(",", validVals.Select(s => "\"" + s + "\""));
                        retval = string.Format(TEMPLATE, commaVals);
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged and retval stays empty. The using block still disposes
                    // the database.
                    var message = $"Failure retrieving parameter filter values for {fieldName} in {querySource}: {ex}";
                    MobileDashboardEventSource.Log.Warning(nameof(DataModelHelper), nameof(GetParameterFilterValues), message);
                    _logger.SendError(message);
                }
            }
            return retval;
        }

        /// <summary>
        /// A null result gives an empty string. Otherwise each model error becomes one line of its
        /// messages joined with ", ", so messages "a" and "b" give "a, b" followed by a newline.
        /// </summary>
        private string CombineTelteraOperationResultMessages(OperationResult result)
        {
            if(result == null)
            {
                return string.Empty;
            }

            var builder = new StringBuilder();
            foreach (var modelError in result.Messages)
            {
                builder.AppendLine(string.Join(", ", modelError.Messages));
            }

            return builder.ToString();
        }

    }
}
