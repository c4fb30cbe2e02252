/*
 * A base Web API controller that reads the caller's credentials token, target database and
 * named-file choices from request headers, and registers SQL, Pervasive and named-file services
 * into a Unity container on demand. Most Register methods check IsRegistered first, so repeated
 * calls during one controller's life reuse what is already there. Order matters: the company SQL
 * connection must exist before the named-file setup resolves it, and the Pervasive connection is
 * built after the company info service has looked up the user's replicated database. Static
 * settings for the SQL instance and the global configuration database come from app settings. The
 * ErrorResult overloads turn exceptions into action results with a status code.
 */
using Sage.BISQL;
using Sage.BISQL.SecuredAccounts;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingServiceConfiguration;
using VelreLor.DatabaseConnection;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.DatabaseConnections.SQL;
using VelreLor.Mobile.CompanyInfoService;
using VelreLor.Mobile.WebAPI.Helpers;
using VelreLor.Mobile.WebAPI.Properties;
using VelreLor.WorkerEngineClient.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.PersistentStorage.Interfaces;
using Sage.MINOVIO.DataConnectionProvider;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Web;
using System.Web.Http;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using HttpException = System.Web.HttpException;
using TargetInvocationException = System.Reflection.TargetInvocationException;

namespace VelreLor.Mobile.WebAPI.Controllers
{
    public abstract partial class BaseApiController : ApiController
    {
        /// <summary>
        /// Set only by the two-argument constructor; when null,
        /// ValidateNamedFileHeaderAndConfigureNamedFiles resolves both from _container instead.
        /// </summary>
        readonly INamedFileHelper _namedFileHelper;
        readonly INamedFileDictionary _namedFileDictionary;

        /// <summary>
        /// Registration name for the global configuration ISQLConnection, so it can sit in the
        /// container beside the unnamed per-company connection.
        /// </summary>
        const string _GLOBALCONFIGDATABASE_NAMEDINSTANCE = "GLOBAL";
        /// <summary>
        /// Static, so it is shared by every controller instance and request; it is filled from the
        /// InstanceName app setting or through the DATABASEINSTANCE setter.
        /// </summary>
        static string _DATABASEINSTANCE;
        /// <summary>
        /// Default name, replaced by the GlobalConfigDatabaseName app setting only when that
        /// setting is non-empty.
        /// </summary>
        static string _GLOBALCONFIGDATABASE = "PelraRoGlobalConfiguration";
        private IRequestContext _requestContext;

        /// <summary>
        /// Runs once, before the type is first used; missing or empty settings leave the field
        /// defaults untouched.
        /// </summary>
        static BaseApiController()
        {
            string instanceName = ConfigurationManager.AppSettings["InstanceName"];
            string globalConfigDatabaseName = ConfigurationManager.AppSettings["GlobalConfigDatabaseName"];
            if (!string.IsNullOrEmpty(instanceName))
            {
                _DATABASEINSTANCE = instanceName;
            }
            if (!string.IsNullOrEmpty(globalConfigDatabaseName))
            {
                _GLOBALCONFIGDATABASE = globalConfigDatabaseName;
            }
        }

        /// <summary>
        /// Each controller instance gets its own container, and Dispose disposes it, so
        /// registrations made here last only as long as this controller.
        /// </summary>
        protected BaseApiController()
        {
            _container = new UnityContainer();
        }

        protected BaseApiController(INamedFileHelper namedFileHelper, INamedFileDictionary namedFileDictionary)
        {
            _namedFileHelper = namedFileHelper ?? throw new ArgumentNullException(nameof(namedFileHelper));
            _namedFileDictionary = namedFileDictionary ?? throw new ArgumentNullException(nameof(namedFileDictionary));
        }

