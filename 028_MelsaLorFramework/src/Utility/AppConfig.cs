using MelsaLor.Framework.Constants;
using MelsaLor.Utility;

namespace MelsaLor.Framework.Utility
{
    /// <summary>
    /// Settings read from the application's config file, with the built-in defaults when unset.
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// In seconds: appSettings "CommandTimeout", else 30.
        /// </summary>
        public static int CommandTimeout
        {
            get
            {
                int value;
                return int.TryParse(WebConfigUtil.GetAppSettingEntry(SystemKey.CommandTimeout), out value) ? value : KeyValues.CommandTimeout;
            }
        }
    }
}
