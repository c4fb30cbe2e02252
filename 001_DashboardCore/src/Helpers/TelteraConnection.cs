/*
 * Holds the settings for reaching the reporting engine: its base address, a config file path and
 * names. BaseUrl and ConnectionString work out their values on demand. WriteConfig writes a fixed
 * JSON template to the config file only when no file exists yet.
 */
using Dashboard.Core.Interfaces;
using Sage.SQL;
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace Dashboard.Core.Helpers
{
    public class TelteraConnection : ITelteraConnection
    {
        public Uri BaseURI { get; set; }

        /// <summary>
        /// Takes the scheme and port from BaseURI but uses this machine's name as host, under
        /// "/MobileDashboard/". The TelteraBaseUrl appSetting overrides the whole address. BaseURI
        /// must be set before this is read.
        /// </summary>
        public string BaseUrl => TelteraAPI.ConfiguredBaseUrl(string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/MobileDashboard/", BaseURI.Scheme, Environment.MachineName, BaseURI.Port));

        public string ConfigPath { get; set; }

        public string InstanceName { get; set; }

        public string Izusername { get; set; }

        /// <summary>
        /// An existing file loses its read-only attribute and is otherwise left unchanged. A new
        /// file gets the same template text as DashboardApplicationConstants.IZENDADBCONFIG.
        /// </summary>
        public async Task WriteConfig()
        {
            if (File.Exists(ConfigPath))
            {
                var attr = File.GetAttributes(ConfigPath);
                File.SetAttributes(ConfigPath, attr & ~FileAttributes.ReadOnly);
                return;
            }
            using (StreamWriter sw = File.CreateText(ConfigPath))
            {
                await sw.WriteLineAsync("{\"ServerTypeId\":\"572bd576-8c92-4901-ab2a-b16e38144813\",\"ServerTypeName\":\"[MSSQL] SQLServer\",\"ConnectionString\":\"\",\"ConnectionId\":\"00000000-0000-0000-0000-000000000000\"}").ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Reuses the server's data source and credentials but points at the "Teltera" catalog. Null
        /// parts become empty strings.
        /// </summary>
        public string ConnectionString(Server server)
        {
            if (server == null)
            {
                throw new ArgumentNullException("server cannot be null!");
            }

            // Only the data source, user, password and integrated-security flag carry over, and
            // any other options in server.Csb are left out of the new string.
            SqlConnectionStringBuilder serverConnectionString = server.Csb;
            var password = serverConnectionString.Password;
            var userName = serverConnectionString.UserID;
            var instanceName = serverConnectionString.DataSource;

            var telteraConnectionString = new SqlConnectionStringBuilder
            {
                DataSource = instanceName ?? string.Empty,
                InitialCatalog = "Teltera",
                UserID = userName ?? string.Empty,
                Password = password ?? string.Empty,
                IntegratedSecurity = serverConnectionString.IntegratedSecurity,
            };

            return telteraConnectionString.ConnectionString;
        }
    }
}
