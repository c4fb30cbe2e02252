/*
 * Gives background jobs a Unity container wired with a SQL server and database connections built
 * from per-task credentials. A job calls RegisterSQLConnectWithDelegates or
 * GetReplicatedDatabaseInfo, which run RegisterSQLConnect. GetCredentials first registers
 * credential-less connections so the delayed-execution credential manager can be configured, then
 * fetches the login; the server and connections are then registered again with that login. The
 * instance name and global configuration database name are read once and cached in static fields
 * shared by every job in the process. ReleaseCredentials hands the credentials back, and Dispose
 * disposes the container.
 */
using Microsoft.Practices.Unity;
using Sage.BISQL;
using Sage.BISQL.SecuredAccounts;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;
using VelreLor.DatabaseConnections.SQL;
using VelreLor.Mobile.CompanyInfoService;
using Sage.PersistentStorage.Interfaces;
using Sage.SQL;
using System;
using System.Configuration;
using System.Security.Principal;
using VelreLor.AccountingServiceConfiguration;

namespace VelreLor.WorkerEngineJobs.Common
{
    /// <summary>
    ///  Base Job
    /// </summary>
    public abstract class BaseJob : IDisposable
    {
        /// <summary>
        /// Registration name under which the global configuration database connection is stored as
        /// an ISQLConnection.
        /// </summary>
        private const string _GLOBALCONFIGDATABASE_NAMEDINSTANCE = "GLOBAL";
        /// <summary>
        /// These static caches are filled on first read; a failed read leaves them empty, so the
        /// next access tries again.
        /// </summary>
        private static string _DATABASEINSTANCE;
        private static string _GLOBALCONFIGDATABASE;

        public static string DATABASEINSTANCE
        {
            get
            {
                // The app setting "InstanceName" wins; only when it is missing or empty is the
                // name taken from Server_Extensions, and an empty result throws.
                if (string.IsNullOrEmpty(_DATABASEINSTANCE))
                {
                    var appConfigValue = ConfigurationManager.AppSettings["InstanceName"];
                    _DATABASEINSTANCE = !string.IsNullOrEmpty(appConfigValue) ? appConfigValue : Server_Extensions.GetIxvafenCREInstanceName();
                    if (string.IsNullOrEmpty(_DATABASEINSTANCE))
                    {
                        throw new InvalidOperationException(Strings.DatabaseInstanceNull);
                    }
                }

                return _DATABASEINSTANCE;
            }
        }

        public static string GLOBALCONFIGDATABASE
        {
            get
            {
                if (string.IsNullOrEmpty(_GLOBALCONFIGDATABASE))
                {
                    var appConfigValue = ConfigurationManager.AppSettings["GlobalConfigDatabaseName"];
                    // Falls back to the built-in default database name when the app setting is
                    // missing or empty.
                    _GLOBALCONFIGDATABASE = !string.IsNullOrEmpty(appConfigValue) ? appConfigValue : "PelraRoGlobalConfiguration"; // default value
                    if (string.IsNullOrEmpty(_GLOBALCONFIGDATABASE))
                    {
                        throw new InvalidOperationException(Strings.GlobalConfigurationDatabaseNull);
                    }
                }

                return _GLOBALCONFIGDATABASE;
            }
        }

        public static string GLOBALCONFIGDATABASE_NAMEDINSTANCE => _GLOBALCONFIGDATABASE_NAMEDINSTANCE;

        /// <summary>
        /// IUnityContainer
        /// </summary>
        public IUnityContainer _container { get; }

        /// <summary>
        /// default constructor is used to create HangFire jobs.
        /// HangFire uses reflection to create exact instance of job.
        /// </summary>
        protected BaseJob()
        {
            // HangFire builds jobs through this constructor, so each job instance owns a fresh
            // container.
            _container = new UnityContainer();
        }

        /// <summary>
        /// Inject the unity container for testing
        /// </summary>
        /// <param name="container"></param>
        protected BaseJob(IUnityContainer container)
        {
            _container = container;
        }

        public void Dispose()
        {
            // Disposes the container whichever constructor supplied it, including one injected for
            // testing.
            _container?.Dispose();
        }

        /// <summary>
        /// Validate the Context
        /// </summary>
        /// <param name="context">Job context with login and password.</param>
        protected virtual void ValidateContext(IJobRequestContext context)
        {
            // Both checks throw ArgumentNullException; the second also fires for a database name
            // that is blank or only whitespace.
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context is required.");
            }

            if (string.IsNullOrWhiteSpace(context.DatabaseName))
            {
                throw new ArgumentNullException(nameof(context.DatabaseName), "Database name is required.");
            }
        }

        /// <summary>
        /// Get Replicated Database info
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        protected ReplicatedDatabase GetReplicatedDatabaseInfo(IJobRequestContext context)
        {
            // This sets up credentials and connections; the repeat inside
            // RegisterSQLConnectWithDelegates then returns early because the credential manager is
            // already registered.
            RegisterSQLConnect(context);
            ValidateContext(context);

            // The delegate registers the company info service into the wired container, and the
            // next line resolves that service.
            RegisterSQLConnectWithDelegates(context, () => { ReportServiceConfiguration.CompanyInfoService(_container); });
            return _container.Resolve<ICompanyInfoService>().GetDatabaseByDatabaseNameForCurrentUser(context.DatabaseName);
        }

