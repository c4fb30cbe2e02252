using System;
using System.Configuration;
using System.IO;

namespace Sage.Configuration
{
    /// <summary>
    /// The folders of this installation, under the data root: the <c>Sage.DataRoot</c> setting
    /// (appSettings, else the environment variable of that name), by default CommonApplicationData\Sage.
    /// </summary>
    public static class Paths
    {
        /// <summary>
        /// The folders of the accounting application.
        /// </summary>
        public static class Accounting
        {
            /// <summary>
            /// Gets the folder of the application data shared by the machines of the enterprise.
            /// </summary>
            public static string EnterpriseAppDataFolder => Path.Combine(DataRoot, "accounting", "applicationdata");
        }

        static string DataRoot =>
            ConfigurationManager.AppSettings["Sage.DataRoot"]
            ?? Environment.GetEnvironmentVariable("Sage.DataRoot")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Sage");
    }
}