        /// <summary>
        /// Accepts a ready container; types already registered in it are reused, because the
        /// Register methods skip anything IsRegistered reports.
        /// </summary>
        protected BaseApiController(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Dispose sets this to null after disposing the container.
        /// </summary>
        [CLSCompliant(false)]
        public IUnityContainer _container { get; private set; }


        /// <summary>
        /// Named instance used for SQL database settings.
        /// </summary>
        public static string DATABASEINSTANCE
        {
            // When the field is empty, for example after the setter assigned null, the app setting
            // is read again; if it is still empty an InvalidOperationException is thrown, so
            // RegisterServer never receives an empty instance name.
            get
            {
                if (string.IsNullOrEmpty(_DATABASEINSTANCE))
                {
                    string instanceName = ConfigurationManager.AppSettings["InstanceName"];
                    if (!string.IsNullOrEmpty(instanceName))
                    {
                        _DATABASEINSTANCE = instanceName;
                    }
                    if (string.IsNullOrEmpty(_DATABASEINSTANCE))
                    {
                        throw new InvalidOperationException(VelreLor.Mobile.WebAPI.Properties.ValidationMessages.DatabaseInstanceNull);
                    }
                }
                return _DATABASEINSTANCE;
            }
            set
            {
                _DATABASEINSTANCE = value;
            }
        }

        /// <summary>
        /// Database name used for the global configuration database connection.
        /// </summary>
        public static string GLOBALCONFIGDATABASE
        {
            get
            {
                // Unlike DATABASEINSTANCE, this getter does not throw; it returns whatever the
                // field holds once the fallback read is done.
                if (string.IsNullOrEmpty(_GLOBALCONFIGDATABASE))
                {
                    string globalConfigDatabaseName = ConfigurationManager.AppSettings["GlobalConfigDatabaseName"];
                    if (!string.IsNullOrEmpty(globalConfigDatabaseName))
                    {
                        _GLOBALCONFIGDATABASE = globalConfigDatabaseName;
                    }
                }
                return _GLOBALCONFIGDATABASE;
            }
        }

        public static string GLOBALCONFIGDATABASE_NAMEDINSTANCE
        {
            get
            {
                return _GLOBALCONFIGDATABASE_NAMEDINSTANCE;
            }
        }

        /// <summary>
        /// Retrieves the token from the request headers.
        /// </summary>
        protected Guid AuthorizationToken
        {
            get
            {
                // Header keys are compared with ==, which is ordinal and case-sensitive; when no
                // header matches, FirstOrDefault gives a default pair whose Value is null, which
                // the null-conditional on the next line handles.
                KeyValuePair<String, IEnumerable<String>> kvp = Request.Headers.FirstOrDefault(kvpair => kvpair.Key == "X-Credentials");
                IEnumerable<string> values = kvp.Value;
                string token = values?.FirstOrDefault();
                // A missing or malformed token does not throw; TryParse leaves authToken at its
                // default, and that value is returned.
                Guid.TryParse(token, out var authToken);
                return authToken;
            }
        }

        /// <summary>
        /// Gets the authentication details for the request token.
        /// </summary>
        protected AuthorizationDTO Authorization => CredentialsHelper.GetDetails(AuthorizationToken);
        
        /// <summary>
        /// The finally clears the property even if the container's Dispose throws, so a second
        /// Dispose call does not dispose the container again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_container != null)
            {
                try
                {
                    _container.Dispose();
                }
                finally
                {
                    _container = null;
                }
            }
            base.Dispose(disposing);
        }

        protected IRequestContext HttpRequestContext
        {
            get
            {
                // Built from the headers on first access and then cached for this controller
                // instance, so later reads return the same context.
                if (_requestContext == null)
                {
                    _requestContext = new RequestContext
                    {
                        DatabaseName = DatabaseNameHeader,
                        FileNameDictionary = FileNameDictionaryHeader
                    };
                }
                return _requestContext;
            }
        }

        protected string DatabaseNameHeader
        {
            get
            {
                // When X-DatabaseName is present the query string is ignored; with no header and
                // no databaseName query pair the result stays an empty string.
                string result = string.Empty;
                IEnumerable<string> headerValues;
                Request.Headers.TryGetValues("X-DatabaseName", out headerValues);

                if (headerValues == null)
                {
                    foreach (KeyValuePair<string, string> val in Request.GetQueryNameValuePairs())
                    {
                        // The loop keeps overwriting, so the last match wins: for
                        // ?databaseName=A&databaseName=B the result is "B".
                        if (val.Key == "databaseName") { result = val.Value; }
                    }
                }
                else
                {
                    result = headerValues.FirstOrDefault();
                }
                return result;
            }
        }

