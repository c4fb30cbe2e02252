/*
 * Builds the Unity registrations this API needs on top of its other ones, and most of them depend
 * on the current HTTP request. Request-scoped factories read the X-Credentials header and turn it
 * into user and password details through CredentialsHelper. They read the database name from the
 * X-DatabaseName header or the databaseName request value, and map that name to a data folder
 * through ICompanyService. The data connection provider, the connection wrapper and the data
 * folder are built from those values once per request, and the wrapper resolves the provider from
 * the container, so it gets that request's single instance. Named registrations tie specific
 * implementations together, such as each field report entity to its own audit repository and the
 * payroll interface chain to its own validators and prefill services.
 */
using System;
using System.Globalization;
using System.Security;
using System.Web;

using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.AB.Interfaces;
using VelreLor.AccountingServices.ApplicationSettings.Interfaces;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.Company;
using VelreLor.AccountingServices.EQ;
using VelreLor.AccountingServices.EQ.Interfaces;
using VelreLor.AccountingServices.Interfaces.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Interfaces.Service.PJ.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingServices.Interfaces.Services.PJ;
using VelreLor.AccountingServices.MetaData;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces;
using VelreLor.AccountingServices.PR.Interfaces.Services;
using VelreLor.AccountingServices.PR.Interfaces.Services.Prefill;
using VelreLor.AccountingServices.Services.JC.Validator;
using VelreLor.AccountingServices.Services.PJ;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.BusinessProcess.DocumentContacts;
using VelreLor.AccountingServices.Services.PJ.Logging;
using VelreLor.AccountingServices.Services.PJ.Validator;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Repositories;
using VelreLor.DatabaseConnection;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.DppApi.Authentication;
using VelreLor.TimeEntryServices.Interfaces;
using VelreLor.TimeEntryServices.Interfaces.Helper;
using VelreLor.TimeEntryServices.Interfaces.Services;
using VelreLor.TimeEntryServices.Interfaces.Validators;
using VelreLor.TimeEntryServices.Services;
using VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Services;
using VelreLor.TimeEntryServices.Transactions.Interface_Transactions.Validators;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using Sage.Logging;
using Sage.MINOVIO.DataConnectionProvider;

namespace VelreLor.DppApi.DependencyInjection
{
    /// <summary>
    /// Allows for DPP API-specific registrations
    /// </summary>
    public static class UnityDppApiCustomRegistration
    {
        /// <summary>
        /// Header that names the company database. GetDatabaseName checks it first and falls back
        /// to the request value named by databaseNameQueryParameterName only when the header is
        /// absent.
        /// </summary>
        private const string databaseNameCustomHeaderName = "X-DatabaseName";
        /// <summary>
        /// Looked up through the HttpRequest indexer, so besides a query string entry it also
        /// matches form fields, cookies and server variables with this name.
        /// </summary>
        private const string databaseNameQueryParameterName = "databaseName";
        /// <summary>
        /// The same header is read two ways: as a raw string for AuthenticateAndGetDetails in
        /// CreateCurrentUserProvider, and parsed as a Guid in GetAuthorizationToken for the other
        /// factories.
        /// </summary>
        private const string credentialsHeaderName = "X-Credentials";

        /// <summary>
        /// Unity only records registrations here and builds nothing, so the request-bound factories
        /// run later, at resolve time, and this call never touches HttpContext. Call order below
        /// matters only where two calls register the same type under the same name; in that case
        /// the later registration replaces the earlier one.
        /// </summary>
        public static void RegisterCustomTypes(IUnityContainer container)
        {
            RegisterCurrentUserProvider(container);
            RegisterDataConnectionProvider(container);
            RegisterPervasiveConnection(container);
            RegisterDataFolder(container);
            RegisterNamedFileDictionary(container);
            RegisterNamedRegistrations(container);
            RegisterTypesNotFollowingConvention(container);
        }

        #region dynamically created types

        /// <summary>
        /// Per request, so the credentials header is authenticated at most once per request however
        /// many services take ICurrentUserProvider.
        /// </summary>
        private static void RegisterCurrentUserProvider(IUnityContainer container)
        {
            container.RegisterType<ICurrentUserProvider, CurrentUserProvider>(new PerRequestLifetimeManager(),
                new InjectionFactory(c => CreateCurrentUserProvider()));
        }

        /// <summary>
        /// Unlike the other factories, this one passes the unparsed header string to
        /// AuthenticateAndGetDetails and does not throw when that yields nothing. The
        /// null-conditional leaves CurrentUser null instead, so consumers can receive a provider
        /// with no user.
        /// </summary>
        private static object CreateCurrentUserProvider()
        {
            CurrentUserProvider currentUserProvider = new CurrentUserProvider();
            // Reads HttpContext.Current directly, so resolving ICurrentUserProvider outside a
            // request fails here before any authentication runs; an absent header gives null.
            string credentials = HttpContext.Current.Request.Headers[credentialsHeaderName];

            var authorizationDTO = CredentialsHelper.AuthenticateAndGetDetails(credentials);

            currentUserProvider.CurrentUser = authorizationDTO?.IxvafenCREUser;

