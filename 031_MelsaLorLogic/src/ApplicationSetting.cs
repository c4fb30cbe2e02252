using System.Configuration;

namespace MelsaLor.Logic
{
    /// <summary>
    /// Settings of the logic read from the application's configuration file.
    /// </summary>
    public static class ApplicationSetting
    {
        /// <summary>
        /// Whether reports may run DML statements, which lifts the query limit of the advanced
        /// settings (appSetting "UseDMLStatement"); off unless set to true.
        /// </summary>
        public static bool UseDMLStatement
        {
            get
            {
                bool value;
                return bool.TryParse(ConfigurationManager.AppSettings["UseDMLStatement"], out value) && value;
            }
        }
    }
}