        /// <summary>
        /// Virtual so derived controllers can add checks; a whitespace-only DatabaseName is
        /// rejected the same way as null.
        /// </summary>
        protected virtual void ValidateContext(IRequestContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context", VelreLor.Mobile.WebAPI.Properties.ValidationMessages.RequestContextRequired);
            }

            if (string.IsNullOrWhiteSpace(context.DatabaseName))
            {
                throw new ArgumentNullException("DatabaseName", VelreLor.Mobile.WebAPI.Properties.ValidationMessages.RequestDatabaseNameRequired);
            }
        }

        /// <summary>
        /// Null data gives a 200 with no body; otherwise the value is wrapped in an object with a
        /// single data property, so OkResult(5) serializes as {"data":5}.
        /// </summary>
        protected IHttpActionResult OkResult<T>(T data)
        {
            if (data == null)
            {
                return Ok();
            }

            return Ok(new
            {
                data
            });
        }

        protected IHttpActionResult ErrorResult(HttpException ex)
        {
            // The HTTP code is cast directly to the enum; an HttpException carrying 404 becomes
            // HttpStatusCode.NotFound.
            HttpStatusCode code = (HttpStatusCode)ex.GetHttpCode();

            return ErrorResult(ex, code);
        }

        protected IHttpActionResult ErrorResult(TargetInvocationException ex)
        {
            if (ex.InnerException != null)
            {
                // Only one level is unwrapped, and InnerException has the static type Exception,
                // so overload resolution picks the 500 overload even when the inner exception is
                // an HttpException.
                return ErrorResult(ex.InnerException);
            }

            // The cast selects the general overload; without it the call would resolve back to
            // this method.
            return ErrorResult((Exception)ex);
        }

        protected IHttpActionResult ErrorResult(Exception ex)
        {
            return ErrorResult(ex, HttpStatusCode.InternalServerError);
        }

        /// <summary>
        /// Only the first call for a container contacts SecuredAccountManager; reading
        /// DATABASEINSTANCE here can throw when no instance name is configured.
        /// </summary>
        protected virtual void RegisterServer(IUnityContainer container)
        {
            if (!container.IsRegistered<IServer>())
            {
                var server = SecuredAccountManager.GetServerForMobile(DATABASEINSTANCE, AuthorizationToken);
                container.RegisterInstance<IServer>(server);
            }
        }

        /// <summary>
        /// RegisterSQLConnect must run before RegisterSQLNameFileConfiguration, which resolves
        /// ISQLConnection; serviceConfigurationAction runs only after the Pervasive connection has
        /// been registered.
        /// </summary>
        protected void RegisterHybridConnectAndDelegateService(IRequestContext context, Action serviceConfigurationAction, params string[] requiredTypes)
        {
            ReportServiceConfiguration.CompanyInfoService(_container);
            ServiceConfiguration.PervasiveTransactionFactory(_container);

            RegisterSQLConnect(context);
            RegisterSQLNameFileConfiguration(context, requiredTypes);
            RegisterPervasiveConnectWithDelegates(context, serviceConfigurationAction);
        }
        
        /// <summary>
        /// The same sequence without named-file checks or a callback; the Pervasive step still
        /// registers an empty-requirement named-file setup through CreatePervasiveConnectionObject.
        /// </summary>
        protected virtual void RegisterHybridConnect(IRequestContext context)
        {
            ReportServiceConfiguration.CompanyInfoService(_container);
            ServiceConfiguration.PervasiveTransactionFactory(_container);

            RegisterSQLConnect(context);
            RegisterPervasiveConnect(context);
        }

        protected virtual void RegisterSQLConnectWithDelegates(IRequestContext context, Action action, params string[] requiredTypes)
        {
            // The action runs last, so it can resolve the connections and named-file services
            // registered just before it.
            RegisterSQLConnect(context);
            RegisterSQLNameFileConfiguration(context, requiredTypes);
            action.Invoke();
        }

