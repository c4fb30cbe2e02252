/*
 * Implements a relational-database system repository as an abstract partial class; subclasses
 * supply the connection handler, the query text, the static data file list and the provision
 * script. Connections come from OpenConnection, which falls back to the configured connection
 * string when none is given. Provisioning splits a script into batches and runs them, optionally
 * inside a transaction scope. License, connection, query source and setting methods pass SQL from
 * Queries, with Dapper parameter objects, to Query and Execute. UpdateConnection compares stored
 * and incoming query sources and writes all resulting changes in one repeatable-read transaction
 * scope.
 */
using Dapper;
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Models.Setting;
using MelsaLor.Logging;
using MelsaLor.Resource;
using MelsaLor.RDBMS;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Transactions;

namespace MelsaLor.SystemRepository.RDBMS
{
    #region RDBMS System Repository

    public abstract partial class RDBMSSystemRepository : ISystemRepository
    {
        #region Properties Section

        #region Provisioning

        /// <summary>
        /// Return the list of static data files
        /// </summary>
        protected abstract List<string> StaticDataFiles { get; }

        #endregion

        /// <summary>
        /// Connection management instance
        /// </summary>
        public abstract IConnection Connection { get; }

        /// <summary>
        /// Timeout in minutes, applied through TimeSpan.FromMinutes in Provision, AddConnection and
        /// UpdateConnection; the value 10 gives each of those scopes a ten-minute timeout.
        /// </summary>
        protected double DefaultTimeSpanForTransaction = 10;

        /// <summary>How a repository wraps its statements in a transaction scope: read committed, joining an ambient scope.</summary>
        protected System.Transactions.IsolationLevel DefaultTransactionIsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
        protected TransactionScopeOption DefaultTransactionOption = TransactionScopeOption.Required;

        /// <summary>
        /// Backing field for LogManager, filled by MEF through the Import attribute on the
        /// property.
        /// </summary>
        private ILogManager logManager;

        /// <summary>The names of the built-in categories.</summary>
        private static readonly System.Resources.ResourceManager _resourceProvider = MelsaLor.Resource.Messages.ResourceManager;

        /// <summary>
        /// Inject LogManager instance
        /// </summary>
        [Import]
        protected ILogManager LogManager
        {
            get { return logManager; }
            set { logManager = value; }
        }

        /// <summary>
        /// Source of the SQL text and the SQL-building helpers that every query and write in this
        /// class uses.
        /// </summary>
        public abstract IQueryCommand Queries { get; }

        /// <summary>
        /// Cached settings, read lazily through SystemRepoSettings.
        /// </summary>
        private SystemRepositorySetting repoSettings;
        protected SystemRepositorySetting SystemRepoSettings
        {
            get
            {
                // Reloads when nothing is cached or when the cached setting has UseDefault set, so
                // a setting with UseDefault is never kept from one access to the next.
                if (repoSettings == null || repoSettings.UseDefault)
                {
                    repoSettings = GetSystemRepoSettings();
                }
                return repoSettings;
            }
        }

        #endregion



        #region "Checkup"

        /// <summary>
        /// Delegates entirely to the subclass's connection handler.
        /// </summary>
        public virtual ConnectionStatus TestConnection(Guid serverType, string connectionString)
        {
            return Connection.TestConnection(serverType, connectionString);
        }

        #endregion

        #region CONNECTION & QUERY MANAGEMENT

        /// <summary>
        /// Callers own the returned connection and must dispose it; every caller shown here wraps
        /// it in a using block.
        /// </summary>
        public virtual IDbConnection OpenConnection(string connectionString = "")
        {
            // Null or empty falls back to the configured setup connection string, which is why
            // callers can pass an empty string.
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = SystemConfiguration.Instance.DatabaseSetupInfo.ConnectionString;
            }
            return Connection.OpenConnection(connectionString);
        }

        public virtual string GetDatabaseName(string connectionString)
        {
            return Connection.GetDatabaseName(connectionString);
        }

        public virtual string GetUserName(string connectionString)
        {
            return Connection.GetUserName(connectionString);
        }

