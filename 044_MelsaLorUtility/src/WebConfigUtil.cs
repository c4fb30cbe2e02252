using System.Configuration;

namespace MelsaLor.Utility
{
    /// <summary>
    /// Reads the application's settings (appSettings of the web or app config file).
    /// </summary>
    public static class WebConfigUtil
    {
        /// <summary>
        /// The setting's value, or null when it is not set.
        /// </summary>
        public static string GetAppSettingEntry(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