        protected virtual void RegisterSQLConnectWithDelegates(IRequestContext context, Action action)
        {
            RegisterSQLConnect(context);
            // With no required types, no header is demanded and nothing is copied into the named
            // file dictionary, though the services are still registered.
            RegisterSQLNameFileConfiguration(context, Array.Empty<string>());
            action.Invoke();
        }

        /// <summary>
        /// Two guarded registrations: the unnamed company connection takes the context's database
        /// name from the first call only, and the named global connection points at
        /// GLOBALCONFIGDATABASE.
        /// </summary>
        protected virtual void RegisterSQLConnect(IRequestContext context)
        {
            if (!_container.IsRegistered<ISQLConnection>())
            {
                SQLConnect sqlconnect = new SQLConnect
                {
                    Database = context.DatabaseName
                };
                _container.RegisterInstance<ISQLConnection>(sqlconnect);
            }
            if (!_container.IsRegistered<ISQLConnection>(GLOBALCONFIGDATABASE_NAMEDINSTANCE))
            {
                SQLConnect sqlconnect = new SQLConnect
                {
                    Database = GLOBALCONFIGDATABASE
                };
                _container.RegisterInstance<ISQLConnection>(GLOBALCONFIGDATABASE_NAMEDINSTANCE, sqlconnect);
                // The same SQLConnect instance is also exposed as IConfigSQLConnection, so both
                // lookups share one object.
                _container.RegisterInstance<IConfigSQLConnection>(sqlconnect);
            }
        }

        protected virtual void RegisterPervasiveConnectWithDelegates(IRequestContext context, Action action)
        {
            RegisterPervasiveConnect(context);
            action.Invoke();
        }

        protected void RegisterPervasiveConnect(IRequestContext context)
        {
            // Authorization calls CredentialsHelper.GetDetails with the header token every time it
            // is read.
            RegisterPervasiveConnect(context.DatabaseName, Authorization);
        }

        private void RegisterPervasiveConnect(string databaseName, AuthorizationDTO auth)
        {
            // The whole creation path, including the database lookup, runs only once per
            // container; the current user provider is registered with a per-request lifetime.
            if (!_container.IsRegistered<IPervasiveConnect>())
            {
                PervasiveConnect pervasivconnect = CreatePervasiveConnectionObject(databaseName, auth);
                _container.RegisterInstance<IPervasiveConnect>(pervasivconnect);
                _container.RegisterInstance<ICurrentUserProvider>(
                    new CurrentUserProvider { CurrentUser = auth.IxvafenCREUser }, new PerRequestLifetimeManager());
            }
        }

        protected PervasiveConnect CreatePervasiveConnectionObject(string databaseName, AuthorizationDTO auth)
        {
            // Validation and the SQL and company info registrations must happen before
            // ICompanyInfoService can be resolved; this path registers the named-file services
            // without requiring any type.
            ValidateContext(HttpRequestContext);
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => ReportServiceConfiguration.CompanyInfoService(_container));

            // The lookup uses the databaseName argument rather than the context; a null result
            // means no matching database for the current user and ends in a plain Exception.
            ReplicatedDatabase dbFolder = _container.Resolve<ICompanyInfoService>().GetDatabaseByDatabaseNameForCurrentUser(databaseName);
            if (dbFolder == null)
                throw new Exception("CreatePervasiveConnectionObject: dbFolder Null!");