        /// <summary>
        /// Returns true whenever it finishes; a failing batch surfaces as an exception, not as
        /// false.
        /// </summary>
        public virtual bool Provision(string connectionString, string sqlScript = "", bool useTransaction = true)
        {
            using (var connection = OpenConnection(connectionString))
            {
                string tmpScript = sqlScript;

                // With no script given, the subclass supplies one for the target connection
                // string.
                if (string.IsNullOrEmpty(tmpScript))
                {
                    tmpScript = LoadProvisionScript(connectionString);
                }

                // this ensures that the scripts are split apart.
                string[] separator = new[] { "()\r\nGO" };
                // Only the exact sequence "()" + CRLF + "GO" splits batches, and the separator
                // text is removed; for example "A()\r\nGO\r\nB" gives "A" and "\r\nB". Empty
                // pieces are dropped.
                string[] provisionScripts = tmpScript.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                if (useTransaction)
                {
                    // The connection was opened before this scope existed, so it is enlisted
                    // explicitly in Transaction.Current on the next line. Enlistment is skipped if
                    // the connection is not a DbConnection.
                    using (var txn = new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(DefaultTimeSpanForTransaction)))
                    {
                        (connection as System.Data.Common.DbConnection)?.EnlistTransaction(Transaction.Current);
                        ExecuteCommands(connection, provisionScripts);
                        // If ExecuteCommands throws, Complete is never reached and disposing the
                        // scope rolls back every batch.
                        txn.Complete();
                    }
                }
                else
                {
                    ExecuteCommands(connection, provisionScripts);
                }
            }

