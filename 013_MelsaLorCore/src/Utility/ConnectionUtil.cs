/*
 * Static helpers over connection records. They set check flags across connections, their query
 * sources and nested query sources, and they encrypt or decrypt connection strings with a
 * passphrase. They also fill display details (server type short name, database name, server) from
 * the adaptor matching each connection's server type. Stored connection strings are decrypted with
 * SystemConfiguration.PassPhrase before any adaptor reads them.
 */
using MelsaLor.Core.Factories;
using MelsaLor.Framework.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Utility;
using MelsaLor.Framework;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.Utility
{
    public class ConnectionUtil
    {
        /// <summary>
        /// Applies one flag at three levels: each DBSource, its query sources, and those sources'
        /// child query sources.
        /// </summary>
        public static void SetDefaultChecked(List<Connection> result, bool hasChecked)
        {
            result.ForEach(i => i.DBSource?.Check(hasChecked));
            result.SelectMany(i => i.DBSource.QuerySources).ToList().ForEach(i => i.Checked = hasChecked);
            result
                .SelectMany(i => i.DBSource.QuerySources)
                .SelectMany(i => i.QuerySources)
                .ToList()
                .ForEach(i => i.Checked = hasChecked);
        }

        public static string DecryptConnectionString(string connectionString, string passphrase)
        {
            return connectionString.Decrypt(passphrase);
        }

        public static string EncryptConnectionString(string connectionString, string passphrase)
        {
            return connectionString.Encrypt(passphrase);
        }

        /// <summary>
        /// Takes the stored, encrypted connection string and decrypts it before the adaptor
        /// extracts the database name.
        /// </summary>
        public static string GetDatabaseName(Guid serverType, string connectionString, IExtensibilityFactory extensibility)
        {
            var decryptedCon = connectionString.Decrypt(SystemConfiguration.PassPhrase);
            var dsAdaptor = extensibility.GetDataSourceAdaptor(serverType);
            return dsAdaptor.GetDatabaseName(decryptedCon);
        }

        public static void RetrieveConnectionStringInfo(List<Connection> connections, IExtensibilityFactory extensibility)
        {
            var supportedAdaptors = extensibility.GetSupportedAdaptors();
            var supportedDbTypes = supportedAdaptors.Select(i => new DatabaseType()
            {
                Id = i.DatabaseTypeId,
                ShortName = i.ShortDbTypeName
            }).ToList();
            foreach (var connectionInfo in connections)
            {
                // Server type ids with no supported adaptor get an empty name rather than null.
                connectionInfo.ServerTypeName = supportedDbTypes.Where(i => i.Id == connectionInfo.ServerTypeId).Select(i => i.ShortName).FirstOrDefault() ?? string.Empty;
                GetDatabaseInfomation(connectionInfo.ServerTypeId, connectionInfo.ConnectionString, connectionInfo, extensibility);
            }
        }

        /// <summary>
        /// When no adaptor matches, the database name and server keep their previous values. Null
        /// results from the adaptor become empty strings.
        /// </summary>
        private static void GetDatabaseInfomation(Guid serverTypeId, string connectionString, Connection conInfo, IExtensibilityFactory extensibility)
        {
            var decryptedCon = connectionString.Decrypt(SystemConfiguration.PassPhrase);
            var dsAdapter = extensibility.GetDataSourceAdaptor(serverTypeId);
            if (dsAdapter != null)
            {
                conInfo.DatabaseName = dsAdapter.GetDatabaseName(decryptedCon) ?? string.Empty;
                conInfo.DatabaseServer = dsAdapter.GetDatabaseServer(decryptedCon) ?? string.Empty;
            }
        }
    }
}