            // Pervasive Connect to company database.
            RegisterDataConnectionProvider(auth, dbFolder);
            // Both steps register factories, not instances; within one HTTP request the
            // PerRequestLifetimeManager keeps a single object built from the captured auth and
            // dbFolder.
            RegisterDataFolder(auth, dbFolder);
            if (_container.IsRegistered<INamedFileDictionary>())
            {
                // The dictionary passed here is the one filled from the named-file headers, so the
                // connection sees the file names the request chose.
                return new PervasiveConnect(_container.Resolve<INamedFileDictionary>(), auth.IxvafenCREUser, auth.IxvafenCREPasswordToken, dbFolder.DataFolderPath);
            }
            return new PervasiveConnect(auth.IxvafenCREUser, auth.IxvafenCREPasswordToken, dbFolder.DataFolderPath);
        }

        private void RegisterDataFolder(AuthorizationDTO auth, ReplicatedDatabase dbFolder)
        {
            _container.RegisterType<IVirtualDataFolder, DataFolder>(
                new PerRequestLifetimeManager(),
                new InjectionFactory(c => CreateDataFolder(auth, dbFolder)
            ));
        }

        private object CreateDataFolder(AuthorizationDTO auth, ReplicatedDatabase dbFolder)
        {
            // Uses the same path and credentials as the PervasiveConnect, with shared cursors.
            return new DataFolder(dbFolder.DataFolderPath, CursorMode.Shared, auth.IxvafenCREUser, auth.IxvafenCREPasswordToken);
        }

        private void RegisterDataConnectionProvider(AuthorizationDTO auth, ReplicatedDatabase dbFolder)
        {
            _container.RegisterType<IDataConnectionProvider, DataConnectionProvider>(
                new PerRequestLifetimeManager(),
                new InjectionFactory(c => CreateDataConnectionProvider(auth, dbFolder)
            ));
        }

        private object CreateDataConnectionProvider(AuthorizationDTO auth, ReplicatedDatabase dbFolder)
        {
            SecureString securePwd = new SecureString();
            // The token is copied into the SecureString one character at a time, since
            // SecureString has no constructor taking a string.
            foreach (char c in auth.IxvafenCREPasswordToken)
            {
                securePwd.AppendChar(c);
            }
            
            return new DataConnectionProvider(auth.IxvafenCREUser, securePwd, dbFolder.DataFolderPath);
        }

        /// <summary>
        /// The SQL and company info registrations come first because resolving ICompanyInfoService
        /// depends on them; a user without access gets a 400 whose message includes the database
        /// name.
        /// </summary>
        protected virtual void ValidateDatabase(string databaseName)
        {
            RegisterSQLConnectWithDelegates(HttpRequestContext, () => ReportServiceConfiguration.CompanyInfoService(_container));

            if (!_container.Resolve<ICompanyInfoService>().DoesUserHaveAccessToDatabase(databaseName))
            {
                var message = new HttpResponseMessage(HttpStatusCode.BadRequest)
                {
                    Content = new StringContent(string.Format(CultureInfo.CurrentCulture, VelreLor.Mobile.WebAPI.Properties.ValidationMessages.DatabaseDoesNotExist, databaseName))
                };

                throw new HttpResponseException(message);
            }
        }

        /// <summary>
        /// The parameter hides the _container property, so registration goes into the container
        /// passed in; unlike RegisterSQLConnect, IConfigSQLConnection is not registered here.
        /// </summary>
        protected virtual void RegisterGlobalSQLConnect(IUnityContainer _container)
        {
            // register SQLConnection for GLOBALCONFIGDATABASE for the Activity Log Infrastructure
            if (!_container.IsRegistered<ISQLConnection>(_GLOBALCONFIGDATABASE_NAMEDINSTANCE))
            {
                SQLConnect sqlconnect = new SQLConnect
                {
                    Database = GLOBALCONFIGDATABASE
                };
                _container.RegisterInstance<ISQLConnection>(_GLOBALCONFIGDATABASE_NAMEDINSTANCE, sqlconnect);
            }
        }

        protected void ExecuteInPervasiveTransaction(Action action)
        {
            // Adapts a void action to the generic overload by returning true, a result that is
            // then discarded.
            ExecuteInPervasiveTransaction<bool>(() =>
            {
                action.Invoke();
                return true;
            });
        }

        string FirstLetterToUpperCase(string str)
        {
            if (str == null)
                return null;

            // For example "abc" becomes "Abc"; a single character such as "a" is uppercased whole
            // and becomes "A".
            if (str.Length > 1)
                return char.ToUpper(str[0], CultureInfo.InvariantCulture) + str.Substring(1);

            return str.ToUpper(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Registers the named file services in the container and configures the requested named files.
        /// </summary>
        protected virtual void RegisterSQLNameFileConfiguration(IRequestContext request, params string[] requiredTypes)
        {
            // Only the first call creates the helper and dictionary; it needs ISQLConnection
            // already registered and calls RegisterServer, which depends on the token and
            // DATABASEINSTANCE.
            if (!_container.IsRegistered<INamedFileDictionary>())
            {
                ISQLConnection connect = _container.Resolve<ISQLConnection>();
                RegisterServer(_container);
                IServer server = _container.Resolve<IServer>();
                INamedFileHelper namedFileHelper = new NamedFileHelper(connect, server);
                INamedFileDictionary namedFileDictionary = new NamedFileDictionary();
                _container.RegisterInstance<INamedFileHelper>(namedFileHelper);
                // The type argument is inferred from the variable's static type, so this registers
                // the instance as INamedFileDictionary.
                _container.RegisterInstance(namedFileDictionary);
            }

            // Runs on every call, even when the services already existed, so each call validates
            // its own required types.
            ValidateNamedFileHeaderAndConfigureNamedFiles(requiredTypes);
        }

        /// <summary>
        /// Validates request.FileNameDictionary and configures the NamedFileProvider, ensuring all required types exist.
        /// </summary>
        protected void ValidateNamedFileHeaderAndConfigureNamedFiles(params string[] requiredTypes)
        {
            // Instances passed to the constructor take precedence over container registrations.
            INamedFileHelper helper = _namedFileHelper ?? _container.Resolve<INamedFileHelper>();
            INamedFileDictionary namedFileDictionary = _namedFileDictionary ?? _container.Resolve<INamedFileDictionary>();

            List<string> fileTypesChecked = new List<string>();
            List<string> fileTypesMissing = new List<string>();
            // First pass: only required types that the server reports as checked count; for each
            // of them a header must exist. If MASTER.PRM is required and checked but X-PRMFileName
            // is absent, an ArgumentException naming MASTER.PRM follows.
            foreach (var fileType in requiredTypes)
            {
                if (helper.AskFileChecked(fileType))
                {
                    fileTypesChecked.Add(fileType);
                    if (!HttpRequestContext.FileNameDictionary.ContainsKey(fileType))
                    {
                        fileTypesMissing.Add(fileType);
                    }
                }
            }
            if (fileTypesMissing.Any())
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingCore.Properties.ValidationMessages.NameFilesInputRequired, string.Join(", ", fileTypesMissing)));
            }

            List<Tuple<string, int>> fileTypesMatchedDescriptors = new List<Tuple<string, int>>();
            foreach (string key in HttpRequestContext.FileNameDictionary.Keys)
            {
                // Keys come from FileNameDictionaryHeader and all have one dot, so "MASTER.PRM"
                // splits into "MASTER" and extension "PRM".
                string[] fileSplit = key.Split('.');
                if (fileSplit.Length != 2)
                { // if not size 2 then there is no extension
                    throw new ArgumentException(VelreLor.AccountingCore.Properties.ValidationMessages.InvalidFormat);
                }
                string extension = fileSplit[1];
                var extensionFiles = helper.GetNamedFilesByExtension(extension);
                // Equals here is ordinal and case-sensitive, while the file-name match on the next
                // lines ignores case.
                bool isTypeRequested = fileTypesChecked.Any(x => x.Equals(key));
                bool hasFileName = string.IsNullOrEmpty(HttpRequestContext.FileNameDictionary[key]) == false;
                bool isNamedFile = extensionFiles.Any(x => x.Equals(HttpRequestContext.FileNameDictionary[key], StringComparison.CurrentCultureIgnoreCase));
                // A header value is copied into the named file dictionary only when its type was
                // requested, the type is checked on the server, and the supplied file name matches
                // a named file for that extension, compared without case.
                if (isTypeRequested && hasFileName && isNamedFile)
                {// add file to named file provider
                    Tuple<string, int> descriptor;
                    // Each key maps to a fixed descriptor pair, and that pair is the key used in
                    // the named file dictionary.
                    switch (key)
                    {
                        case "SYSTEM.PRS":
                            descriptor = new Tuple<string, int>("SYSTEM.PRS", 0);
                            break;
                        case "MASTER.PRM":
                            descriptor = new Tuple<string, int>("MASTER.PRM", 0);
                            break;
                        case "NEW.JCT":
                            descriptor = new Tuple<string, int>("NEW.JCT", 1);
                            break;
                        case "NEW.PRT":
                            descriptor = new Tuple<string, int>("NEW.PRT", 1);
                            break;
                        default: // not expected to get here, as anything outside of named files would have failed at this point
                            throw new ArgumentException(VelreLor.AccountingCore.Properties.ValidationMessages.InvalidFormat);
                    }
                    // The indexer overwrites any entry for the same descriptor, so repeated calls
                    // replace values rather than adding duplicates.
                    namedFileDictionary[descriptor] = HttpRequestContext.FileNameDictionary[key];
                    fileTypesMatchedDescriptors.Add(descriptor);
                }
            }

            // determine if all requested files were valid and matched
            List<string> fileTypesMissingDescriptor = new List<string>();
            // Third pass: a checked type whose header value was empty or not among the server's
            // named files for that extension is reported here. For example, MASTER.PRM with
            // "Other.prm" not listed leads to an InvalidOperationException, not the earlier
            // ArgumentException.
            foreach (string type in fileTypesChecked)
            {
                var typeMatch = fileTypesMatchedDescriptors.Find(k => k.Item1 == type);
                if (typeMatch == null || !namedFileDictionary.ContainsKey(typeMatch))
                {
                    fileTypesMissingDescriptor.Add(type);
                }
            }
            if (fileTypesMissingDescriptor.Any())
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, VelreLor.AccountingCore.Properties.ValidationMessages.NamedFilesFailedToRegister, string.Join(", ", fileTypesMissingDescriptor)));
            }
        }

        protected IDictionary<string, string> FileNameDictionaryHeader
        {
            get
            {
                // A new dictionary is built on every access; only headers that are present become
                // keys, and only the first value of a repeated header is kept.
                ConcurrentDictionary<string, string> result = new ConcurrentDictionary<string, string>();
                IEnumerable<string> headerValues;

                Request.Headers.TryGetValues("X-PRMFileName", out headerValues);
                if (headerValues != null) { result.TryAdd("MASTER.PRM", headerValues.FirstOrDefault()); }
                Request.Headers.TryGetValues("X-PRSFileName", out headerValues);
                if (headerValues != null) { result.TryAdd("SYSTEM.PRS", headerValues.FirstOrDefault()); }

                Request.Headers.TryGetValues("X-JCTNewFileName", out headerValues);
                if (headerValues != null) { result.TryAdd("NEW.JCT", headerValues.FirstOrDefault()); }
                Request.Headers.TryGetValues("X-PRTNewFileName", out headerValues);
                if (headerValues != null) { result.TryAdd("NEW.PRT", headerValues.FirstOrDefault()); }

                return result;
            }
        }

        protected string QueueJobForWorkerEngine(Expression<Action> jobExpression, Sage.SQL.Server server)
        {
            // A new worker engine client is made for each call; the expression is handed over
            // without being invoked here, and the returned job id is passed back to the caller.
            IBackgroundOperation backgroundOperation = new VelreLor.WorkerEngineClient.WorkerEngineClient(server);
            var jobId = backgroundOperation.QueueOperation(jobExpression);
            return jobId;
        }

        [CLSCompliant(false)]
        protected ReplicatedDatabase GetReplicatedDatabaseInfo(IRequestContext context)
        {
            // The lookup uses the context's database name and returns the service's result as it
            // is.
            RegisterSQLConnect(context);
            ValidateContext(context);
            RegisterSQLConnectWithDelegates(context, () => ReportServiceConfiguration.CompanyInfoService(_container));
            return _container.Resolve<ICompanyInfoService>().GetDatabaseByDatabaseNameForCurrentUser(context.DatabaseName);
        }
    }
}
