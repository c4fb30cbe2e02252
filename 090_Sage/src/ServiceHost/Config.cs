using System;
using System.Configuration;
using System.Globalization;

namespace Sage.ServiceHost
{
    /// <summary>
    /// Where the service host of this workstation publishes its services.
    /// The settings Sage.ServiceHost.WorkstationModeHost (default localhost) and
    /// Sage.ServiceHost.WorkstationModePort (default 48620) are read from appSettings, else from
    /// the environment variables of those names.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Gives the URI of a service that the workstation-mode host publishes, e.g.
        /// "LocalMessageBoard.rem" gives tcp://localhost:48620/LocalMessageBoard.rem.
        /// </summary>
        public static Uri FormatWorkstationModeServiceUri(string serviceName)
        {
            return new Uri(String.Format(CultureInfo.InvariantCulture, "tcp://{0}:{1}/{2}",
                Setting("Sage.ServiceHost.WorkstationModeHost") ?? "localhost",
                Setting("Sage.ServiceHost.WorkstationModePort") ?? "48620",
                serviceName));
        }

        private static string Setting(string name)
        {
            string value = ConfigurationManager.AppSettings[name];
            if (String.IsNullOrEmpty(value))
            {
                value = Environment.GetEnvironmentVariable(name);
            }
            return String.IsNullOrEmpty(value) ? null : value;
        }
    }
}
