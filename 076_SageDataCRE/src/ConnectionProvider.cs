/*
 * Builds the connection objects a CRESession carries and resolves its company.
 * EstablishCoreConnection and EstablishSystemConnection attach licensed core connection info for
 * the session's user. EstablishCompanyConnections first resolves the company through
 * GetCompanyInfo, which cleans the session's fields and fills them from the company list, then
 * attaches accounting info for the resolved data folder and runs its initializer. TestConnections
 * checks that data folder connection afterwards. Initializers are run through
 * ConnectionInitializers by name, which logs their failures rather than throwing.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;

using Sage.AOF;
using Sage.Data.AOF;

namespace Sage.Data.CRE
{
    public static class ConnectionProvider
    {
        /// <summary>
        /// Unlike EstablishCoreConnection, the system connection info is stored without running an
        /// initializer.
        /// </summary>
        public static void EstablishSystemConnection(CRESession session)
        {
            if (session == null)
                throw new ArgumentNullException(ConnectionResources.SessionNotNull);

            CoreConnectionInfo info = new CoreConnectionInfo(session.UserName, session.Password);
            info.ApplyLicenses(new string[] { "<license-key>" });

            session.SystemConnection = info;
        }

        #region Test connections
        /// <summary>
        /// Only the data folder connection is tested, and only when one was established; a session
        /// without one passes.
        /// </summary>
        public static void TestConnections(CRESession session)
        {
            if (session == null)
                throw new ArgumentNullException("session");

            if (session.CompanyDataFolderConnection != null)
                ConnectionProvider.TestLegacyDatabase(session.CompanyDataFolderConnection, session.CompanyDataFolder, ConnectionException.ConnectionType.CompanyDataFolderConnection);
        }
        #endregion

        #region Establish connections
        public static void EstablishCompanyConnections(CRESession session)
        {
            if (session == null)
                throw new ArgumentNullException(ConnectionResources.SessionNotNull);

            // Runs first so CompanyDataFolder is normalized and resolved from the list before the
            // accounting info is built from it.
            GetCompanyInfo(session);

            //Business Access
            AccountingConnectionInfo acctInfo = new AccountingConnectionInfo(session.CompanyDataFolder);

            acctInfo.UserId = session.UserName;
            acctInfo.Password = session.Password;

            acctInfo.ApplyLicenses(new string[] { "<license-key>" });
            session.CompanyDataFolderConnection = acctInfo;

            // This string both selects the data folder initializer and is the key used to fetch
            // the info back from the session.
            ConnectionProvider.InitializeConnection(session, "CompanyDataFolderConnection");

        }

        /// <summary>
        /// The session is normalised before lookup, so FillSession compares against a folder with
        /// one trailing backslash. Only ArgumentException and ConnectionException reach the caller.
        /// All other exceptions are wrapped in a ConnectionException.
        /// </summary>
        public static void GetCompanyInfo(CRESession session)
        {
            if (session == null) { throw new ArgumentNullException(ConnectionResources.SessionNotNull); }

            EstablishCoreConnection(session);

            WorkingSet coreworkingSet = new WorkingSet();
            try
            {
                ConnectionProvider.CleanSessionObject(session);
                CompanyListManager.FillSession(session);
            }
            catch (Exception ex)
            {
                // ArgumentException also covers ArgumentNullException and the not-found error
                // FillSession throws, so these reach the caller unchanged.
                if ((ex is ArgumentException) || (ex is ConnectionException))
                {
                    throw;
                }
                throw new ConnectionException(String.Format(CultureInfo.CurrentCulture, ConnectionResources.CantConnectToDatabase, session.CompanyDataFolder), ex, ConnectionException.ConnectionType.CompanyDataFolderConnection);
            }
            finally
            {
                coreworkingSet.Dispose();
            }
        }
        #endregion

        public static void EstablishCoreConnection(CRESession session)
        {
            if (session == null) 
                throw new ArgumentNullException(ConnectionResources.SessionNotNull);

            CoreConnectionInfo info = new CoreConnectionInfo(session.UserName, session.Password);
            info.ApplyLicenses(new string[] { "<license-key>" });
            session.CoreConnection = info;
            // Stored on the session before initializing, because the initializer fetches the info
            // back from the session under the CoreConnection name.
            ConnectionProvider.InitializeConnection(session, "CoreConnection");
        }

        #region Private Methods
        #region Legacy Code
        /// <summary>
        /// Connection infos that do not implement ITestConnection are not tested; any test failure
        /// becomes a ConnectionException naming the data folder and carrying the given type.
        /// </summary>
        private static void TestLegacyDatabase(IConnectionInfo info, string dataFolderName, ConnectionException.ConnectionType type)
        {
            try
            {
                ITestConnection test = info as ITestConnection;
                if (test != null)
                {
                    test.TestConnection();
                }
            }
            catch (Exception e)
            {
                throw new ConnectionException(String.Format(CultureInfo.CurrentCulture, ConnectionResources.CantConnectToDatabase, dataFolderName), e, type);
            }
        }

        public static bool DatabaseExists(CRESession session, string databaseName)
        {
            return false;
        }
        #endregion

        private static void AbridgedTestRelationalDatabase(IConnectionInfo info, string databaseName, ConnectionException.ConnectionType type)
        {
            new DataAccessor(info).TestConnection();
        }
        #endregion


        #region Cleaning
        /// <summary>
        /// Null id and name become empty strings. A folder longer than one character is trimmed and
        /// its trailing backslashes replaced by one, so C:\Co followed by three backslashes becomes
        /// C:\Co\, the same form NormalizePath stores; a one-character folder is left as it is.
        /// </summary>
        private static void CleanSessionObject(CRESession session)
        {
            if (session.CompanyId == null) { session.CompanyId = String.Empty; }
            if (session.Company == null) { session.Company = String.Empty; }

            if (!String.IsNullOrEmpty(session.CompanyDataFolder) && session.CompanyDataFolder.Length > 1)
            {
                session.CompanyDataFolder = session.CompanyDataFolder.Trim();
                while (session.CompanyDataFolder.EndsWith("\\"))
                {
                    session.CompanyDataFolder = session.CompanyDataFolder.Remove(session.CompanyDataFolder.Length - 1);
                }
                session.CompanyDataFolder = session.CompanyDataFolder + @"\";
            }

        }
        #endregion

        #region Connection Extensions
        /// <summary>
        /// A new ConnectionInitializers is created on every call.
        /// </summary>
        private static void InitializeConnection(CRESession session, string connectionType)
        {
            ConnectionInitializers connectionAssembly = ConnectionInitializers.Load();

            connectionAssembly.InitializeConnection(session, connectionType);
        }
        #endregion
    }
}