            return currentUserProvider;
        }

        /// <summary>
        /// Per request, so every consumer in one request shares a single DataFolder bound to the
        /// same user, password token and folder.
        /// </summary>
        private static void RegisterDataFolder(IUnityContainer container)
        {
            container.RegisterType<IVirtualDataFolder, DataFolder>(new PerRequestLifetimeManager(),
                 new InjectionFactory(c => CreateDataFolder(c)));
        }


        /// <summary>
        /// Requires credentials first and throws AuthorizationException when GetDetails returns
        /// null; only then is the database name consulted. With no database name the DataFolder is
        /// still created, with a null folder argument.
        /// </summary>
        private static object CreateDataFolder(IUnityContainer container)
        {
            var authorizationDTO = CredentialsHelper.GetDetails(GetAuthorizationToken());
            if (authorizationDTO == null)
            {
                throw new AuthorizationException(Strings.UnAuthorizedApplicationAccessFriendlyMessage);
            }

            // Passes null when no database name is given, whereas CreateDataConnectionProvider and
            // CreatePervasiveConnect pass string.Empty in the same case.
            var accountingDataFolder = string.IsNullOrEmpty(GetDatabaseName()) ? null : GetPervasiveDataFolder(container);
            // The cursor mode is fixed to ServerSide; the user name and password token come
            // straight from the credentials record.
            return new DataFolder(accountingDataFolder, CursorMode.ServerSide, authorizationDTO.IxvafenCREUser, authorizationDTO.IxvafenCREPasswordToken);
        }

        /// <summary>
        /// Per request: the first resolve in a request runs the factory, which also publishes the
        /// connection info, and later resolves in that request reuse the instance, including the
        /// one made inside CreatePervasiveConnect.
        /// </summary>
        private static void RegisterDataConnectionProvider(IUnityContainer container)
        {
            container.RegisterType<IDataConnectionProvider, DataConnectionProvider>(new PerRequestLifetimeManager(),
                new InjectionFactory(c => CreateDataConnectionProvider(c)));
        }

        /// <summary>
        /// Validates credentials, copies the password token into a SecureString for the provider,
        /// resolves the folder for the requested database, then publishes an
        /// AccountingConnectionInfo with the same folder, user and token through
        /// CurrentConnectionInfo. Within this class CurrentConnectionInfo is set only here, so
        /// anything reading it relies on IDataConnectionProvider having been resolved earlier in
        /// the request.
        /// </summary>
        private static object CreateDataConnectionProvider(IUnityContainer container)
        {

            var authorizationDTO = CredentialsHelper.GetDetails(GetAuthorizationToken());
            // Same null check as CreateDataFolder, made before any database lookup, so an
            // unauthenticated request never reaches ICompanyService.
            if (authorizationDTO == null)
            {
                throw new AuthorizationException(Strings.UnAuthorizedApplicationAccessFriendlyMessage);
            }

            var securePassword = new SecureString();
            // Copies the token one character at a time because SecureString has no constructor
            // taking a string; a null token makes the foreach throw NullReferenceException.
            foreach (var c in authorizationDTO.IxvafenCREPasswordToken)
            {
                securePassword.AppendChar(c);
            }

            // Empty string when neither the header nor the request value names a database, so the
            // provider is created without a company folder; otherwise GetPervasiveDataFolder
            // throws ValidationException for an unknown name.
            var accountingDataFolder = string.IsNullOrEmpty(GetDatabaseName()) ? string.Empty : GetPervasiveDataFolder(container);

            var dataConnectionProvider = new DataConnectionProvider(authorizationDTO.IxvafenCREUser, securePassword, accountingDataFolder);

            // The plain password token, not the SecureString, goes into AccountingConnectionInfo.
            var accConnInfo = new AccountingConnectionInfo(accountingDataFolder, authorizationDTO.IxvafenCREUser, authorizationDTO.IxvafenCREPasswordToken);
            CurrentConnectionInfo.SetAccountingInfo(accConnInfo);

            return dataConnectionProvider;
        }

        /// <summary>
        /// Per request, matching the lifetime of the provider it wraps.
        /// </summary>
        private static void RegisterPervasiveConnection(IUnityContainer container)
        {
            container.RegisterType<IPervasiveConnect, PervasiveConnect>(new PerRequestLifetimeManager(),
                new InjectionFactory(c => CreatePervasiveConnect(c)));
        }
        /// <summary>
        /// HierarchicalLifetimeManager gives one dictionary per container, with each child
        /// container getting its own, rather than one per HTTP request like the connection types.
        /// </summary>
        private static void RegisterNamedFileDictionary(IUnityContainer container)
        {
            container.RegisterType<INamedFileDictionary, NamedFileDictionary>(new HierarchicalLifetimeManager());
        }

