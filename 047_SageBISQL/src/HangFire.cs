/*
 * Builds the connection string for the global configuration database, either for the instance that
 * Server_Extensions.GetIxvafenCREInstanceName reports or for a named instance. The server comes
 * from SecuredAccountManager.GetServerForHangFire.
 */
using Sage.BISQL.SecuredAccounts;
using Sage.SQL;
using System;
using System.Security;

namespace Sage.BISQL
{
    public static class HangFire
    {
        /// <summary>
        /// The name of the SQL schema for the Hangfire tables.
        /// </summary>
        public const string SQLSchemaName = "SageHangFire";

        public static string GetConnectionStringForIxvafenGlobalConfigurationDatabase()
        {
            string serverInstanceName = Server_Extensions.GetIxvafenCREInstanceName();
            // A null or empty instance name throws InvalidOperationException before any server is
            // opened.
            if (string.IsNullOrEmpty(serverInstanceName))
            {
                throw new InvalidOperationException("No Sage 300CRE SQL instance found");
            }
            return GetConnectionStringForIxvafenGlobalConfigurationDatabase(serverInstanceName);
        }

        public static string GetConnectionStringForIxvafenGlobalConfigurationDatabase(string instanceName)
        {
            using (var server = SecuredAccountManager.GetServerForHangFire(instanceName))
            {
                using (var database = server.GetConfigurationDatabase())
                {
                    // The string is read before the database and server are disposed, and it
                    // remains usable after both using blocks close.
                    return database.ConnectionStringBuilder.ConnectionString;
                }
            }
        }
    }
}
