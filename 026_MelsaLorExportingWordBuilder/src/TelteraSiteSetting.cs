using System.Configuration;

namespace MelsaLor.Exporting.Word.Builder
{
    /// <summary>
    /// Site settings the Word grid reads from the application's configuration file.
    /// </summary>
    public static class TelteraSiteSetting
    {
        /// <summary>
        /// Whether the grand total row is fixed to the bottom of the grid (appSetting
        /// "IsFixGrandTotalRowToBottom"); false unless set to true.
        /// </summary>
        public static bool IsFixGrandTotalRowToBottom
        {
            get
            {
                bool value;
                return bool.TryParse(ConfigurationManager.AppSettings["IsFixGrandTotalRowToBottom"], out value) && value;
            }
        }
    }
}