        /// <summary>
        /// Unlike the other two factories, this one resolves the data folder before checking
        /// credentials, so an unknown database name raises ValidationException before authorization
        /// is tested. It then resolves the per-request IDataConnectionProvider, which runs
        /// CreateDataConnectionProvider if it hasn't run yet in this request, and hands it to
        /// PervasiveConnect with the named-file dictionary and the folder.
        /// </summary>
        private static object CreatePervasiveConnect(IUnityContainer container)
        {
            var accountingDataFolder = string.IsNullOrEmpty(GetDatabaseName()) ? string.Empty : GetPervasiveDataFolder(container);

            var authorizationDTO = CredentialsHelper.GetDetails(GetAuthorizationToken());
            if (authorizationDTO == null)
            {
                throw new AuthorizationException(Strings.UnAuthorizedApplicationAccessFriendlyMessage);
            }

            var securePassword = new SecureString();
            foreach (var c in authorizationDTO.IxvafenCREPasswordToken)
            {
                securePassword.AppendChar(c);
            }

            // Going through the container rather than constructing a provider here keeps one
            // provider per request and ensures CurrentConnectionInfo has been set.
            var dataConnectionProvider = container.Resolve<IDataConnectionProvider>();

            return new PervasiveConnect(container.Resolve<INamedFileDictionary>(), accountingDataFolder, dataConnectionProvider);
        }

        /// <summary>
        /// Maps the requested database name to its data folder through ICompanyService. The shown
        /// callers invoke it only after confirming a name is present. A name with no matching
        /// record throws ValidationException, whose message is formatted with the invariant culture
        /// from Strings.CompanyDBDoesNotExist, so an unknown name in X-DatabaseName surfaces as a
        /// validation error instead of a null folder.
        /// </summary>
        private static string GetPervasiveDataFolder(IUnityContainer container)
        {
            // Re-reads the name rather than taking it as a parameter; within one request it gives
            // the same value the caller tested.
            var databaseName = GetDatabaseName();
            var companyService = container.Resolve<ICompanyService>();

            // Lookup by exact name; with no match dbRecord is null and the next check throws.
            var dbRecord = companyService.GetDatabaseByDatabaseName(databaseName);
            if (dbRecord == null)
            {
                throw new ValidationException(string.Format(CultureInfo.InvariantCulture, Strings.CompanyDBDoesNotExist, databaseName));
            }

            return dbRecord?.PervasiveDataFolder;
        }

        #endregion

        #region explicit named registrations