            return true;
        }

        public virtual bool ProvisionStaticData()
        {
            // Static scripts are read from Scripts/static under the application base directory, in
            // the order StaticDataFiles lists them.
            var serverPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts/static");
            foreach (var scriptFile in StaticDataFiles)
            {
                var filePath = Path.Combine(serverPath, scriptFile);
                var fileContent = System.IO.File.ReadAllText(filePath, Encoding.UTF8);
                // Each file runs in its own transaction against the configured connection string,
                // because an empty string is passed. A missing file makes ReadAllText throw before
                // any later file runs.
                var result = Provision(string.Empty, fileContent, true);

                // Stops at the first file whose provisioning reports false, leaving later files
                // unrun.
                if (!result)
                {
                    return false;
                }
            }

            return true;
        }

        protected virtual SystemRepositorySetting GetSystemRepoSettings()
        {
            List<SystemSetting> systemSettings;
            // Any failure, such as an unreachable database or a failed query, yields a
            // default-constructed setting instead of an exception.
            try
            {
                using (var queryConnection = OpenConnection(""))
                {
                    systemSettings = queryConnection.Query<SystemSetting>(Queries.GetAllSystemSettings).ToList();
                }
                return new SystemRepositorySetting(systemSettings);
            }
            catch
            {
                return new SystemRepositorySetting();
            }
        }

        public abstract string LoadProvisionScript(string connectionString);


        #endregion

        #region License Management

        /// <summary>
        /// Mutates the caller's object, giving it a new Id and a UTC LastRefresh, and returns that
        /// same object. IsCurrentServer is always written as true.
        /// </summary>
        public LicenseSetting AddLicenseSetting(LicenseSetting licenseSetting)
        {
            licenseSetting.Id = Guid.NewGuid();
            licenseSetting.LastRefresh = DateTime.UtcNow;
            Execute(Queries.AddLicenseSetting, new {
                licenseSetting.Id,
                licenseSetting.LicenseKey,
                licenseSetting.Token,
                licenseSetting.Online,
                licenseSetting.LastRefresh,
                IsCurrentServer = true
            });

            return licenseSetting;
        }

        public void DeleteAllLicenseSetting()
        {
            var result = Execute(Queries.DeleteAllLicenseSetting);
        }

        #endregion

        #region Connection Management

        /// <summary>
        /// A null tenant selects the system-level connections; otherwise only that tenant's
        /// connections are returned.
        /// </summary>
        public List<Framework.Models.Connection> GetConnections(Guid? tenantId)
        {
            if (tenantId == null)
            {
                return Query<Framework.Models.Connection>(Queries.SelectAllSystemConnection);
            }

            return Query<Framework.Models.Connection>(Queries.SelectAllTenantConnection, new { tenantId });
        }

        public List<Framework.Models.Connection> GetAllConnections()
        {
            return Query<Framework.Models.Connection>(Queries.SelectAllConnection);
        }

        public List<Framework.Models.Connection> GetDistinctConnectionByTenants(List<Guid> tenantIds)
        {
            // An empty list returns at once without querying. A null list throws from Any.
            if (!tenantIds.Any())
            {
                return new List<Framework.Models.Connection>();
            }

            // The tenant ids go into the SQL text built by Queries; no parameter object is passed.
            return Query<Framework.Models.Connection>(Queries.GetConnectionByTenants(tenantIds));
        }

        public int UpdateVisibleConnection(Framework.Models.Connection connection)
        {
            return Execute(Queries.UpdateVisibleConnection, connection);
        }

        /// <summary>
        /// The scope uses the System.Transactions defaults for isolation and timeout, not
        /// DefaultTimeSpanForTransaction.
        /// </summary>
        public virtual bool DeleteConnection(Guid connectionId)
        {
            var affectedRows = 0;
            var sql = Queries.GenerateDeleteConnectionQuery(connectionId);

            using (var transactionScope = new TransactionScope())
            {
                affectedRows += Execute(sql);
                transactionScope.Complete();
            }

            // Returns false when the delete touched no rows, for example for an unknown id.
            return affectedRows > 0;
        }

        public bool AddConnection(Framework.Models.Connection connection)
        {
            var transactionOption = new TransactionOptions
            {
                IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead,
                Timeout = TimeSpan.FromMinutes(DefaultTimeSpanForTransaction)
            };


            // The connection row, its query sources and its relationships are written in one
            // repeatable-read scope; an exception before Complete rolls all three back.
            using (var transactionScope = new TransactionScope(TransactionScopeOption.Required, transactionOption))
            {
                var affectedRows = Execute(Queries.AddConnection, connection);
                SaveConnectionQuerySources(connection);

                AddRelationships(connection.Relationships);

                transactionScope.Complete();

                return true;
            }
        }
        /// <summary>
        /// Returns true when it finishes; failures surface as exceptions and roll back the whole
        /// scope.
        /// </summary>
        public bool UpdateConnection(Framework.Models.Connection connection, SecuritySetting securitySetting = null)
        {
            // Loads the stored connection, including its query sources, as the baseline that the
            // incoming connection is compared with.
            var currentConnection = GetConnection(connection.Id, true);
            CollectQuerySourceCategoryIds(connection, currentConnection);
            // Flattens category-grouped query sources into single lists for the stored and
            // incoming states.
            var oldQuerySources = currentConnection.DBSource.QuerySources.SelectMany(c => c.QuerySources).ToList();
            var newQuerySources = connection.DBSource.QuerySources.SelectMany(c => c.QuerySources).ToList();
            // Clears the removal flag on every incoming source before the marking step runs, so no
            // stale value carries over.
            newQuerySources.ForEach(c => c.NeedRemoveClientKey = false);

            var changedClientKeyQuerySources = new List<QuerySource>();
            var removedClientKeyQuerySources = new List<QuerySource>();
            // The two empty lists are handed to MarkSelectedQuerySources before any write, and
            // every write below works from what they then hold.
            MarkSelectedQuerySources(connection, currentConnection, changedClientKeyQuerySources,
                removedClientKeyQuerySources);

            var transactionOption = new TransactionOptions
            {
                IsolationLevel = System.Transactions.IsolationLevel.RepeatableRead,
                Timeout = TimeSpan.FromMinutes(DefaultTimeSpanForTransaction)
            };

            // To keep atomic, insert/update all of things into DB within single transaction.
            using (var transactionScope = new TransactionScope(TransactionScopeOption.Required, transactionOption))
            {
                var affectedRows = Execute(Queries.UpdateConnection, connection);

                #region THE NEW QUERY SOURCES are UNSELECTED

                // Update the unselected query sources
                changedClientKeyQuerySources.ForEach(c => c.NeedKeepClientKey = true);
                // Dapper runs the command once for each list element, so an empty list executes
                // nothing.
                Execute(Queries.SetSelectedQuerySource, changedClientKeyQuerySources);


                // Delete all field associated to these deleted query sources
                Execute(Queries.DeleteQuerySourceFieldByPhysicalChange, changedClientKeyQuerySources.Select(c => new {Id = c.ClientMapKey, Id2 = c.ClientMapKey2}));

                // Reset back to unselect again
                removedClientKeyQuerySources.ForEach(c => c.NeedRemoveClientKey = true);
                // The same statement runs again, with NeedRemoveClientKey set on this second
                // list's sources.
                Execute(Queries.SetSelectedQuerySource, removedClientKeyQuerySources);

                #endregion

                #region THE OLD QUERY SOURCES are SELECTED


                //Update the selected query sources
                if (removedClientKeyQuerySources != null && removedClientKeyQuerySources.Count > 0)
                {
                    // Of the sources in the removal list, fetches the ids of those that have no
                    // stored fields.
                    List<Guid> removedNewIds = Query<Guid>(Queries.GetQuerySourceHasNoField(removedClientKeyQuerySources.Select(c => c.Id).ToList()));
                    if (removedNewIds != null && removedNewIds.Any())
                    {
                        List<Guid> existingRemovedIds = new List<Guid>();
                        var oldQuerySourcesFiltered = removedClientKeyQuerySources.Where(c => removedNewIds.Contains(c.Id)).ToList();

                        oldQuerySourcesFiltered.ForEach(c => existingRemovedIds.Add(c.Id));

                        // Keeps only fields with a real id that belong to sources with a real id;
                        // Guid.Empty marks items not yet stored.
                        var querySourceFieldInDBs = oldQuerySourcesFiltered
                            .Where(c => c.Id != Guid.Empty)
                            .SelectMany(c => c.QuerySourceFields)
                            .Where(c => c.Id != Guid.Empty)
                            .ToList();

                        if (querySourceFieldInDBs.Any())
                        {
                            // Check existing querySourceFields in new QuerySources before inserts
                            var oldQuerySourceFieldsInDb = Query<QuerySourceField>(Queries.GetQuerySourceFieldsByQuerySourceIds(oldQuerySourcesFiltered.Select(c => c.Id).ToList()));
                            var oldQuerySourceFieldIdExistingList = oldQuerySourceFieldsInDb.Where(x => x.Id != Guid.Empty).Select(x => x.Id).Distinct().ToList();
                            
                            // Added new addition from current query sources
                            oldQuerySourceFieldIdExistingList.AddRange(oldQuerySourcesFiltered.Where(x => x.Id != Guid.Empty).Select(x => x.Id).ToList());
                            // Flags each field for client-key removal before it is written.
                            querySourceFieldInDBs.ForEach(c => c.NeedRemoveClientKey = true);
                            AddQuerySourceFields(querySourceFieldInDBs);
                        }
                    }
                }

                // These steps run in this order inside the same scope, after the selection changes
                // above, so they see the updated rows and commit or roll back with them.
                UpdateQuerySourceFieldVisibility(removedClientKeyQuerySources, securitySetting);
                SaveConnectionQuerySource(currentConnection, connection);
                ResetQuerySource(connection, changedClientKeyQuerySources);
                ResetQuerySourceFieldsStatusOfUnselectedQuerySources(currentConnection);
                SyncRelationships(connection);

                // The delete runs only when there are changed sources, which avoids building the
                // SQL from an empty id list.
                if (changedClientKeyQuerySources.Count > 0)
                {
                    Execute(Queries.DeleteRelationshipOfUnselectedQuerySource(changedClientKeyQuerySources.Select(c => c.Id).ToList()));
                }

                #endregion

                #region UPDATE THE QUERY SOURCE NAME

                // Compares with the current culture, ignoring case, so renaming "Sales" to "sales"
                // leaves references alone.
                if (!currentConnection.Name.Equals(connection.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    // OriginalName must be set before RenameConnectionReferences runs, since it
                    // carries the old name.
                    connection.OriginalName = currentConnection.Name;
                    RenameConnectionReferences(connection);
                }

                #endregion
                // An exception anywhere above skips Complete, and disposing the scope rolls back
                // every write of this update.
                transactionScope.Complete();
            }

            return true;
        }

        public List<QuerySource> GetReportQuerySources(List<ReportConnectionParam> reportParams)
        {
            // Null or empty input returns an empty list without querying.
            if (reportParams == null || reportParams.Count == 0)
            {
                return new List<QuerySource>();
            }

            var dynamicParams = new DynamicParameters();
            var paramCounter = 0;
            var parameterNameList = new List<string>();
            // Parameter names are generated from a counter starting at 1. With two params, names
            // for 1 and 2 are created and bound to each param's ConnectionId, and Queries builds
            // SQL that refers to those names.
            reportParams.ForEach(c =>
            {
                paramCounter++;
                var parameterName = GenerateParameterName(paramCounter, ref dynamicParams);
                parameterNameList.Add(parameterName);
                dynamicParams.Add(parameterName, c.ConnectionId);
            });

            string sqlString = Queries.GetReportQuerySources(parameterNameList);
            return Query<QuerySource>(sqlString, dynamicParams);
        }

        public int CountVisibleConnection(Guid? tenantId)
        {
            // FirstOrDefault yields 0 if the query returns no row.
            return Query<int>(Queries.CountVisibleConnection, new {tenantId}).FirstOrDefault();
        }

        #endregion

        #region STTING MANAGEMENT

        public LicenseSetting GetLicenseSetting()
        {
            var licenseSettings = Query<LicenseSetting>(Queries.GetAllLicenseSetting);
            // Returns the first stored license setting, or null when none is stored.
            if (licenseSettings != null && licenseSettings.Any())
            {
                return licenseSettings.First();
            }

            return null;
        }

        public GlobalSetting GetGlobalSetting()
        {
            List<SystemSetting> systemSettings = Query<SystemSetting>(Queries.GetAllSystemSettings);
            return new GlobalSetting(systemSettings);
        }

        #endregion
        #region QUERY SOURCE

            public List<QuerySourceField> GetQuerySourceFields(Guid querySourceId)
        {
            return Query<QuerySourceField>(Queries.GetQuerySourceFieldByQuerySource, new {querySourceId});
        }

        public List<QuerySourceField> GetQuerySourceFields(List<Guid> querySourceIds)
        {
            // An empty list returns at once; the ids go into the SQL text built by Queries.
            if (!querySourceIds.Any())
            {
                return new List<QuerySourceField>();
            }
            return Query<QuerySourceField>(Queries.GetQuerySourceFieldsByQuerySource(querySourceIds));
        }

        public List<QuerySourceField> GetQuerySourceFields(Guid querySourceId, int type)
        {
            // isSummary is always sent as false here.
            return Query<QuerySourceField>(Queries.GetQuerySourceFieldByQuerySourceAndType, new { querySourceId , type, isSummary = false });
        }

        public QuerySourceInfo GetQuerySource(Guid querySourceId)
        {
            // Null when no query source matches the id.
            return Query<QuerySourceInfo>(Queries.GetQuerySourceById, new {querySourceId}).FirstOrDefault();
        }

        public QuerySource GetQuerySourceById(Guid querySourceId)
        {
            return Query<QuerySource>(Queries.GetQuerySource, new { querySourceId }).FirstOrDefault();
        }

        public List<QuerySource> GetQuerySourceByCategory(Guid? categoryId)
        {
            return Query<QuerySource>(Queries.GetQuerySourceByCategory, new {categoryId});
        }

        public int CountChangedQuerySource(string tenantId, List<int> physicalChange, List<int> approval, bool? selected)
        {
           
            // If tenantId is not a valid GUID, tenantIdUid stays Guid.Empty and the count runs
            // with that value.
            var parsed = Guid.TryParse(tenantId, out Guid tenantIdUid);
            // First throws when no row comes back, unlike the FirstOrDefault used in
            // CountVisibleConnection.
            return Query<int>(Queries.CountChangedQuerySource(physicalChange, approval, selected), new { tenantId = tenantIdUid }).First();
        }

        #endregion
    }

    #endregion
}
