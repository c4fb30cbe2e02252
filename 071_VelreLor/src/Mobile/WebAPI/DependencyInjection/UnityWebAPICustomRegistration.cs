/*
 * Registers database connections whose target database is chosen per HTTP request. The database
 * name comes from the X-DatabaseName header, or failing that from a databaseName request value.
 * SQL gets a shared global-config instance plus a default connection built from the request. The
 * Pervasive connection also needs the current user's company data folder and the credentials in
 * X-Credentials. The request-driven factories read HttpContext.Current, so those types resolve
 * only while a request is being handled.
 */
using System;
using Microsoft.Practices.Unity;
using VelreLor.DatabaseConnection.Pervasive;
using VelreLor.AccountingCore.Interfaces;
using System.Globalization;
using VelreLor.Mobile.WebAPI.Controllers;
using VelreLor.DatabaseConnections.SQL;
using VelreLor.Mobile.CompanyInfoService;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using System.Web;
using VelreLor.AccountingCore.Attributes;
using VelreLor.Mobile.WebAPI.Helpers;

namespace VelreLor.Mobile.WebAPI.DependencyInjection
{
    public static class UnityWebAPICustomRegistration
    {
        private static String databaseNameCustomHeaderName = "X-DatabaseName";
        private static String databaseNameQueryParameterName = "databaseName";
        private static String credentialsHeaderName = "X-Credentials";

        public static void RegisterCustomTypes(IUnityContainer container)
        {
            RegisterSQLConnection(container);
            RegisterPervasiveConnection(container);
        }

        private static void RegisterPervasiveConnection(IUnityContainer container)
        {
            // PerRequestLifetimeManager keeps one PervasiveConnect per HTTP request and depends on
            // UnityPerRequestHttpModule, which UnityWebActivator.Start registers.
            container.RegisterType<IPervasiveConnect, PervasiveConnect>(
                    new PerRequestLifetimeManager(),
                    new InjectionFactory(c => CreatePervasiveConnect(c)));
        }

        private static object CreatePervasiveConnect(IUnityContainer container)
        {
            string databaseName = GetDatabaseName();

            var companyInfoService = container.Resolve<ICompanyInfoService>();
            var database = companyInfoService.GetDatabaseByDatabaseNameForCurrentUser(databaseName);

            // If no database matches the name for the current user, resolution stops here rather
            // than building a connection without a data folder.
            if (database == null)
                throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, "Database folder is null when creating a PervasiveConnection object with database name {0}.", databaseName));

            var authorization = CredentialsHelper.GetDetails(GetAuthorizationToken());
            return new PervasiveConnect(authorization.IxvafenCREUser, authorization.IxvafenCREPasswordToken, database.DataFolderPath);
        }

        /// <summary>
        /// NOTE: we need to request a delete of this named registration of ISQLConnection once ICompanyInfoService uses a proper injected dependency that itself uses the database name as an opaque
        /// member
        /// </summary>
        [UnityFixReminder(DependentType = typeof(CompanyInfoService.CompanyInfoService), Description = "Remove the named registration for ISQLConnection after CompanyInfoService uses proper dependency")]
        private static void RegisterSQLConnection(IUnityContainer container)
        {
            //Note that GLOBALCONFIGDATABASE is only used in CompanyInfoService
            var globalConfigConnection = new SQLConnect { Database = BaseApiController.GLOBALCONFIGDATABASE };
            // One shared SQLConnect is registered both as IConfigSQLConnection and, under the
            // named instance, as ISQLConnection, so both resolve to the same object.
            container.RegisterInstance<IConfigSQLConnection>(globalConfigConnection);
            container.RegisterInstance(BaseApiController.GLOBALCONFIGDATABASE_NAMEDINSTANCE, (ISQLConnection)globalConfigConnection);

            // No lifetime manager is given, so each resolve of the unnamed ISQLConnection builds a
            // new SQLConnect for the current request's database.
            container.RegisterType<ISQLConnection, SQLConnect>(
                new InjectionFactory(c =>
                {
                    return new SQLConnect { Database = GetDatabaseName() };
                }));
        }

        private static String GetDatabaseName()
        {
            // The header wins; otherwise the HttpRequest indexer searches the query string, form,
            // cookies and server variables, and the result is null when none has the value.
            return HttpContext.Current.Request.Headers[databaseNameCustomHeaderName] ?? HttpContext.Current.Request[databaseNameQueryParameterName];
        }

        private static Guid GetAuthorizationToken()
        {
            // A missing or malformed header leaves token at its default value instead of throwing.
            Guid.TryParse(HttpContext.Current.Request.Headers[credentialsHeaderName], out Guid token);

            return token;
        }
    }
}