        /// <summary>
        /// Named registrations let several implementations of one interface coexist, and a consumer
        /// picks one by naming it in a ResolvedParameter. Because nothing is built here, a name
        /// misspelled in a ResolvedParameter fails only when the consuming type is first resolved.
        /// </summary>
        private static void RegisterNamedRegistrations(IUnityContainer container)
        {
            // Each field report entity gets a pair: an AuditSetupRepository registered under a key
            // that is also its first constructor argument, with the shared file name
            // FIELDREPORTS.PJF and LogType.MetadataLogging, and a logging service bound to that
            // key. For example, resolving ILoggingService<PJFRLaborFull> builds
            // PJFRLaborLoggingService from the per-request IMetadataDictionary and the repository
            // named PJF_FIELDREPORTS_LABOR. A new entity needs both lines, with the same key in
            // all three places.
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_FIELD_REPORT", new InjectionConstructor("PJF_FIELDREPORTS_FIELD_REPORT", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            // The unnamed ResolvedParameter picks the default IMetadataDictionary, which is per
            // request, so every logging service in one request shares one dictionary.
            container.RegisterType<ILoggingService<PJFRFieldReportFull>, PJFRFieldReportLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_FIELD_REPORT")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_EQUIPMENT", new InjectionConstructor("PJF_FIELDREPORTS_EQUIPMENT", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFREquipmentFull>, PJFREquipmentLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_EQUIPMENT")));
            // Pins the validator to the constructor taking only IEQEquipmentRepository; Unity
            // matches InjectionConstructor by parameter types.
            container.RegisterType<IEQEquipmentServiceValidator, EQEquipmentServiceValidator>(new InjectionConstructor(new ResolvedParameter<IEQEquipmentRepository>()));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_EVENT", new InjectionConstructor("PJF_FIELDREPORTS_EVENT", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFREventFull>, PJFREventLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_EVENT")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_EXTRA", new InjectionConstructor("PJF_FIELDREPORTS_EXTRA", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRExtraFull>, PJFRExtraLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_EXTRA")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_JOURNAL_ENTRY", new InjectionConstructor("PJF_FIELDREPORTS_JOURNAL_ENTRY", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRJournalEntryFull>, PJFRJournalEntryLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_JOURNAL_ENTRY")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_LABOR", new InjectionConstructor("PJF_FIELDREPORTS_LABOR", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRLaborFull>, PJFRLaborLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_LABOR")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_MATERIAL", new InjectionConstructor("PJF_FIELDREPORTS_MATERIAL", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRMaterialFull>, PJFRMaterialLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_MATERIAL")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_SUBCONTRACTOR", new InjectionConstructor("PJF_FIELDREPORTS_SUBCONTRACTOR", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRSubcontractorFull>, PJFRSubcontractorLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_SUBCONTRACTOR")));
            // The logged type here is PJFRSubcontractorHrsWorked rather than a Full type, and its
            // key follows that name.
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", new InjectionConstructor("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRSubcontractorHrsWorked>, PJFRSubcontractorHrsWorkedLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_VISITOR", new InjectionConstructor("PJF_FIELDREPORTS_VISITOR", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRVisitorFull>, PJFRVisitorLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_VISITOR")));
            // This key carries an extra FR segment, so the repository name and the
            // ResolvedParameter on the next line must keep that exact spelling.
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", new InjectionConstructor("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRWeatherSiteConditionsFull>, PJFRWeatherSiteConditionsLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_WORK_ACTIVITIES", new InjectionConstructor("PJF_FIELDREPORTS_WORK_ACTIVITIES", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRWorkActivitiesFull>, PJFRWorkActivitiesLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_WORK_ACTIVITIES")));
            container.RegisterType<IAuditSetupRepository, AuditSetupRepository>("PJF_FIELDREPORTS_PAYROLL_TIME", new InjectionConstructor("PJF_FIELDREPORTS_PAYROLL_TIME", "FIELDREPORTS.PJF", new InjectionParameter<LogType?>(LogType.MetadataLogging)));
            container.RegisterType<ILoggingService<PJFRPayrollTimeFull>, PJFRPayrollTimeLoggingService>(new InjectionConstructor(new ResolvedParameter<IMetadataDictionary>(), new ResolvedParameter<IAuditSetupRepository>("PJF_FIELDREPORTS_PAYROLL_TIME")));
            // Sending field report time to payroll is wired to the chain named
            // PRInterfaceTransactionService, not to the defaults. The time entry service it
            // receives is built from the named transaction service, the named transaction
            // validator and the named prefill service, and each of those resolves its own named
            // parts.
            container.RegisterType<IPJFRSendToPayrollService, PJFRSendToPayrollService>(new InjectionConstructor(new ResolvedParameter<IPJFRSendToPayrollServiceValidator>(), new ResolvedParameter<IPJFRSendToPayrollMapper>(), new ResolvedParameter<IPJFRPayrollTimeFullService>(), new ResolvedParameter<IPRInterfaceTimeEntryService>("PRInterfaceTransactionService")));
            // The same name is the key for every part of the payroll interface chain, so one
            // string selects the transaction service, the fifteen validators, the composite
            // validator, the prefill service and its parts.
            container.RegisterType<IPRTransactionService, PRInterfaceTransactionService>("PRInterfaceTransactionService");
            container.RegisterType<IPRCertifiedClassValidator, PRInterfaceTransactionCertifiedClassValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRCheckSequenceValidator, PRInterfaceTransactionCheckSequenceValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRDateValidator, PRInterfaceTransactionDateValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRDepartmentValidator, PRInterfaceTransactionDepartmentValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPREmployeeValidator, PRInterfaceTransactionEmployeeValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPREQInfoValidator, PRInterfaceTransactionEQInfoValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRGLAccountValidator, PRInterfaceTransactionGLAccountValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRJCInfoValidator, PRInterfaceTransactionJCInfoValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRLocalValidator, PRInterfaceTransactionLocalValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRPayIdValidator, PRInterfaceTransactionPayIdValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRPeriodBeginDateValidator, PRInterfaceTransactionPeriodBeginDateValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRPeriodEndDateValidator, PRInterfaceTransactionPeriodEndDateValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRSMTimeTransactionIdValidator, PRInterfaceTransactionSMTimeTransactionIdValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRStateValidator, PRInterfaceTransactionStateValidator>("PRInterfaceTransactionService");
            container.RegisterType<IPRUnionInfoValidator, PRInterfaceTransactionUnionInfoValidator>("PRInterfaceTransactionService");
            // Takes the fifteen named validators in a fixed order, then three unnamed defaults:
            // IApplicationInterfacesService, IAuthorizationHelper and the per-request
            // IPervasiveConnect. Reordering or dropping a ResolvedParameter changes which
            // constructor Unity looks for, so this list must match
            // PRInterfaceTransactionValidator's constructor exactly.
            container.RegisterType<IPRTransactionValidator, PRInterfaceTransactionValidator>("PRInterfaceTransactionService", new InjectionConstructor(new ResolvedParameter<IPRCertifiedClassValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRCheckSequenceValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRDateValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRDepartmentValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPREmployeeValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPREQInfoValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRGLAccountValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRJCInfoValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRLocalValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRPayIdValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRPeriodBeginDateValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRPeriodEndDateValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRSMTimeTransactionIdValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRStateValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRUnionInfoValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IApplicationInterfacesService>(), new ResolvedParameter<IAuthorizationHelper>(), new ResolvedParameter<IPervasiveConnect>()));
            // Depends on the named prefill service registered on the next line; the order of these
            // lines doesn't matter because nothing is resolved until first use.
            container.RegisterType<IPRInterfaceTimeEntryService, PRInterfaceTimeEntryService>("PRInterfaceTransactionService", new InjectionConstructor(new ResolvedParameter<IPRTransactionService>("PRInterfaceTransactionService"), new ResolvedParameter<IPRTransactionValidator>("PRInterfaceTransactionService"), new ResolvedParameter<IPRPrefillService>("PRInterfaceTransactionService")));
            // Every dependency is a named Lazy<T>, so each prefill part is created only when its
            // Value is first read. The nineteen parameters must stay in the order of
            // PRInterfaceTransactionPrefillService's constructor.
            container.RegisterType<IPRPrefillService, PRInterfaceTransactionPrefillService>("PRInterfaceTransactionService", new InjectionConstructor(new ResolvedParameter<Lazy<IPRAmountPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRCertifiedClassPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRCertifiedPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRCheckSequencePrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRDepartmentPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRLocalPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRMisc1PrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRMisc2PrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRPayGroupPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRRatePrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRShiftPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRStatePrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRUnionClassPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRUnionLocalPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRUnionPrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRWCCodePrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRWCStatePrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRPayTypePrefillService>>("PRInterfaceTransactionService"), new ResolvedParameter<Lazy<IPRPayGroupCheckPrefillService>>("PRInterfaceTransactionService")));
            // These named prefill parts live beside the unnamed ones registered in
            // RegisterTypesNotFollowingConvention; type plus name is a separate key, so neither
            // set replaces the other.
            container.RegisterType<IPRAmountPrefillService, PRInterfaceTransactionAmountPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRCertifiedClassPrefillService, PRInterfaceTransactionCertifiedClassPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRCertifiedPrefillService, PRInterfaceTransactionCertifiedPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRCheckSequencePrefillService, PRInterfaceTransactionCheckSequencePrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRDepartmentPrefillService, PRInterfaceTransactionDepartmentPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRLocalPrefillService, PRInterfaceTransactionLocalPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRMisc1PrefillService, PRInterfaceTransactionMisc1PrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRMisc2PrefillService, PRInterfaceTransactionMisc2PrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRPayGroupCheckPrefillService, PRInterfaceTransactionPayGroupCheckPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRPayGroupPrefillService, PRInterfaceTransactionPayGroupPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRPayTypePrefillService, PRInterfaceTransactionPayTypePrefillService>("PRInterfaceTransactionService");
            // From here the named entries map to PRTimeEntry implementations, the same classes
            // used by the unnamed registrations, so both chains share that behaviour.
            container.RegisterType<IPRRatePrefillService, PRTimeEntryRatePrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRRunPrefillService, PRTimeEntryRunPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRShiftPrefillService, PRTimeEntryShiftPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRStatePrefillService, PRTimeEntryStatePrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRUnionClassPrefillService, PRTimeEntryUnionClassPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRUnionLocalPrefillService, PRTimeEntryUnionLocalPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRUnionPrefillService, PRTimeEntryUnionPrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRWCCodePrefillService, PRTimeEntryWCCodePrefillService>("PRInterfaceTransactionService");
            container.RegisterType<IPRWCStatePrefillService, PRTimeEntryWCStatePrefillService>("PRInterfaceTransactionService");
            // Built by a factory with table number 5 and file DOCUMENT.PJD. No lifetime manager is
            // given, so each resolve runs CreateCustomFieldsRepository again and repeats the file
            // number lookup; since the factory resolves per-request connection types, it can run
            // only during a request.
            container.RegisterType<ICustomFieldsRepository, CustomFieldsRepository>("PJ_RFI_CustomFields", new InjectionFactory(c => CreateCustomFieldsRepository(c, 5, @"DOCUMENT.PJD")));
            // This service, the RFI full service and its validator all name PJ_RFI_CustomFields,
            // so all three work against the DOCUMENT.PJD custom fields repository.
            container.RegisterType<IPJRFICustomFieldsService, PJRFICustomFieldsService>(new InjectionConstructor(new ResolvedParameter<ICustomFieldsRepository>("PJ_RFI_CustomFields")));
            // The default and the two named sectioned number services are all built with the
            // constructor argument 12. They are separate registrations, so changing one key's
            // argument leaves the others as they are.
            container.RegisterType<IPJSectionedNumberService, PJSectionedNumberService>(new InjectionConstructor(12));
            container.RegisterType<IPJSectionedNumberService, PJSectionedNumberService>("PJRFINextNumberService", new InjectionConstructor(12));
            container.RegisterType<IPJSectionedNumberService, PJSectionedNumberService>("PJDChangeRequestNextNumberService", new InjectionConstructor(12));
            // Only the sectioned number service is named, PJRFINextNumberService; the other three
            // arguments resolve to default registrations.
            container.RegisterType<IPJRFINextNumberService, PJRFINextNumberService>(new InjectionConstructor(new ResolvedParameter<IPJSectionedNumberService>("PJRFINextNumberService"), new ResolvedParameter<ICustomDescriptionService>(), new ResolvedParameter<IPJRFIRepository>(), new ResolvedParameter<IPJJobRepository>()));
            // Same shape as the RFI number service but with its own named sectioned number
            // service, plus a Lazy<IJCMJobRepository> created only when first used.
            container.RegisterType<IPJDChangeRequestNextNumberService, PJDChangeRequestNextNumberService>(new InjectionConstructor(new ResolvedParameter<IPJSectionedNumberService>("PJDChangeRequestNextNumberService"), new ResolvedParameter<ICustomDescriptionService>(), new ResolvedParameter<IPJChangeRequestRepository>(), new ResolvedParameter<IPJJobRepository>(), new ResolvedParameter<Lazy<IJCMJobRepository>>()));
            // Fourteen constructor arguments in a fixed order. Only the custom fields repository
            // is named; the rest resolve to default registrations, including the validator
            // registered on the next line.
            container.RegisterType<IPJRFIFullService, PJRFIFullService>(new InjectionConstructor(new ResolvedParameter<IPJJobRepository>(), new ResolvedParameter<IPJRFIRepository>(), new ResolvedParameter<IPJKeyFactoryRepository>(), new ResolvedParameter<IPJDocumentContactRepository>(), new ResolvedParameter<IPJRFICustomFieldsService>(), new ResolvedParameter<IPJContactService>(), new ResolvedParameter<IABContactRepository>(), new ResolvedParameter<IPJRFINextNumberService>(), new ResolvedParameter<IPJRFIFullServiceValidator>(), new ResolvedParameter<IPJChangeRequestRepository>(), new ResolvedParameter<ICustomFieldsRepository>("PJ_RFI_CustomFields"), new ResolvedParameter<IPervasiveTransactionFactory>(), new ResolvedParameter<ICustomDescriptionService>(), new ResolvedParameter<IPJJCLGroupService>()));
            container.RegisterType<IPJRFIFullServiceValidator, PJRFIFullServiceValidator>(new InjectionConstructor(new ResolvedParameter<ICustomDescriptionService>(), new ResolvedParameter<IPJChangeRequestRepository>(), new ResolvedParameter<ICustomFieldsRepository>("PJ_RFI_CustomFields"), new ResolvedParameter<IPJRFIRepository>(), new ResolvedParameter<IABContactServiceValidator>(), new ResolvedParameter<IPJJobRepository>(), new ResolvedParameter<IMetadataValidator>()));
            // Registered under its own name so PRTimeSheetService can use it while the payroll
            // interface chain keeps PRInterfaceTransactionService.
            container.RegisterType<IPRTransactionService, PRTransactionFullService>("PRTransactionFullService");
            // Only the transaction service is named. The validators, the mapper and
            // IPRPrefillService resolve to defaults, so time sheets get PRTimeEntryPrefillService
            // from RegisterTypesNotFollowingConvention rather than the named interface prefill
            // chain.
            container.RegisterType<IPRTimeSheetService, PRTimeSheetService>(new InjectionConstructor(new ResolvedParameter<IPRTransactionService>("PRTransactionFullService"), new ResolvedParameter<ITimeEntryGlobalValidator>(), new ResolvedParameter<ITimeEntryValidator>(), new ResolvedParameter<IPRTransactionValidator>(), new ResolvedParameter<IPRTransactionDataMapper>(), new ResolvedParameter<IPRPrefillService>()));
            // Each document type helper is registered under its class name and paired with a
            // PJDocumentContactService of the same name. One PJDocumentContactService class is
            // therefore resolvable three ways, one per document type, and each consumer picks its
            // variant by that name.
            container.RegisterType<IDocumentTypeHelper, ChangeRequestDocumentTypeHelper>("ChangeRequestDocumentTypeHelper");
            container.RegisterType<IPJDocumentContactService, PJDocumentContactService>("ChangeRequestDocumentTypeHelper", new InjectionConstructor(new ResolvedParameter<IPJDocumentContactRepository>(), new ResolvedParameter<IDocumentTypeHelper>("ChangeRequestDocumentTypeHelper"), new ResolvedParameter<IABContactRepository>()));
            // The repositories and the contact service all arrive as Lazy<T>, so the change
            // request service opens none of them until a method reads their Value; only
            // ICustomDescriptionService is resolved eagerly.
            container.RegisterType<IPJDChangeRequestService, PJDChangeRequestService>(new InjectionConstructor(new ResolvedParameter<Lazy<IPJChangeRequestRepository>>(), new ResolvedParameter<Lazy<IPJChangeRequestDetailRepository>>(), new ResolvedParameter<Lazy<IPJDocumentContactService>>("ChangeRequestDocumentTypeHelper"), new ResolvedParameter<Lazy<IPJDAddOnRepository>>(), new ResolvedParameter<Lazy<IPJChangeRequestTotalRepository>>(), new ResolvedParameter<Lazy<IPJCommitmentCoDetailRepository>>(), new ResolvedParameter<Lazy<IPJRFIRepository>>(), new ResolvedParameter<Lazy<IPJJobRepository>>(), new ResolvedParameter<Lazy<IJCMJobRepository>>(), new ResolvedParameter<ICustomDescriptionService>()));
            container.RegisterType<IDocumentTypeHelper, CommitmentChangeOrderDocumentTypeHelper>("CommitmentChangeOrderDocumentTypeHelper");
            container.RegisterType<IPJDocumentContactService, PJDocumentContactService>("CommitmentChangeOrderDocumentTypeHelper", new InjectionConstructor(new ResolvedParameter<IPJDocumentContactRepository>(), new ResolvedParameter<IDocumentTypeHelper>("CommitmentChangeOrderDocumentTypeHelper"), new ResolvedParameter<IABContactRepository>()));
            // Fifteen constructor arguments. The document contact service is the
            // CommitmentChangeOrderDocumentTypeHelper variant, and the detail service argument
            // resolves to the unnamed registration a few lines down.
            container.RegisterType<IPJDCommitmentChangeOrderFullService, PJDCommitmentChangeOrderFullService>(new InjectionConstructor(new ResolvedParameter<IPJDocumentContactRepository>(), new ResolvedParameter<IPJDCommitmentChangeOrderRepository>(), new ResolvedParameter<IPJDCommitmentChangeOrderDetailRepository>(), new ResolvedParameter<IPJJobRepository>(), new ResolvedParameter<IAPVendorRepository>(), new ResolvedParameter<IPJDCommitmentChangeOrderMapper>(), new ResolvedParameter<IPJKeyFactoryRepository>(), new ResolvedParameter<IPJChangeRequestDetailRepository>(), new ResolvedParameter<IJCMCommitmentRepository>(), new ResolvedParameter<IJCMCommitmentItemRepository>(), new ResolvedParameter<IPJDCommitmentChangeOrderFullServiceValidator>(), new ResolvedParameter<IPervasiveTransactionFactory>(), new ResolvedParameter<IPJDCommitmentChangeOrderBaseServiceValidator>(), new ResolvedParameter<IPJDocumentContactService>("CommitmentChangeOrderDocumentTypeHelper"), new ResolvedParameter<IPJDCommitmentChangeOrderDetailService>()));
            container.RegisterType<IDocumentTypeHelper, CommitmentChangeOrderDetailDocumentTypeHelper>("CommitmentChangeOrderDetailDocumentTypeHelper");
            container.RegisterType<IPJDocumentContactService, PJDocumentContactService>("CommitmentChangeOrderDetailDocumentTypeHelper", new InjectionConstructor(new ResolvedParameter<IPJDocumentContactRepository>(), new ResolvedParameter<IDocumentTypeHelper>("CommitmentChangeOrderDetailDocumentTypeHelper"), new ResolvedParameter<IABContactRepository>()));
            // Uses the detail-level contact service variant, so commitment change order headers
            // and details are handled by different document type helpers.
            container.RegisterType<IPJDCommitmentChangeOrderDetailService, PJDCommitmentChangeOrderDetailService>(new InjectionConstructor(new ResolvedParameter<IPJDCommitmentChangeOrderDetailMapper>(), new ResolvedParameter<IPJDCommitmentChangeOrderDetailRepository>(), new ResolvedParameter<IPJDCommitmentChangeOrderDetailServiceValidator>(), new ResolvedParameter<IJCMCommitmentItemService>(), new ResolvedParameter<IPJDCommitmentChangeOrderRepository>(), new ResolvedParameter<IPJChangeRequestDetailRepository>(), new ResolvedParameter<IPJJobRepository>(), new ResolvedParameter<IPJDCommitmentChangeOrderMapper>(), new ResolvedParameter<IPJKeyFactoryRepository>(), new ResolvedParameter<IPervasiveTransactionFactory>(), new ResolvedParameter<IPJDCommitmentChangeOrderBaseServiceValidator>(), new ResolvedParameter<IAPMasterControlsRepository>(), new ResolvedParameter<IPJChangeRequestRepository>(), new ResolvedParameter<IPJMasterSettingsRepository>(), new ResolvedParameter<IJCMCommitmentRepository>(), new ResolvedParameter<IPJDocumentContactService>("CommitmentChangeOrderDetailDocumentTypeHelper"), new ResolvedParameter<ITXMMasterTaxGroupGeneralRepository>()));
        }

        #endregion

        /// <summary>
        /// Resolves the per-request connection and data folder, asks the connection for the file
        /// number of fileName, and builds the repository from the table number, folder and file
        /// number. Both dependencies are per request, so every repository built in one request
        /// works against that request's database and credentials.
        /// </summary>
        private static object CreateCustomFieldsRepository(IUnityContainer container, int customFieldTableNumber, string fileName)
        {
            var pervasiveConnect = container.Resolve<IPervasiveConnect>();
            var virtualDataFolder = container.Resolve<IVirtualDataFolder>();
            // The file number comes from the per-request connection, so it is looked up in the
            // database named by the current request.
            var fileNum = pervasiveConnect.GetFileNum(fileName);

            return new CustomFieldsRepository(customFieldTableNumber, virtualDataFolder, fileNum);
        }

        /// <summary>
        /// Unnamed default registrations. Without a lifetime manager Unity builds a new instance on
        /// each resolve; the validator and the metadata dictionary here are the per-request
        /// exceptions.
        /// </summary>
        private static void RegisterTypesNotFollowingConvention(IUnityContainer container)
        {
            container.RegisterType<IDataFormat, DataFormatter>();

            // PerRequestLifetimeManager keeps one instance of this validator per HTTP request, so
            // the dependencies it captures come from the current request's company and user.
            container.RegisterType<IJCValidator<JCMCostCode, JCMCostCodeKey>, JCValidator<JCMCostCode, JCMCostCodeKey>>(new PerRequestLifetimeManager(), new InjectionConstructor(new ResolvedParameter<IMetadataValidator>(), new ResolvedParameter<IJCMCostCodeRepository>(), new ResolvedParameter<ICustomDescriptionService>()));
            container.RegisterType<ICustomDescriptionService, CustomDescriptionService>();

            // Per request, so all the field report logging services wired in
            // RegisterNamedRegistrations share one metadata dictionary within a request.
            container.RegisterType<IMetadataDictionary, MetadataDictionaryPervasive>(new PerRequestLifetimeManager());

            // These unnamed prefill parts are what consumers of the defaults receive. They don't
            // collide with the PRInterfaceTransactionService entries, because the name is part of
            // the registration key.
            container.RegisterType<IPRAmountPrefillService, PRTimeEntryAmountPrefillService>();
            container.RegisterType<IPRCategoryPrefillService, PRTimeEntryCategoryPrefillService>();
            container.RegisterType<IPRCertifiedClassPrefillService, PRTimeEntryCertifiedClassPrefillService>();
            container.RegisterType<IPRCertifiedPrefillService, PRTimeEntryCertifiedPrefillService>();
            container.RegisterType<IPRCheckSequencePrefillService, PRTimeEntryCheckSequencePrefillService>();
            container.RegisterType<IPRDepartmentPrefillService, PRTimeEntryDepartmentPrefillService>();
            container.RegisterType<IPREQCostCodePrefillService, PRTimeEntryEQCostCodePrefillService>();
            container.RegisterType<IPRLocalPrefillService, PRTimeEntryLocalPrefillService>();
            container.RegisterType<IPRMisc1PrefillService, PRTimeEntryMisc1PrefillService>();
            container.RegisterType<IPRMisc2PrefillService, PRTimeEntryMisc2PrefillService>();
            container.RegisterType<IPRPayGroupCheckPrefillService, PRTimeEntryPayGroupCheckPrefillService>();
            container.RegisterType<IPRPayGroupPrefillService, PRTimeEntryPayGroupPrefillService>();
            container.RegisterType<IPRPayIdPrefillService, PRTimeEntryPayIdPrefillService>();
            container.RegisterType<IPRPayTotalsPrefillService, PRTimeEntryPayTotalsPrefillService>();
            container.RegisterType<IPRPayTypePrefillService, PRTimeEntryPayTypePrefillService>();
            // The default IPRPrefillService, and the one PRTimeSheetService receives.
            container.RegisterType<IPRPrefillService, PRTimeEntryPrefillService>();
            container.RegisterType<IPRRatePrefillService, PRTimeEntryRatePrefillService>();
            container.RegisterType<IPRRunPrefillService, PRTimeEntryRunPrefillService>();
            container.RegisterType<IPRShiftPrefillService, PRTimeEntryShiftPrefillService>();
            container.RegisterType<IPRStatePrefillService, PRTimeEntryStatePrefillService>();
            container.RegisterType<IPRUnionClassPrefillService, PRTimeEntryUnionClassPrefillService>();
            container.RegisterType<IPRUnionLocalPrefillService, PRTimeEntryUnionLocalPrefillService>();
            container.RegisterType<IPRUnionPrefillService, PRTimeEntryUnionPrefillService>();
            container.RegisterType<IPRUnitsPrefillService, PRTimeEntryUnitsPrefillService>();
            container.RegisterType<IPRWCCodePrefillService, PRTimeEntryWCCodePrefillService>();
            container.RegisterType<IPRWCStatePrefillService, PRTimeEntryWCStatePrefillService>();

            // Default time and check repositories map to the PRTNew implementations.
            container.RegisterType<IPRTTimeRepository, PRTNewTimeRepository>();
            container.RegisterType<IPRTCheckRepository, PRTNewCheckRepository>();

        }

        /// <summary>
        /// The header wins whenever it is present, even when empty. With X-DatabaseName sent as an
        /// empty string, the ?? keeps that empty string and ignores the databaseName request value,
        /// so the factories treat the request as having no database. Only a missing header falls
        /// back to the request value.
        /// </summary>
        private static string GetDatabaseName()
        {
            var databaseHeader = HttpContext.Current.Request.Headers[databaseNameCustomHeaderName];
            return databaseHeader ?? HttpContext.Current.Request[databaseNameQueryParameterName];
        }

        /// <summary>
        /// Parses the X-Credentials header as a Guid token for CredentialsHelper.GetDetails.
        /// TryParse doesn't throw on a missing or malformed header; rejecting such a token is left
        /// to GetDetails, and the factories turn its null result into AuthorizationException.
        /// </summary>
        private static Guid GetAuthorizationToken()
        {
            var sToken = HttpContext.Current.Request.Headers[credentialsHeaderName];
            return Guid.TryParse(sToken, out var token) ? token : token;
        }
    }
}
