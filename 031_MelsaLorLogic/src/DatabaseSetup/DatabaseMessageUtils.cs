/*
 * Turns a failed connection test result into a message for the user by writing
 * ConnectionStatus.ErrorMessage in place. For a type mismatch it looks up the server type's
 * display name among the system repositories, then among the adaptors. For a bad database or login
 * name it asks the system repository, then the data-source adaptor, to read that value out of the
 * connection string. Any other non-success status gets a generic invalid-connection message.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models;
using System;
using System.Linq;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Constants;
using MelsaLor.Resource;

namespace MelsaLor.Logic.DatabaseSetup
{
    public static class DatabaseMessageUtils
    {
        /// <summary>
        /// Load error message to the connection status
        /// </summary>
        /// <param name="connectionStatus">The connection status result to check</param>
        /// <param name="extensibility">The extensibility handler</param>
        /// <param name="serverType">The proper server type</param>
        /// <param name="connectionString">The connection string to read the database and login names from</param>
        public static void LoadErrorMessage(ConnectionStatus connectionStatus, IExtensibilityFactory extensibility, Guid serverType, string connectionString)
        {
            if (connectionStatus.Status == ConnectDBStatus.DatabaseMisMatchWithDatabaseTypeId)
            {
                // System repositories are searched first, and adaptors are consulted only when no
                // repository registers this type id.
                var typeFound = extensibility.GetSupportedSystemRepository().FirstOrDefault(x => x.DatabaseTypeId.Equals(serverType));
                typeFound = typeFound ?? extensibility.GetSupportedAdaptors().FirstOrDefault(x => x.DatabaseTypeId.Equals(serverType));
                var database = typeFound;
                connectionStatus.ErrorMessage = Messages.InvalidDatabaseServer.Replace("{0}", database.DatabaseTypeName);
            }
            else if (connectionStatus.Status == ConnectDBStatus.IncorrectDatabaseName)
            {
                var repository = extensibility.GetSystemRepository(serverType);
                var databaseName = repository?.GetDatabaseName(connectionString);

                // Falls back to the adaptor when the repository is missing or returns a blank
                // name; the adaptor may also be absent, which leaves databaseName null.
                if (string.IsNullOrWhiteSpace(databaseName))
                {
                    var adaptor = extensibility.GetDataSourceAdaptor(serverType);
                    databaseName = adaptor?.GetDatabaseName(connectionString);
                }

                // string.Replace with a null replacement removes the placeholder, so a name that
                // neither source could read gives the message with an empty gap where "{0}" was.
                connectionStatus.ErrorMessage = Messages.InvalidDatabaseName.Replace("{0}", databaseName);
            }
            else if (connectionStatus.Status == ConnectDBStatus.IncorrectLoginName)
            {
                var repository = extensibility.GetSystemRepository(serverType);
                var loginName = repository?.GetUserName(connectionString);

                // Same repository-then-adaptor fallback as for the database name, here reading the
                // user name from the connection string.
                if (string.IsNullOrWhiteSpace(loginName))
                {
                    var adaptor = extensibility.GetDataSourceAdaptor(serverType);
                    loginName = adaptor?.GetUserName(connectionString);
                }

                connectionStatus.ErrorMessage = Messages.InvalidLoginName.Replace("{0}", loginName);
            }
            else if (connectionStatus.Status != ConnectDBStatus.Successfully)
            {
                // Reached for every other non-success status; a successful status matches no
                // branch, and its ErrorMessage is left as it is.
                connectionStatus.ErrorMessage = Messages.InvalidConnectionString;
            }
        }
    }
}
