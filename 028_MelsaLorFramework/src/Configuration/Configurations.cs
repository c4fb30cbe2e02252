using System.Configuration;

namespace MelsaLor.Configuration
{
    /// <summary>
    /// Settings of the engine read from the application's configuration file.
    /// </summary>
    public static class Configurations
    {
        /// <summary>
        /// Whether grouping compares texts case-sensitively (appSetting "IsCaseSensitive"); true
        /// unless set to false, as the grouping helpers default.
        /// </summary>
        public static bool IsCaseSensitive
        {
            get
            {
                bool value;
                return !bool.TryParse(ConfigurationManager.AppSettings["IsCaseSensitive"], out value) || value;
            }
        }
    }
}
