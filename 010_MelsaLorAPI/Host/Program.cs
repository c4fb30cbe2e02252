using System;
using System.Configuration;
using MelsaLor.API.Bootstrappers;
using MelsaLor.Framework;
using MelsaLor.Framework.Models;
using Nancy.Hosting.Self;

namespace MelsaLor.API.Host
{
    /// <summary>
    /// Serves the reporting API (TelteraBootstraper and its modules) on 127.0.0.1 at the port given
    /// as the first argument, else the port of App.config. A system-database connection string given there is stored as the system
    /// configuration while none is; else the system database is set up through databaseSetup.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var systemDatabase = ConfigurationManager.ConnectionStrings["SystemDatabase"];
            if (systemDatabase != null && !string.IsNullOrEmpty(systemDatabase.ConnectionString)
                && string.IsNullOrEmpty(SystemConfiguration.Instance.DatabaseSetupInfo.ConnectionString))
            {
                SystemConfiguration.WriteDatabaseConfiguration(new DBSetupInfo
                {
                    ConnectionString = systemDatabase.ConnectionString,
                    ServerTypeId = Guid.Parse(ConfigurationManager.AppSettings["SystemDatabaseTypeId"]),
                    ServerTypeName = systemDatabase.ProviderName
                });
            }

            var port = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"];
            var uri = new Uri("http://127.0.0.1:" + port + "/");
            using (var host = new NancyHost(new TelteraBootstraper(), uri))
            {
                host.Start();
                Console.WriteLine("Serving " + uri + " (Enter stops).");
                Console.ReadLine();
            }
        }
    }
}