        #region SQL Data connection methods

        /// <summary>
        /// Create IServer & other  data connections and registers into _container .
        /// Then executes the passed action.
        /// </summary>
        /// <param name="request">Job request with login and password.</param>
        /// <param name="action"></param>
        /// <param name="requiredTypes">is not used because CRE does not use Unity to retrieve SqlConnection</param>
        protected virtual void RegisterSQLConnectWithDelegates(IJobRequestContext request, Action action, params string[] requiredTypes)
        {
            // Connections are registered before the action runs, so services the action configures
            // can resolve them.
            RegisterSQLConnect(request);
            action();
        }

        /// <summary>
        ///  Register SqlConnection without any Repository needs
        /// </summary>
        /// <param name="request"></param>
        /// <param name="action"></param>
        protected virtual void RegisterSQLConnectWithDelegates(IJobRequestContext request, Action action)
        {
            RegisterSQLConnect(request);
            action();
        }

        /// <summary>
        /// Create IServer & other  data connections and registers into _container .
        /// </summary>
        /// <param name="context">Job request with login and password.</param>
        protected virtual void RegisterSQLConnect(IJobRequestContext context)
        {
            // The first IServer comes from SecuredAccountManager and is registered only if no
            // IServer exists yet.
            if (!_container.IsRegistered<IServer>())
            {
                _container.RegisterInstance((IServer)SecuredAccountManager.GetServerForHangFire(DATABASEINSTANCE));
            }

            // A registered credential manager shows that credentials and connections were already
            // set up for this container, so later calls return here and keep the existing
            // registrations.
            if (_container.IsRegistered<IDelayedExecutionTaskCredentialManager>())
            {
                return;
            }

            // Must run before the lines below, because they read _companyCredentials, which this
            // call sets.
            GetCredentials(context);

            // Registering this credentialed server replaces the IServer registered above, because
            // Unity keeps the latest unnamed instance for a type.
            Server server = Server_Extensions.GetServer(DATABASEINSTANCE, _companyCredentials.Login, _companyCredentials.Password);
            _container.RegisterInstance((IServer)server);
            var connection = new SQLConnect()
            {
                Database = context.DatabaseName,
                User = _companyCredentials.Login,
                Password = _companyCredentials.Password
            };

            // Replaces the credential-less ISQLConnection that GetCredentials registered for the
            // same database.
            _container.RegisterInstance<ISQLConnection>(connection);
            var globalImportConnection = new SQLConnect()
            {
                Database = GLOBALCONFIGDATABASE,
                User = _companyCredentials.Login,
                Password = _companyCredentials.Password
            };
            // The same global connection is registered under the "GLOBAL" name as ISQLConnection
            // and also as IConfigSQLConnection, so both lookups get the credentialed instance.
            _container.RegisterInstance(GLOBALCONFIGDATABASE_NAMEDINSTANCE, (ISQLConnection)globalImportConnection);
            _container.RegisterInstance<IConfigSQLConnection>(globalImportConnection);
        }

        #endregion

        #region DelayedExecutionTaskCredentialManager methods
        /// <summary>
        /// Set by GetCredentials and read by RegisterSQLConnect; it holds the last credentials
        /// fetched on this job instance.
        /// </summary>
        private Server.Credentials _companyCredentials;

        /// <summary>
        /// Get Credentials
        /// </summary>
        /// <param name="context"></param>
        protected void GetCredentials(IJobRequestContext context)
        {
            if (!_container.IsRegistered<IDelayedExecutionTaskCredentialManager>())
            {
                // These connections carry only a database name and no user or password; they let
                // the credential manager be configured before any credentials exist.
                var connection = new SQLConnect()
                {
                    Database = context.DatabaseName,
                };

                _container.RegisterInstance<ISQLConnection>(connection);
                var globalImportConnection = new SQLConnect()
                {
                    Database = GLOBALCONFIGDATABASE,
                };
                _container.RegisterInstance(GLOBALCONFIGDATABASE_NAMEDINSTANCE, (ISQLConnection)globalImportConnection);
                // Registers the credential manager into the container, which also makes later
                // RegisterSQLConnect calls return early.
                ReportServiceConfiguration.DelayedExecutionTaskCredentialManager(_container);
            }
            var crManager = _container.Resolve<IDelayedExecutionTaskCredentialManager>();
            // Credentials are looked up by the task credential id carried in the context.
            _companyCredentials = crManager.GetCredentials(context.DelayedTaskExecutionCredentialsId, false);
        }

        /// <summary>
        /// Release Credentials
        /// </summary>
        /// <param name="context"></param>
        protected void ReleaseCredentials(IJobRequestContext context)
        {
            // The credential manager is configured again before it is resolved, rather than
            // relying on GetCredentials having registered it.
            ReportServiceConfiguration.DelayedExecutionTaskCredentialManager(_container);
            var crManager = _container.Resolve<IDelayedExecutionTaskCredentialManager>();
            // Disposes the credentials for the same credential id that GetCredentials used.
            crManager.DisposeCredentials(context.DelayedTaskExecutionCredentialsId, false);
        }
        #endregion
    }
}
